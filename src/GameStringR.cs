/// <summary>
/// The game's strings. Callers replace "$" with a level, "c" with coins, and "a" to "d" with wins,
/// losses, kills and headshots.
/// </summary>
public class GameStringR {
    public static string noCoins = "金币不足";
    public static string coins = "金币";
    public static string eCooling = "诱饵冷却中";
    public static string upgradeSuccess = "升级成功，当前等级$";
    public static string upgradeLevelNeedCoins = "升到$级还需c金币";
    public static string tjUpgradeTo = "升级可解锁关卡";
    public static string TJResult = "胜利:a 失败:b 击毙:c 爆头:d";
    public static string TJBestResult = "最佳击毙:";
}
