/*
 * Starts a zombie round from the level row chosen by curSelectLevel and tracks it in static
 * counters that other scripts read. Start resets those counters and spawns the first wave.
 * CheckQZombies pays each kill and, going by killedCount, which it only reads, either sends the
 * boss wave or ends the round.
 */
using UnityEngine;

/// <summary>
/// Zombie mode: zombies come for the crystal (destroyObjPos), which the player defends. The level's
/// zombies come first; when they are all killed its bosses come, with a warning. Each kill pays its
/// reward, and the last one wins the round.
/// </summary>
public class ZombieQModeManager : MonoBehaviour {

    public static ZombieQModeManager zombieQModeManager;
    public static int curSelectLevel = 1;
    public static int zombiesCount;
    public static int mediumBossCount;
    public static int bossCount;
    public static int killedCount;
    public static int headshots;
    public static float playTime;
    public static float crystalBlood;
    public static float fullCrystalBlood;
    public static GameObject destroyObjPos;

    public GameObject crystal;
    public GameObject[] zombiePrefs;
    public GameObject mediumBossPref;
    public GameObject bossPref;
    public Transform[] spawnPoints;
    public int zombieReward = 10;
    public int bossReward = 50;

    void Awake()
    {
        zombieQModeManager = this;
        destroyObjPos = crystal;
    }

    void Start()
    {
        // The row's fields in use are zombies, medium bosses, bosses, then the crystal's full
        // blood.
        int[] level = ModeManager.getLevel(curSelectLevel);
        zombiesCount = level[0];
        mediumBossCount = level[1];
        bossCount = level[2];
        fullCrystalBlood = crystalBlood = level[3];
        // The counters are static, so each round zeroes them here.
        killedCount = headshots = 0;
        playTime = Time.time;
        for (int i = 0; i < zombiesCount; i++)
        {
            // Prefabs and points cycle by index, and the type follows the prefab: with three
            // prefabs, i = 4 uses prefab 1 as ZType 1.
            Spawn(zombiePrefs[i % zombiePrefs.Length], spawnPoints[i % spawnPoints.Length], (ZType)(i % zombiePrefs.Length), ZMB.Zombie, RoleState.FindingDestroyObj);
        }
        ShowWave("1");
        PlayUI.playUIScript.ShowPlay(true);
    }

    void ShowWave(string wave)
    {
        QDT.qdt.showWave(wave);
        // showWaveFinish runs on QDT three seconds later.
        QDT.qdt.Invoke("showWaveFinish", 3f);
    }

    /// <summary>
    /// Places a zombie at the point, of that type and rank, in that state.
    /// </summary>
    public static void Spawn(GameObject pref, Transform point, ZType zType, ZMB zmb, RoleState state)
    {
        GameObject obj = Instantiate(pref, point.position, point.rotation) as GameObject;
        ZombieQ zombie = obj.GetComponent<ZombieQ>();
        zombie.SetZType(zType);
        zombie.SetZmb(zmb);
        zombie.ChangeRoleState(state);
    }

    public void CheckQZombies()
    {
        // With 10 zombies and the default rewards, kills 1 to 10 pay 10 coins and later ones pay
        // 50.
        int reward = killedCount <= zombiesCount ? zombieReward : bossReward;
        GameManagerR.rewardCoins += reward;
        QDT.qdt.ShowCoins(reward);
        int total = zombiesCount + mediumBossCount + bossCount;
        // Equality sends the boss wave once. With no bosses, total equals zombiesCount, so this
        // branch is skipped and the next one ends the round.
        if (killedCount == zombiesCount && total > zombiesCount)
        {
            QDT.qdt.ShowWarning();
            ShowWave("2");
            for (int i = 0; i < mediumBossCount; i++)
            {
                Spawn(mediumBossPref, spawnPoints[i % spawnPoints.Length], ZType.Zombie2, ZMB.MediumBoss, RoleState.FindingDestroyObj);
            }
            for (int i = 0; i < bossCount; i++)
            {
                Spawn(bossPref, spawnPoints[i % spawnPoints.Length], ZType.Boss, ZMB.Boss, RoleState.FindingDestroyObj);
            }
        }
        else if (killedCount >= total)
        {
            GamePlayR.gamePlayR.EndRound(true);
        }
    }
}
