/// <summary>
/// A bomb: while the player stands beside it QDT fills the defuse bar, and a full bar sends Breaked.
/// </summary>
public class BombSite : QTarget {

    protected override void ShowBar(bool bShow)
    {
        QDT.qdt.ShowBreakBomb(bShow, transform);
    }

    void Breaked()
    {
        ShowBar(false);
        BreakBombModeManager.breakBombModeManager.Breaked();
        Destroy(gameObject);
    }
}
