using UnityEngine;

/// <summary>
/// The gameplay scene's root. Awake hands the scene's parts to the game: the player and the HUD to
/// PlayerR, the player to the enemies, the decoy and grenade prefabs to their props. Start resets the
/// round and starts the manager of the mode being played (each waits on an inactive object).
/// </summary>
public class GamePlayR : MonoBehaviour {

    public static GameRes gameRes;
    public static EffectsManagerR effectsManager;
    public static GameSoundResPlayR gameSoundResPlay;
    public static GamePlayR gamePlayR;

    public GameObject playerObj;
    public PlayUI playUI;
    public GameObject eggPref;
    public GameObject grenadePref;
    public GameObject zombieMode;
    public GameObject eliteMode;
    public GameObject gangsterMode;
    public GameObject hostageMode;
    public GameObject bombMode;

    void Awake()
    {
        gamePlayR = this;
        gameRes = GetComponent<GameRes>();
        effectsManager = GetComponent<EffectsManagerR>();
        gameSoundResPlay = GetComponent<GameSoundResPlayR>();
        PlayerRManager.player.playerController = playerObj;
        PlayerRManager.player.playerManager = playUI;
        RoleImp.playerObj = playerObj.transform;
        GameR.propManager.getDecoy().pref = eggPref;
        for (int i = 0; i < 3; i++)
        {
            GameR.propManager.getGrenade(i).pref = grenadePref;
        }
    }

    void Start()
    {
        PlayerR player = PlayerRManager.player;
        player.setBlood(100);
        player.shootCount = 0;
        player.shoothited = 0;
        GameR.gameManager.SetbWin(false);
        GameR.gameManager.SetbGameOver(false);
        GameManagerR.rewardCoins = 0;
        switch (GameR.modeManager.curMode)
        {
            case GameMode.ZombieMode:
                zombieMode.SetActive(true);
                break;
            case GameMode.EliteMode:
                eliteMode.SetActive(true);
                break;
            case GameMode.HostageRescue:
                hostageMode.SetActive(true);
                break;
            case GameMode.BreakBomb:
                bombMode.SetActive(true);
                break;
            default:
                gangsterMode.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// A round's end that the game decides: the win or lost banner, and the game-over screen two seconds
    /// later.
    /// </summary>
    public void EndRound(bool win)
    {
        GameR.gameManager.SetbWin(win);
        GameR.gameManager.SetbGameOver(true);
        QDT.qdt.ShowResult(true, win);
        PlayUI.playUIScript.StopCoroutine("ShowTime");
        Invoke("ShowGameOver", 2f);
    }

    void ShowGameOver()
    {
        OverUI.overUIScript.ShowGameOver(0);
    }
}

/// <summary>
/// The effects EffectsManagerR shows, given by the scene.
/// </summary>
public class GameRes : MonoBehaviour {
    public ParticleSystem fireEffect;
    public GameObject hitWallEffect;
    public GameObject zombieDieExplosion;
    public GameObject bloodOutEffectGreen;
    public GameObject bloodOutEffectRed;
}
