using UnityEngine;

/// <summary>
/// A panel opened over the current screen: it keeps the state it interrupted, and Close restores it.
/// </summary>
public class PopupUI : MonoBehaviour {

    public GameObject panel;
    GameState preState;

    protected void ShowPopup(GameState state)
    {
        preState = GameR.gameState;
        panel.SetActive(true);
        GameR.SetGameState(state);
    }

    protected void CloseBtnResponse()
    {
        if (BtnClick.btnname.Equals("Close"))
        {
            panel.SetActive(false);
            GameR.SetGameState(preState);
        }
    }
}
