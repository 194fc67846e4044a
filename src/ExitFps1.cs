using UnityEngine;

/// <summary>
/// The exit panel; its ExitBtn is handled by MenuFps1.
/// </summary>
public class ExitFps1 : MonoBehaviour {

    public static ExitFps1 exitScript;
    public GameObject exitObj;

    void Awake()
    {
        exitScript = this;
        exitObj.SetActive(false);
    }

    public void ShowExit(bool bTween)
    {
        exitObj.SetActive(true);
        GameR.SetGameState(GameState.EXIT);
    }
}
