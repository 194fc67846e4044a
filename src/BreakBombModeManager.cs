using UnityEngine;

/// <summary>
/// Bomb mode: the level's bombs lie at their sites, and the player defuses each by standing beside it
/// before the time runs out. The last one defused wins the round.
/// </summary>
public class BreakBombModeManager : TimedModeManager {

    public static BreakBombModeManager breakBombModeManager;
    public static int curSelectLevel = 1;
    public static int killedCount;
    public static int gangstersCount;
    public static int headshots;
    public static int hasBreakedBombCount;
    public static int needBreakBombCount;
    public static float timeLimit;
    public static float playTime;

    public GameObject bombPref;
    public Transform[] sites;

    void Awake()
    {
        breakBombModeManager = this;
    }

    void Start()
    {
        int[] level = ModeManager.getLevel(curSelectLevel);
        needBreakBombCount = level[5];
        timeLimit = level[6];
        killedCount = headshots = hasBreakedBombCount = 0;
        playTime = Time.time;
        for (int i = 0; i < needBreakBombCount; i++)
        {
            Instantiate(bombPref, sites[i].position, sites[i].rotation);
        }
        gangstersCount = level[7];
        GangsterQModeManager.Spawn(gangsterPref, spawnPoints, gangstersCount);
        PlayUI.playUIScript.ShowPlay(true);
        PlayUI.playUIScript.StartShowTime();
    }

    public void Breaked()
    {
        hasBreakedBombCount++;
        PlayUI.playUIScript.updatePlayData();
        if (hasBreakedBombCount >= needBreakBombCount)
        {
            GamePlayR.gamePlayR.EndRound(true);
        }
    }
}
