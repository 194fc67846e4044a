using UnityEngine;

/// <summary>
/// The game's shared state: the screen being shown, sound, the camera's field of view, the managers
/// (created once, each loading its saved values) and the saved look settings.
/// </summary>
public class GameR {

    public static GameState gameState = GameState.LOADING;
    public static bool bSound = true;
    public static AsyncOperation async;

    public static float fov = 60;
    public static float fovmin = 23;
    public static float fovmax = 60;

    public static GameManagerR gameManager = new GameManagerR();
    public static WeaponManager weaponManager = new WeaponManager();
    public static PropManager propManager = new PropManager();
    public static ModeManager modeManager = new ModeManager();
    public static MapManager mapManager = new MapManager();
    public static GameSoundResR gameSoundRes;

    public static float sensitivityValue = PlayerPrefs.GetFloat("SensitivityValue", 1f);
    public static float smoothSpeed = PlayerPrefs.GetFloat("SmoothSpeed", 1f);

    public static void SetGameState(GameState state)
    {
        gameState = state;
    }

    public static void SetSensitivityValue(float value)
    {
        sensitivityValue = value;
        PlayerPrefs.SetFloat("SensitivityValue", value);
    }

    public static void SetSmoothSpeed(float value)
    {
        smoothSpeed = value;
        PlayerPrefs.SetFloat("SmoothSpeed", value);
    }
}

/// <summary>
/// The screen the game is on; BtnClick routes each click by it.
/// </summary>
public enum GameState {
    LOADING, MENU, EXIT, LEVEL, LEVELSELECT, MAP, MODE, WEAPON, EQUIP, SHOP2, Attribute, SETTING,
    UPGRADEDEFENSE, SHOPCOINS, RECOMMANDEQUIPED, UPGRADETJ, QAICOUNTSETTING, GIFT, KEFU, EXCHANGE,
    NEWPGIFT, RATE, GAMEPLAY, PAUSE, WPTJ, QGAMEOVER, PROGRESS,
    // QDT reads the play state under this name.
    START = GAMEPLAY
}

public enum GameMode {
    CompetitiveMode, SniperMode, KnifeMode, ZombieMode, EliteMode, HostageRescue, BreakBomb
}
