using UnityEngine;

/// <summary>
/// Calls to the Android side, each through the bridge class the menu uses for "exit".
/// </summary>
public class U3dCallAndroid {

    const string Bridge = "org.roid.sharp.ILBridge";

    public static void rateGame()
    {
        new AndroidJavaClass(Bridge).CallStatic("rateGame");
    }

    public static void ShareOther()
    {
        new AndroidJavaClass(Bridge).CallStatic("ShareOther");
    }

    public static void OpenDownload(string package)
    {
        new AndroidJavaClass(Bridge).CallStatic("OpenDownload", package);
    }

    public static void ShowLeaderboardsRequested(int score, int board)
    {
        new AndroidJavaClass(Bridge).CallStatic("ShowLeaderboardsRequested", score, board);
    }
}
