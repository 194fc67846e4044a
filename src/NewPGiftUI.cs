/// <summary>
/// The new player's gift panel.
/// </summary>
public class NewPGiftUI : PopupUI {

    public static NewPGiftUI newpGiftUIScript;

    void Awake()
    {
        newpGiftUIScript = this;
        panel.SetActive(false);
    }

    public void ShowNewPGiftUI(bool bShow)
    {
        // Passing false does nothing; the panel closes only through its button.
        if (bShow)
            ShowPopup(GameState.NEWPGIFT);
    }

    public void NewPGiftBtnResponse()
    {
        // Any button on the panel closes it.
        CloseBtnResponse();
    }
}
