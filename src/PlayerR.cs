/*
 * PlayerRManager holds a single PlayerR, built when the static field is first used. The
 * constructor reads the saved values from PlayerPrefs and loads map 1's competitive records. Each
 * setter updates its field, then saves under the same key. Blood, shots and hits are kept only in
 * memory. Records add to totals stored under keys of a mode letter, a stat name and the map
 * number.
 */
using UnityEngine;

public class PlayerRManager {
    public static PlayerR player = new PlayerR();
}

/// <summary>
/// The player: health and shots for the round; the saved coins, level, guns and records. The records
/// per map (CWin, CLost, CKills, CHeadShots) hold the map getCTJ last loaded.
/// </summary>
public class PlayerR {

    public float blood = 100;
    /// <summary>
    /// With no saved value, a new player starts with 5000 coins and level 1.
    /// </summary>
    public int coins = PlayerPrefs.GetInt("Coins", 5000);
    public int level = PlayerPrefs.GetInt("Level", 1);
    public float levelUpgrade = PlayerPrefs.GetFloat("LevelUpgrade");
    public int curSelectedGun = PlayerPrefs.GetInt("CurSelectedGun", (int)GUNS.Galil);
    public int curSelectedMainGun = PlayerPrefs.GetInt("CurSelectedMainGun", (int)GUNS.Galil);
    public int curSelectedSubGun = PlayerPrefs.GetInt("CurSelectedSubGun", (int)GUNS.TMP);
    public int shoothited;
    public int shootCount;
    public int killCount = PlayerPrefs.GetInt("KillCount");
    public int CWin, CLost, CKills, CHeadShots;
    public int EKills = PlayerPrefs.GetInt("EKills");

    public GameObject playerController;
    public PlayUI playerManager;

    public PlayerR()
    {
        // The C fields hold map 1's totals until setCTJ reloads the current map.
        getCTJ(1);
    }

    public void setBlood(float b)
    {
        blood = b;
    }

    public void setCoins(int c)
    {
        coins = c;
        PlayerPrefs.SetInt("Coins", c);
    }

    public void setLevel(int l)
    {
        level = l;
        PlayerPrefs.SetInt("Level", l);
    }

    public void setLevelUpgrade(float v)
    {
        levelUpgrade = v;
        PlayerPrefs.SetFloat("LevelUpgrade", v);
    }

    public void setCurSelectedGun(int index)
    {
        curSelectedGun = index;
        PlayerPrefs.SetInt("CurSelectedGun", index);
    }

    public void setCurSelectedMainGun(int index)
    {
        curSelectedMainGun = index;
        PlayerPrefs.SetInt("CurSelectedMainGun", index);
    }

    public void setCurSelectedSubGun(int index)
    {
        curSelectedSubGun = index;
        PlayerPrefs.SetInt("CurSelectedSubGun", index);
    }

    public void AddKillCount(int kills)
    {
        killCount += kills;
        PlayerPrefs.SetInt("KillCount", killCount);
    }

    public void getCTJ(int map)
    {
        CWin = PlayerPrefs.GetInt("CWin" + map);
        CLost = PlayerPrefs.GetInt("CLost" + map);
        CKills = PlayerPrefs.GetInt("CKills" + map);
        CHeadShots = PlayerPrefs.GetInt("CHeadShots" + map);
    }

    // Competitive, sniper and knife results each add to their own records for the current map.
    public void setCTJ(bool bWin, int kills, int headShots)
    {
        AddTJ("C", bWin, kills, headShots);
        // After adding, the current map's totals are read back into the fields; setSTJ and setKTJ
        // keep no fields.
        getCTJ(GameR.mapManager.curMapIndex);
    }

    public void setSTJ(bool bWin, int kills, int headShots)
    {
        AddTJ("S", bWin, kills, headShots);
    }

    public void setKTJ(bool bWin, int kills, int headShots)
    {
        AddTJ("K", bWin, kills, headShots);
    }

    // Elite mode keeps only the best kill count.
    public void setETJ(bool bWin, int kills, int headShots)
    {
        // bWin and headShots are ignored, and a kill count equal to the record changes nothing.
        if (kills > EKills)
        {
            EKills = kills;
            PlayerPrefs.SetInt("EKills", kills);
        }
    }

    void AddTJ(string mode, bool bWin, int kills, int headShots)
    {
        int map = GameR.mapManager.curMapIndex;
        // A competitive win on map 2 with 5 kills and 1 headshot adds 1 to CWin2, 0 to CLost2, 5
        // to CKills2 and 1 to CHeadShots2.
        AddPref(mode + "Win" + map, bWin ? 1 : 0);
        AddPref(mode + "Lost" + map, bWin ? 0 : 1);
        AddPref(mode + "Kills" + map, kills);
        AddPref(mode + "HeadShots" + map, headShots);
    }

    static void AddPref(string key, int n)
    {
        // A missing key reads as 0, so the first add stores n.
        PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key) + n);
    }
}
