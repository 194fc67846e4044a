/// <summary>
/// The gift code exchange panel.
/// </summary>
public class Exchange : PopupUI {

    public static Exchange exchangeScript;

    void Awake()
    {
        exchangeScript = this;
        // Starts hidden until ShowExchange opens it.
        panel.SetActive(false);
    }

    public void ShowExchange()
    {
        ShowPopup(GameState.EXCHANGE);
    }

    public void ExchangeBtnResponse()
    {
        // Only a click on the button named "Close" hides the panel and restores the state it
        // interrupted; any other button does nothing here.
        CloseBtnResponse();
    }
}
