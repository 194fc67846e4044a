using UnityEngine;

/// <summary>
/// The round's outcome, the saved count of guide showings, and the coins the round has earned.
/// </summary>
public class GameManagerR {

    public bool bWin;
    public bool bGameOver;
    public int ydcount = PlayerPrefs.GetInt("YDCount");
    public static int rewardCoins;

    public void SetbWin(bool b)
    {
        bWin = b;
    }

    public void SetbGameOver(bool b)
    {
        bGameOver = b;
    }

    public void AddYDCount()
    {
        ydcount++;
        PlayerPrefs.SetInt("YDCount", ydcount);
    }

    /// <summary>
    /// Removes the effects still showing when the round ends.
    /// </summary>
    public void ClearEffect()
    {
        foreach (DestroyEffect effect in Object.FindObjectsOfType<DestroyEffect>())
        {
            Object.Destroy(effect.gameObject);
        }
    }
}
