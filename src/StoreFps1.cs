using UnityEngine;

/// <summary>
/// Opens the screens the main menu leads to: level selection (the Store frame and the Level panel),
/// settings, and the equipment hub, whose root stays inactive until it is first opened. HideAll hides
/// every one of them.
/// </summary>
public class StoreFps1 : MonoBehaviour {

    public static StoreFps1 storeScript;
    public GameObject store;
    public GameObject level;
    public GameObject hub;
    public GameObject[] panels;

    void Awake()
    {
        storeScript = this;
    }

    public void ShowLevel(bool bTween)
    {
        store.SetActive(true);
        level.SetActive(true);
        GameR.SetGameState(GameState.LEVEL);
    }

    /// <summary>
    /// The settings open over level selection, where OK returns.
    /// </summary>
    public void ShowSetting()
    {
        ShowLevel(false);
        SettingUI.settingUIScript.ShowSetting();
    }

    /// <summary>
    /// The hub alone is shown. The first time, AESWComm's own Start opens it on its weapon tab.
    /// </summary>
    public void ShowShop()
    {
        bool bStarted = AESWComm.aeswComm != null;
        HideAll();
        hub.SetActive(true);
        if (bStarted)
        {
            AESWComm.aeswComm.ShowAESWComm(true);
        }
    }

    public void HideAll()
    {
        foreach (GameObject panel in panels)
        {
            panel.SetActive(false);
        }
    }
}
