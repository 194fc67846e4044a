/*
 * Runs the recommended-weapon popup. ShowRecommandWp records the current game state, switches to
 * WPTJ, and fills the name, icon and coin price from GameR.weaponManager. TJWpBtnResponse then
 * reads the clicked button's name from the static BtnClick.btnname. OK closes the popup. Unlock
 * buys a coin-priced weapon through Shop.Buy, equips it and closes. Closing hides the popup and
 * calls PlayUI.playUIScript.ShowPlay(true).
 */
using UnityEngine;

public class TJWpUI : MonoBehaviour {

    public GameObject tJWpUI;
    public UILabel gunName;
    public UISprite gunSprite;
    public UILabel price;

    /// <summary>
    /// The weapon index being recommended, set by ShowRecommandWp and cast to GUNS for pay-item
    /// lookups.
    /// </summary>
    int curTjWeapon = 0;

    public static TJWpUI tJWpUIScript;

    void Start()
    {
        tJWpUIScript = this;
        tJWpUI.SetActive(false);
        // The ratio of the widget's size to the "ak47_gold" atlas sprite's pixel size. A 200-wide
        // widget over a 100-pixel sprite gives 2, and every later icon is drawn at twice its pixel
        // size.
        wpScaleX = gunSprite.localSize.x / gunSprite.atlas.GetSprite("ak47_gold").width;
        wpScaleY = gunSprite.localSize.y / gunSprite.atlas.GetSprite("ak47_gold").height;
    }
    void Update()
    {
        
    }
    float wpScaleX;
    float wpScaleY;

    public void TJWpBtnResponse()
    {
        // Names are compared with case-sensitive Equals, and any other name does nothing.
        string btnName = BtnClick.btnname;

        if ("OK".Equals(btnName))
        {
            CloseRecommandUI();
        }
        else if ("Unlock".Equals(btnName))
        {
            // Only weapons with no pay item name are bought here. A Shop.Buy result above 0 counts
            // as a purchase; any other result leaves the popup open.
            if (GameR.weaponManager.getPayItemName((GUNS)curTjWeapon) == null)
            {
                WeaponR wepr = GameR.weaponManager.GetWeapon(curTjWeapon);
                if (Shop.Buy(1, wepr.price) > 0)
                {
                    wepr.setActive(true,false);
                    GameR.weaponManager.SwitchWeapon(curTjWeapon);
                    CloseRecommandUI();
                }
            }

        }
    }

    GameState preState;
    public void ShowRecommandWp(int twp)
    {
        tJWpUI.SetActive(true);
        // The state is recorded before the switch to WPTJ, so it holds the state the popup
        // interrupted.
        preState = GameR.gameState;
        GameR.SetGameState(GameState.WPTJ);
        curTjWeapon = twp;       
        WeaponR wepr = GameR.weaponManager.GetWeapon(curTjWeapon);
        gunName.text = ChangeWeaponName(wepr.name);
        gunSprite.spriteName = wepr.spriteName;
        gunName.transform.parent.gameObject.SetActive(true);
            // Applies the Start ratios to the new sprite. With a ratio of 2 and a 120 by 40
            // sprite, the icon becomes 240 by 80; the int cast drops fractions.
            gunSprite.width = (int)(wpScaleX * gunSprite.atlas.GetSprite(gunSprite.spriteName).width);
            gunSprite.height = (int)(wpScaleY * gunSprite.atlas.GetSprite(gunSprite.spriteName).height);

            // The price is written only for coin weapons; for others the label keeps its earlier
            // text.
            if (GameR.weaponManager.getPayItemName((GUNS)curTjWeapon) ==null)
            {
                price.text = wepr.price+ GameStringR.coins;
            }
    }
    /// <summary>
    /// Switches to the recommended weapon without buying it and closes the popup.
    /// </summary>
    public void UnlockWeaponCallback2()
    {
        GameR.weaponManager.SwitchWeapon(curTjWeapon);
        
        CloseRecommandUI();
    }
    private void CloseRecommandUI()
    {
        tJWpUI.SetActive(false);
        PlayUI.playUIScript.ShowPlay(true);
    }
    /// <summary>
    /// Maps a fixed set of English weapon names to display names; matching is case-sensitive, and
    /// any other name is returned unchanged.
    /// </summary>
    string ChangeWeaponName(string name)
    {
        if (name.Equals("Galil"))
        {
            name = "突击步枪";
        }
        else if (name.Equals("P90"))
        {
            name = "P90冲锋枪";
        }
        else if (name.Equals("M4A1"))
        {
            name = "卡宾枪";
        }
        else if (name.Equals("AWP"))
        {
            name = "狙击步枪";
        }
        else if (name.Equals("TMP"))
        {
            name = "战术冲锋手枪";
        }
        else if (name.Equals("Mac10"))
        {
            name = "冲锋枪";
        }
        else if (name.Equals("Barrett"))
        {
            name = "巴雷特";
        }
        else if (name.Equals("Fiveseven"))
        {
            name = "五七手枪";
        }
        else if (name.Equals("Bomb"))
        {
            name = "炸弹";
        }
        return name;
    }
}
