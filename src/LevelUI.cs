using UnityEngine;

/// <summary>
/// Level selection: a mode button chooses the mode, and a mission chooses the map and opens its level.
/// </summary>
public class LevelUI : MonoBehaviour {

    public static LevelUI levelUIScript;

    void Awake()
    {
        levelUIScript = this;
    }

    public void LevelBtnResponse()
    {
        string btnname = BtnClick.btnname;
        if (btnname.Equals("01CompetitiveBtn"))
        {
            GameR.modeManager.curMode = GameMode.CompetitiveMode;
        }
        else if (btnname.Equals("02BreakBombBtn"))
        {
            GameR.modeManager.curMode = GameMode.BreakBomb;
        }
        else if (btnname.Equals("03RescueHostageBtn"))
        {
            GameR.modeManager.curMode = GameMode.HostageRescue;
        }
        else if (btnname.StartsWith("mission"))
        {
            GameR.mapManager.curMapIndex = int.Parse(btnname.Replace("mission", string.Empty));
            LevelInfoUI.levelInfoUIScript.ShowLevelInfo(true);
        }
    }
}
