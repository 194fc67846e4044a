/*
 * Shows the player's statistics panel, filled fresh from PlayerRManager.player and the mode
 * manager each time it is shown. AESWComm toggles it through the static attributeUIScript. Any
 * button whose name starts with "Upgrade" opens the upgrade screen.
 */
using UnityEngine;

public class AttributeUI : MonoBehaviour {

    public static AttributeUI attributeUIScript;

    public GameObject attributeObj;
    public UILabel cmode, zmode, emode;
    public UILabel level;
    public UISlider defense;

	
	/// <summary>
	/// Unity runs every Awake before any Start, so this handle is set by the time AESWComm.Start
	/// switches tabs.
	/// </summary>
	void Awake () {
        attributeUIScript = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void AttributeBtnResponse()
    {
        string btnname = BtnClick.btnname;
        if (btnname.StartsWith("Upgrade"))
        {
            UpgradeUI.upgradeUIScript.ShowUpgrade(true);
        }
    }

    public void ShowAttribute(bool bShow)
    {
        if (bShow)
        {
            attributeObj.SetActive(true);
            PlayerR player = PlayerRManager.player;
            // Each Replace swaps every occurrence of its letter, so a, b, c and d may appear in
            // the TJResult template only as placeholders. They are filled with wins, losses, kills
            // and headshots in that order.
            cmode.text = GameStringR.TJResult.Replace("a", string.Empty + player.CWin).Replace("b", string.Empty + player.CLost).Replace("c", string.Empty + player.CKills).Replace("d", string.Empty + player.CHeadShots);
            emode.text = GameStringR.TJBestResult + player.EKills;
            zmode.text = "关卡:" + GameR.modeManager.zombieModeLevel;
            level.text = string.Empty + PlayerRManager.player.level;
            defense.value = PlayerRManager.player.levelUpgrade;
        }
        else
        {
            // Hiding only deactivates the object; the labels keep their last values until the next
            // show rewrites them.
            attributeObj.SetActive(false);
        }
    }

    void OnDestroy()
    {
        attributeUIScript = null;
        print("Weapon UI Destroy");
    }
}
