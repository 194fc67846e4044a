/// <summary>
/// A hostage: while the player stands beside it QDT fills the rescue bar, and a full bar sends Rescued.
/// </summary>
public class Hostage : QTarget {

    protected override void ShowBar(bool bShow)
    {
        QDT.qdt.ShowRescueHostage(bShow, transform);
    }

    void Rescued()
    {
        ShowBar(false);
        HostageRescueModeManager.hostageRescueModeManager.Rescued();
        Destroy(gameObject);
    }
}
