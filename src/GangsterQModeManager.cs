using UnityEngine;

/// <summary>
/// Competitive, sniper and knife rounds: the round's gangsters are placed at the spawn points; the last
/// one killed wins the round, and the player's death loses it.
/// </summary>
public class GangsterQModeManager : MonoBehaviour {

    public static GangsterQModeManager gangsterQModeManager;
    public static int killedCount;
    public static int gangstersCount;
    public static int headshots;
    public static float playTime;

    public GameObject gangsterPref;
    public Transform[] spawnPoints;
    public int gangsters = 4;

    void Awake()
    {
        gangsterQModeManager = this;
    }

    void Start()
    {
        killedCount = headshots = 0;
        gangstersCount = gangsters;
        playTime = Time.time;
        Spawn(gangsterPref, spawnPoints, gangstersCount);
        QDT.qdt.ShowRounds("1");
        PlayUI.playUIScript.ShowPlay(true);
    }

    /// <summary>
    /// Places count gangsters at the points in turn.
    /// </summary>
    public static void Spawn(GameObject pref, Transform[] points, int count)
    {
        for (int i = 0; i < count; i++)
        {
            Instantiate(pref, points[i % points.Length].position, points[i % points.Length].rotation);
        }
    }

    public void CheckQGangsters()
    {
        if (killedCount >= gangstersCount)
        {
            GamePlayR.gamePlayR.EndRound(true);
        }
    }
}
