/// <summary>
/// The customer service panel.
/// </summary>
public class KeFu : PopupUI {

    public static KeFu keFuScript;

    void Awake()
    {
        keFuScript = this;
        // The panel starts hidden until ShowKeFu opens it.
        panel.SetActive(false);
    }

    public void ShowKeFu()
    {
        ShowPopup(GameState.KEFU);
    }

    public void KeFuBtnResponse()
    {
        // Any button on the panel closes it.
        CloseBtnResponse();
    }
}
