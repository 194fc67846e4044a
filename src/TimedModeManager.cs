using UnityEngine;

/// <summary>
/// The base of the bomb and hostage rounds: the level's gangsters guard the targets, and the countdown
/// starts again each time play comes back from another screen.
/// </summary>
public abstract class TimedModeManager : MonoBehaviour {

    public GameObject gangsterPref;
    public Transform[] spawnPoints;
    GameState preState = GameState.GAMEPLAY;

    void Update()
    {
        if (GameR.gameState == GameState.GAMEPLAY && preState != GameState.GAMEPLAY)
        {
            PlayUI.playUIScript.StartShowTime();
        }
        preState = GameR.gameState;
    }
}
