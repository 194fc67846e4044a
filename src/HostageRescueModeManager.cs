using UnityEngine;

/// <summary>
/// Hostage rescue: the level's hostages wait at their places, and the player frees each by standing
/// beside it before the time runs out. The last one freed wins the round.
/// </summary>
public class HostageRescueModeManager : TimedModeManager {

    public static HostageRescueModeManager hostageRescueModeManager;
    public static int curSelectLevel = 1;
    public static int killedCount;
    public static int gangstersCount;
    public static int headshots;
    public static int hasRescueHostageCount;
    public static int needRescueHostageCount;
    public static float timeLimit;
    public static float playTime;

    public GameObject hostagePref;
    public Transform[] places;

    void Awake()
    {
        hostageRescueModeManager = this;
    }

    void Start()
    {
        int[] level = ModeManager.getLevel(curSelectLevel);
        needRescueHostageCount = level[4];
        timeLimit = level[6];
        killedCount = headshots = hasRescueHostageCount = 0;
        playTime = Time.time;
        for (int i = 0; i < needRescueHostageCount; i++)
        {
            Instantiate(hostagePref, places[i].position, places[i].rotation);
        }
        gangstersCount = level[7];
        GangsterQModeManager.Spawn(gangsterPref, spawnPoints, gangstersCount);
        PlayUI.playUIScript.ShowPlay(true);
        PlayUI.playUIScript.StartShowTime();
    }

    public void Rescued()
    {
        hasRescueHostageCount++;
        PlayUI.playUIScript.updatePlayData();
        if (hasRescueHostageCount >= needRescueHostageCount)
        {
            GamePlayR.gamePlayR.EndRound(true);
        }
    }
}
