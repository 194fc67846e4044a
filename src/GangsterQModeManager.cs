using UnityEngine;

/// <summary>
/// Competitive, sniper and knife rounds: their counters and time, and the rounds banner. No gangster
/// is part of this game, so there is none to count.
/// </summary>
public class GangsterQModeManager : MonoBehaviour {

    public static int killedCount;
    public static int gangstersCount;
    public static int headshots;
    public static float playTime;

    void Start()
    {
        killedCount = gangstersCount = headshots = 0;
        playTime = Time.time;
        QDT.qdt.ShowRounds("1");
        PlayUI.playUIScript.ShowPlay(true);
    }
}
