/*
 * Drives a tabbed panel whose four tabs (weapon, equipment, shop, attributes) each show one
 * sub-panel and hide the other three through their static handles. Button clicks arrive through
 * AESWCommBtnResponse, which reads the shared BtnClick.btnname; tab names go to ShowCommBtn, and
 * other names open other screens. The field i holds the current tab index, and ShowTab uses it to
 * move the highlight. Other screens call ShowWeapon or ShowEquip to open the panel straight onto a
 * filtered tab, and reach it through the static aeswComm.
 */
using UnityEngine;

public class AESWComm : MonoBehaviour {
    /// <summary>
    /// Set in Start and cleared in OnDestroy, so it is null before Start has run and after the
    /// object is destroyed.
    /// </summary>
    public static AESWComm aeswComm;

    public GameObject aeswObj;
    public UISprite[] pitchSprites;
    /// <summary>
    /// ShowTab indexes both tabs and pitchSprites with the tab number 0–3, so each array needs at
    /// least four entries.
    /// </summary>
    public Transform[] tabs;

    public Transform tabEf;
    /// <summary>
    /// Keeps its value between calls, so an unrecognised button name passed to ShowCommBtn only
    /// redraws the highlight on the last tab.
    /// </summary>
    int i;
	// Use this for initialization
	void Start () {
        aeswComm = this;
        aeswObj.SetActive(false);
        // In MODE state the panel stays hidden until ShowAESWComm, ShowWeapon or ShowEquip is
        // called.
        if(GameR.gameState != GameState.MODE)
            ShowAESWComm(true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void ShowAESWComm(bool bShow)
    {
        if (bShow)
        {
            aeswObj.SetActive(true);
            // Each opening resets to the weapon tab, whatever tab was shown before the panel
            // closed.
            ShowCommBtn("0Weapon");
            CommonUI.commonUIScript.UpdateCommon();
        }
        else
        {
            aeswObj.SetActive(false);
        }
    }

    void OnDestroy()
    {
        aeswComm = null;
        print("AESWComm UI Destroy");
    }

    public void AESWCommBtnResponse()
    {
        string btnname = BtnClick.btnname;
        if (btnname.Equals("Set"))
        {
            SettingUI.settingUIScript.ShowSetting();
        }
        else if (btnname.Equals("Exit") || btnname.Equals("FeedBack"))
        {
            
        }
        else if (btnname.Equals("KeFu"))
        {
            KeFu.keFuScript.ShowKeFu();
        }
        else if (btnname.Equals("Exchange"))
        {
            Exchange.exchangeScript.ShowExchange();
        }
        else if (btnname.Equals("BackButton"))
        {
            aeswObj.SetActive(false);
            ModeUI.modeUIScript.ShowMode(true);
        }
        else{            
            // Names that ShowCommBtn does not list leave the sub-panels unchanged and only redraw
            // the highlight.
            ShowCommBtn(btnname);            
        }
    }

    /// <summary>
    /// Unlike ShowCommBtn, this also activates aeswObj, so it works while the panel is hidden.
    /// WeaponUI receives the weapon type to show instead of a bool.
    /// </summary>
    public void ShowWeapon(QWPType qType)
    {
        aeswObj.SetActive(true);
        GameR.SetGameState(GameState.WEAPON);
        AttributeUI.attributeUIScript.ShowAttribute(false);
        EquipUI.equipUIScript.ShowEquip(false);
        ShopUI.shopUIScript.ShowShop(false);
        WeaponUI.weaponUIScript.ShowWeapon(qType);
        i = 0;
        ShowTab(i);
    }
    /// <summary>
    /// The equipment counterpart of ShowWeapon. It opens the panel on tab 1 and passes the prop
    /// category through to EquipUI.
    /// </summary>
    public void ShowEquip(PropsClassify pc)
    {
        aeswObj.SetActive(true);
        GameR.SetGameState(GameState.EQUIP);
        AttributeUI.attributeUIScript.ShowAttribute(false);
        WeaponUI.weaponUIScript.ShowWeapon(false);
        ShopUI.shopUIScript.ShowShop(false);
        EquipUI.equipUIScript.ShowEquip(pc);
        i = 1;
        ShowTab(i);
    }

    /// <summary>
    /// Each tab name starts with its index digit, so "2Shop" sets i to 2 and lights tabs[2]. The
    /// game state is set before the sub-panels are toggled. The method returns false on every path.
    /// </summary>
    public bool ShowCommBtn(string btnname)
    {
        if (btnname.Equals("0Weapon"))
        {
            GameR.SetGameState(GameState.WEAPON);
            AttributeUI.attributeUIScript.ShowAttribute(false);
            EquipUI.equipUIScript.ShowEquip(false);
            ShopUI.shopUIScript.ShowShop(false);
            WeaponUI.weaponUIScript.ShowWeapon(true);
            i = 0;
            Debug.Log("0Weapon");
        }
        else if (btnname.Equals("1Equip"))
        {
            GameR.SetGameState(GameState.EQUIP);
            AttributeUI.attributeUIScript.ShowAttribute(false);
            EquipUI.equipUIScript.ShowEquip(true);
            ShopUI.shopUIScript.ShowShop(false);
            WeaponUI.weaponUIScript.ShowWeapon(false);
            i = 1;
        }
        else if (btnname.Equals("2Shop"))
        {
            GameR.SetGameState(GameState.SHOP2);
            AttributeUI.attributeUIScript.ShowAttribute(false);
            EquipUI.equipUIScript.ShowEquip(false);
            ShopUI.shopUIScript.ShowShop(true);
            WeaponUI.weaponUIScript.ShowWeapon(false);
            i = 2;
        }
        else if (btnname.Equals("3Nature"))
        {
            GameR.SetGameState(GameState.Attribute);
            AttributeUI.attributeUIScript.ShowAttribute(true);
            EquipUI.equipUIScript.ShowEquip(false);
            ShopUI.shopUIScript.ShowShop(false);
            WeaponUI.weaponUIScript.ShowWeapon(false);
            i = 3;
        }

        ShowTab(i);
        return false;
    }

    /// <summary>
    /// The parameter shadows the field i. Setting Transform.parent keeps the world transform, so
    /// local position and scale are reset afterwards to place the highlight on the new tab at unit
    /// scale.
    /// </summary>
    void ShowTab(int i)
    {
        for (int j = 0; j < pitchSprites.Length; j++)
        {
            if (i == j)
                pitchSprites[j].gameObject.SetActive(true);
            else pitchSprites[j].gameObject.SetActive(false);
        }

        tabEf.parent = tabs[i];
        tabEf.localPosition = Vector3.zero; Vector3 sc;
        sc.x = sc.y = sc.z = 1f;
        tabEf.localScale = sc;
    }
}
