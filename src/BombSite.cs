using UnityEngine;

/// <summary>
/// A bomb: while the player stands beside it QDT fills the defuse bar, and a full bar sends Breaked.
/// </summary>
public class BombSite : MonoBehaviour {

    public float nearDistance = 2.5f;
    bool bNear;

    void Update()
    {
        Vector3 player = PlayerRManager.player.playerController.transform.position;
        bool near = GameR.gameState == GameState.START && Vector3.Distance(player, transform.position) <= nearDistance;
        if (near != bNear)
        {
            bNear = near;
            QDT.qdt.ShowBreakBomb(near, transform);
        }
    }

    void Breaked()
    {
        QDT.qdt.ShowBreakBomb(false, transform);
        BreakBombModeManager.breakBombModeManager.Breaked();
        Destroy(gameObject);
    }
}
