using UnityEngine;

/// <summary>
/// A place the player stands beside during play to fill one of QDT's bars: ShowBar(true) when he comes
/// near, ShowBar(false) when he leaves.
/// </summary>
public abstract class QTarget : MonoBehaviour {

    public float nearDistance = 2.5f;
    bool bNear;

    void Update()
    {
        Vector3 playerPos = PlayerRManager.player.playerController.transform.position;
        bool near = GameR.gameState == GameState.START && Vector3.Distance(playerPos, transform.position) <= nearDistance;
        if (near != bNear)
        {
            bNear = near;
            ShowBar(near);
        }
    }

    protected abstract void ShowBar(bool bShow);
}
