using UnityEngine;

/// <summary>
/// A hostage: while the player stands beside it QDT fills the rescue bar, and a full bar sends Rescued.
/// </summary>
public class Hostage : MonoBehaviour {

    public float nearDistance = 2.5f;
    bool bNear;

    void Update()
    {
        Vector3 player = PlayerRManager.player.playerController.transform.position;
        bool near = GameR.gameState == GameState.START && Vector3.Distance(player, transform.position) <= nearDistance;
        if (near != bNear)
        {
            bNear = near;
            QDT.qdt.ShowRescueHostage(near, transform);
        }
    }

    void Rescued()
    {
        QDT.qdt.ShowRescueHostage(false, transform);
        HostageRescueModeManager.hostageRescueModeManager.Rescued();
        Destroy(gameObject);
    }
}
