using UnityEngine;

/// <summary>
/// The mode being played and the saved progress of each mode: the unlocked level (from 1) and the
/// stars won per mode, map and level. Maps are counted from 0 here.
/// </summary>
public class ModeManager {

    // The level table, from level 1 (later levels play the last row): zombies, medium bosses, bosses,
    // crystal blood, hostages, bombs, seconds for the hostages or the bombs, gangsters guarding them.
    static int[][] levels = {
        new int[] { 3, 0, 0, 300, 1, 1, 90, 2 },
        new int[] { 5, 1, 0, 400, 2, 2, 120, 3 },
        new int[] { 6, 1, 1, 500, 3, 3, 150, 4 },
        new int[] { 8, 2, 1, 600, 4, 4, 180, 5 },
    };

    public GameMode curMode = GameMode.CompetitiveMode;
    public int zombieModeLevel = PlayerPrefs.GetInt("ZombieModeLevel", 1);

    public void SetZombieModeLevel(int level)
    {
        zombieModeLevel = level;
        PlayerPrefs.SetInt("ZombieModeLevel", level);
    }

    public static int[] getLevel(int level)
    {
        return levels[System.Math.Min(level, levels.Length) - 1];
    }

    public int getHostageRescueModeLevel(int map)
    {
        return PlayerPrefs.GetInt("HostageRescueModeLevel" + map, 1);
    }

    public void setHostageRescueModeLevel(int map, int level)
    {
        PlayerPrefs.SetInt("HostageRescueModeLevel" + map, level);
    }

    public int getBombBreakModeLevel(int map)
    {
        return PlayerPrefs.GetInt("BombBreakModeLevel" + map, 1);
    }

    public void setBombBreakModeLevel(int map, int level)
    {
        PlayerPrefs.SetInt("BombBreakModeLevel" + map, level);
    }

    public int getStars(GameMode mode, int map, int level)
    {
        return PlayerPrefs.GetInt("Stars" + mode + map + "_" + level);
    }

    public void setStars(GameMode mode, int map, int level, int stars)
    {
        PlayerPrefs.SetInt("Stars" + mode + map + "_" + level, stars);
    }
}

/// <summary>
/// The map being played, 1 to 4, which is also its scene's index.
/// </summary>
public class MapManager {
    public int curMapIndex = 1;
}

public class NumericalZombieModeManager {

    /// <summary>
    /// The coins it takes to reach that player level.
    /// </summary>
    public static int needCoinsUpgrade(int level)
    {
        return level * 1000;
    }
}
