using UnityEngine;

/// <summary>
/// The chosen map's panel: the level to play is the highest one unlocked for the mode on that map, and
/// PlayBtn loads the map.
/// </summary>
public class LevelInfoUI : MonoBehaviour {

    public static LevelInfoUI levelInfoUIScript;
    public GameObject levelInfoObj;

    void Awake()
    {
        levelInfoUIScript = this;
        levelInfoObj.SetActive(false);
    }

    public void ShowLevelInfo(bool bShow)
    {
        levelInfoObj.SetActive(bShow);
        if (bShow)
        {
            GameR.SetGameState(GameState.LEVELSELECT);
            int map = GameR.mapManager.curMapIndex - 1;
            BreakBombModeManager.curSelectLevel = GameR.modeManager.getBombBreakModeLevel(map);
            HostageRescueModeManager.curSelectLevel = GameR.modeManager.getHostageRescueModeLevel(map);
        }
    }

    public void LevelSelectedBtnResponse()
    {
        if (BtnClick.btnname.Equals("PlayBtn"))
        {
            Application.LoadLevel(GameR.mapManager.curMapIndex);
        }
    }
}
