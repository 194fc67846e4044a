/*
 * Runs the settings dialog for sound and look sensitivity. ShowSetting records the current game
 * state, switches to SETTING and loads the stored values into the controls. OK writes the
 * sensitivity back, hides the dialog and restores the recorded state. Other screens open it
 * through the static settingUIScript set in Start.
 */
using UnityEngine;

public class SettingUI : MonoBehaviour {
    public static SettingUI settingUIScript;

    public GameObject settingUI;

    public GameObject soundOn;
    public GameObject soundOff;

    public UISlider sensitivity;

    GameState preState;

    public TweenScale ts;
	// Use this for initialization
	void Start () {
        settingUIScript = this;
        settingUI.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void SettingBtnResponse()
    {
        string btnname = BtnClick.btnname;
        // MOff turns sound on and MOn turns it off. Each swaps which of the two objects is
        // visible, and the sound flag changes at once rather than waiting for OK.
        if ("MOff".Equals(btnname))
        {
            soundOn.SetActive(true);
            soundOff.SetActive(false);
            GameR.bSound = true;
        }
        else if ("MOn".Equals(btnname))
        {
            soundOn.SetActive(false);
            soundOff.SetActive(true);
            GameR.bSound = false;
        }
        else if ("OK".Equals(btnname))
        {
            // The slider shows the stored value minus 0.1 and OK adds 0.1 back. For example, a
            // stored 0.6 is shown as 0.5, and saving 0.5 stores 0.6.
            GameR.SetSensitivityValue(sensitivity.value+0.1f);
            settingUI.SetActive(false);
            GameR.SetGameState(preState);           
        }
    }

    public void ShowSetting()
    {
        Debug.Log("tvx--SettingUI--ShowSetting");
        // The open tween restarts from its first frame each time the dialog is shown.
        ts.ResetToBeginning();
        ts.PlayForward();

        // The state is captured before switching to SETTING; otherwise OK would restore SETTING
        // itself.
        preState = GameR.gameState;
        settingUI.SetActive(true);
        GameR.SetGameState(GameState.SETTING);
        sensitivity.value = GameR.sensitivityValue - 0.1f;
        if (GameR.bSound)
        {
            soundOff.SetActive(false);
            soundOn.SetActive(true);
        }
        else
        {
            soundOff.SetActive(true);
            soundOn.SetActive(false);
        }
    }
}
