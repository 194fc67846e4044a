using UnityEngine;

/// <summary>
/// Elite mode: zombies come for the player, and each one killed pays its reward and brings another.
/// The round lasts until the player dies.
/// </summary>
public class EliteQModeManager : MonoBehaviour {

    public static EliteQModeManager eliteQModeManager;
    public static int killedCount;
    public static int headshots;
    public static float playTime;

    public GameObject[] zombiePrefs;
    public Transform[] spawnPoints;
    public int zombiesAtOnce = 3;
    public int killReward = 20;
    int spawned;

    void Awake()
    {
        eliteQModeManager = this;
    }

    void Start()
    {
        killedCount = headshots = 0;
        playTime = Time.time;
        for (int i = 0; i < zombiesAtOnce; i++)
        {
            SendZombie();
        }
        PlayUI.playUIScript.ShowPlay(true);
    }

    public void CheckQAndC()
    {
        GameManagerR.rewardCoins += killReward;
        QDT.qdt.ShowCoins(killReward);
        SendZombie();
    }

    void SendZombie()
    {
        int i = spawned++;
        ZombieQModeManager.Spawn(zombiePrefs[i % zombiePrefs.Length], spawnPoints[i % spawnPoints.Length], (ZType)(i % zombiePrefs.Length), ZMB.Zombie, RoleState.FindingPlayer);
    }
}
