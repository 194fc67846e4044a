/*
 * Picks a PropR from GameR.propManager by the kind being shown, then shows its sprite, its count
 * and the price of five. Buy passes five and the unit price to Shop.Buy, adds whatever count comes
 * back, plays the buy sound and redraws. The kind persists while the tab is closed, so reopening
 * without a kind shows the last one.
 */
using UnityEngine;

/// <summary>
/// The equip tab: it shows one kind of prop (the tier in use for grenades, gloves and armor) with its
/// count and the price of five; Buy buys five.
/// </summary>
public class EquipUI : MonoBehaviour {

    public static EquipUI equipUIScript;
    public GameObject equipObj;
    public UISprite propSprite;
    public UILabel countLabel;
    public UILabel priceLabel;
    /// <summary>
    /// Medical is the kind shown if the tab is opened before ShowEquip(PropsClassify) is ever
    /// called.
    /// </summary>
    PropsClassify curKind = PropsClassify.Medical;

    void Awake()
    {
        equipUIScript = this;
        equipObj.SetActive(false);
    }

    public void ShowEquip(bool bShow)
    {
        equipObj.SetActive(bShow);
        if (bShow)
        {
            ShowProp();
        }
    }

    /// <summary>
    /// The kind is set before showing, because ShowProp reads it through CurProp.
    /// </summary>
    public void ShowEquip(PropsClassify pc)
    {
        curKind = pc;
        ShowEquip(true);
    }

    /// <summary>
    /// Medical and decoy are single props; any kind not matched falls through to the selected
    /// armor.
    /// </summary>
    PropR CurProp()
    {
        switch (curKind)
        {
            case PropsClassify.Medical:
                return GameR.propManager.getMedical();
            case PropsClassify.Decoy:
                return GameR.propManager.getDecoy();
            case PropsClassify.Grenade:
                return GameR.propManager.getCurSelectedGrenades();
            case PropsClassify.Gloves:
                return GameR.propManager.getCurSelectedGloves();
            default:
                return GameR.propManager.getCurSelectedArmor();
        }
    }

    void ShowProp()
    {
        PropR prop = CurProp();
        propSprite.spriteName = prop.spriteName;
        countLabel.text = "X" + prop.getCount();
        // A unit price of 30 shows as 150.
        priceLabel.text = string.Empty + prop.getPrice() * 5;
    }

    public void EuipeBtnResponse()
    {
        if (!BtnClick.btnname.Equals("Buy"))
            return;
        PropR prop = CurProp();
        int buyCount = Shop.Buy(5, prop.getPrice());
        // A result of 0 means nothing was bought, so the count, sound and display are left as they
        // were.
        if (buyCount != 0)
        {
            prop.setCount(prop.getCount() + buyCount, false);
            GameR.gameSoundRes.PlayBuyBullet();
            ShowProp();
        }
    }
}
