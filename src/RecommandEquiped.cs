/*
 * Shows a loadout summary: a recommended gun with its coin price, the equipped main and sub guns,
 * and the counts of five prop slots. Opening it sets the RECOMMANDEQUIPED game state and fills
 * both sections. Buttons either hide this panel and hand off to AESWComm's weapon or equipment
 * tabs, or buy the recommended gun and refresh in place. Gun images are sized with ratios measured
 * once in Awake, and rWpIndex carries the current recommendation from ShowRecommandGun to the
 * UnlockGold branch.
 */
using UnityEngine;

public class RecommandEquiped : MonoBehaviour {

    public static RecommandEquiped recommandEquipedScript;
    public GameObject recommandEquipedObj;
    public UISprite recommandGun;
    public UILabel recommandGunName;
    public UILabel recommandGunPrice;
    public UISprite mainGun;
    public UISprite subGun;
    public Transform[] props;

    /// <summary>
    /// -1 means no recommendation. ShowRecommandGun overwrites it on every call.
    /// </summary>
    int rWpIndex = -1;
    /// <summary>
    /// These ratios map atlas pixels to widget size. For example, if mainGun is 200x80 and the
    /// reference sprite is 400x160, both ratios are 0.5, so a 300x120 gun sprite is drawn at
    /// 150x60.
    /// </summary>
    float wpScaleX, wpScaleY;

	void Awake () {
        recommandEquipedScript = this;
        recommandEquipedObj.SetActive(false);
        // The ratios must be measured here, before ShowEquiped first resizes mainGun. Measured
        // later, they would use a size that ShowEquiped had already changed.
        wpScaleX = mainGun.localSize.x / mainGun.atlas.GetSprite("ak47_gold").width;
        wpScaleY = mainGun.localSize.y / mainGun.atlas.GetSprite("ak47_gold").height;
	}	

	void Update () {
	
	}

    public void ShowRecommandEquiped(bool bShow)
    {
        if (bShow)
        {
            GameR.SetGameState(GameState.RECOMMANDEQUIPED);
            recommandEquipedObj.SetActive(true);
            // The recommendation is filled first because ShowEquiped ends by resizing recommandGun
            // from the sprite name set here.
            ShowRecommandGun();
            ShowEquiped();
        }
        else
        {
            recommandEquipedObj.SetActive(false);            
        }
    }

    public void RecommandEquipedResponse()
    {
        string btnname = BtnClick.btnname;
        if (btnname.Equals("BackBottom"))
        {
            recommandEquipedObj.SetActive(false);
            AESWComm.aeswComm.ShowAESWComm(true);
        }
        else if (btnname.StartsWith("Add"))
        {
            // The slot number comes from the button's parent name; for example, "Item3" gives 3,
            // which opens the grenade category. int.Parse throws if the rest of the name is not an
            // integer, and numbers outside 1–5 do nothing. The order Medical, Decoy, Grenade,
            // Gloves, Armor matches props[0]–props[4] in ShowEquiped.
            string itemName = UIButton.current.transform.parent.name;
            int itemIndex = int.Parse(itemName.Replace("Item", string.Empty));
            switch (itemIndex)
            {
                case 1:
                    recommandEquipedObj.SetActive(false);
                    AESWComm.aeswComm.ShowEquip(PropsClassify.Medical);
                    break;
                case 2:
                    recommandEquipedObj.SetActive(false);
                    AESWComm.aeswComm.ShowEquip(PropsClassify.Decoy);
                    break;
                case 3:
                    recommandEquipedObj.SetActive(false);
                    AESWComm.aeswComm.ShowEquip(PropsClassify.Grenade);
                    break;
                case 4:
                    recommandEquipedObj.SetActive(false);
                    AESWComm.aeswComm.ShowEquip(PropsClassify.Gloves);
                    break;
                case 5:
                    recommandEquipedObj.SetActive(false);
                    AESWComm.aeswComm.ShowEquip(PropsClassify.Armor);
                    break;
            }
        }
        else if (btnname.Equals("Replace1"))
        {
            recommandEquipedObj.SetActive(false);
            AESWComm.aeswComm.ShowWeapon(QWPType.MAINGUN);
        }
        else if (btnname.Equals("Replace2"))
        {
            recommandEquipedObj.SetActive(false);
            AESWComm.aeswComm.ShowWeapon(QWPType.SUBGUN);
        }
        else if (btnname.Equals("UnlockGold"))
        {
            // Uses the index from the last ShowRecommandGun call. The coin purchase runs only when
            // the gun has no pay item name. A Shop.Buy result above 0 counts as success; the gun
            // is then activated and equipped, and both sections are redrawn because the loadout
            // and recommendation may have changed.
            WeaponR wp = GameR.weaponManager.GetWeapon(rWpIndex);
            string itemName = GameR.weaponManager.getPayItemName((GUNS)rWpIndex);
            if (itemName == null)
            {
                int ret = Shop.Buy(1, wp.price);
                if (ret > 0)
                {
                    wp.setActive(true);
                    GameR.weaponManager.EquipeGun(rWpIndex);
                    ShowRecommandGun();
                    ShowEquiped();
                }
            }
        }
    }

    /// <summary>
    /// Redraws both sections without touching visibility or the game state.
    /// </summary>
    public void RERet()
    {
        ShowRecommandGun();
        ShowEquiped();
    }

    public void ShowRecommandGun()
    {
        rWpIndex = WeaponRecommend.getRecommendWeaponIndex();
        if (rWpIndex != -1)
        {
            WeaponR wp = GameR.weaponManager.GetWeapon(rWpIndex);
            recommandGun.transform.parent.gameObject.SetActive(true);
            recommandGun.spriteName = wp.spriteName;
            recommandGunName.text = ChangeWeaponName(wp.name);
            Transform coinTrans = recommandGunPrice.transform.FindChild("coin");
            string itemName = GameR.weaponManager.getPayItemName((GUNS)rWpIndex);
            // A gun with a pay item name has its coin icon hidden, and the price label is not
            // written in this branch.
            if (itemName != null)
            {
                coinTrans.gameObject.SetActive(false);
            }
            else
            {
                recommandGunPrice.text = string.Empty + wp.price;
                coinTrans.gameObject.SetActive(true);
            }
        }
        else
        {
            // A later call that finds a recommendation shows the block again.
            recommandGun.transform.parent.gameObject.SetActive(false);
        }
    }

    public void ShowEquiped()
    {
        // Both sprite names are set here but the widgets are resized only at the end of the
        // method, once every sprite name is known.
        mainGun.spriteName = GameR.weaponManager.GetWeapon(PlayerRManager.player.curSelectedMainGun).spriteName;
        subGun.spriteName = GameR.weaponManager.GetWeapon(PlayerRManager.player.curSelectedSubGun).spriteName;

        Transform noTrans;
        UILabel numLabel;
        UISprite propTexture;
        PropR propR;

        // Each of the five slots below follows the same pattern. A count of 0 or less shows the
        // "no" child and hides "Num" and "prop"; otherwise the count and prop sprite are shown.
        // Each props entry needs children named no, Num and prop.
        noTrans = props[0].FindChild("no");         
        numLabel = props[0].FindChild("Num").GetComponent<UILabel>();
        propTexture = props[0].FindChild("prop").GetComponent<UISprite>();
        propR = GameR.propManager.getMedical();
        if (propR.count > 0)
        {
            noTrans.gameObject.SetActive(false);
            numLabel.gameObject.SetActive(true);
            numLabel.text = string.Empty + propR.count;
            propTexture.gameObject.SetActive(true);
            propTexture.spriteName = propR.spriteName;
        }
        else
        {
            noTrans.gameObject.SetActive(true);
            numLabel.gameObject.SetActive(false);
            propTexture.gameObject.SetActive(false);
        }

        noTrans = props[1].FindChild("no");
        numLabel = props[1].FindChild("Num").GetComponent<UILabel>();
        propTexture = props[1].FindChild("prop").GetComponent<UISprite>();
        propR = GameR.propManager.getDecoy();
        if (propR.count > 0)
        {
            noTrans.gameObject.SetActive(false);
            numLabel.gameObject.SetActive(true);
            numLabel.text = string.Empty + propR.count;
            propTexture.gameObject.SetActive(true);
            propTexture.spriteName = propR.spriteName;
        }
        else
        {
            noTrans.gameObject.SetActive(true);
            numLabel.gameObject.SetActive(false);
            propTexture.gameObject.SetActive(false);
        }

        noTrans = props[2].FindChild("no");
        numLabel = props[2].FindChild("Num").GetComponent<UILabel>();
        propTexture = props[2].FindChild("prop").GetComponent<UISprite>();
        propR = GameR.propManager.getCurSelectedGrenades();
        if (propR.count > 0)
        {
            noTrans.gameObject.SetActive(false);
            numLabel.gameObject.SetActive(true);
            numLabel.text = string.Empty + propR.count;
            propTexture.gameObject.SetActive(true);
            propTexture.spriteName = propR.spriteName;
        }
        else
        {
            noTrans.gameObject.SetActive(true);
            numLabel.gameObject.SetActive(false);
            propTexture.gameObject.SetActive(false);
        }

        noTrans = props[3].FindChild("no");
        numLabel = props[3].FindChild("Num").GetComponent<UILabel>();
        propTexture = props[3].FindChild("prop").GetComponent<UISprite>();
        propR = GameR.propManager.getCurSelectedGloves();
        if (propR.count > 0)
        {
            noTrans.gameObject.SetActive(false);
            numLabel.gameObject.SetActive(true);
            numLabel.text = string.Empty + propR.count;
            propTexture.gameObject.SetActive(true);
            propTexture.spriteName = propR.spriteName;
        }
        else
        {
            noTrans.gameObject.SetActive(true);
            numLabel.gameObject.SetActive(false);
            propTexture.gameObject.SetActive(false);
        }

        noTrans = props[4].FindChild("no");
        numLabel = props[4].FindChild("Num").GetComponent<UILabel>();
        propTexture = props[4].FindChild("prop").GetComponent<UISprite>();
        propR = GameR.propManager.getCurSelectedArmor();
        if (propR.count > 0)
        {
            noTrans.gameObject.SetActive(false);
            numLabel.gameObject.SetActive(true);
            numLabel.text = string.Empty + propR.count;
            propTexture.gameObject.SetActive(true);
            propTexture.spriteName = propR.spriteName;
        }
        else
        {
            noTrans.gameObject.SetActive(true);
            numLabel.gameObject.SetActive(false);
            propTexture.gameObject.SetActive(false);
        }

        // Sizes come from the atlas size of the newly set sprite times the Awake ratios. The cast
        // truncates, so 0.5 × 301 = 150.5 gives 150.
        mainGun.width = (int)(wpScaleX * mainGun.atlas.GetSprite(mainGun.spriteName).width);
        mainGun.height = (int)(wpScaleY * mainGun.atlas.GetSprite(mainGun.spriteName).height);
        subGun.width = (int)(wpScaleX * subGun.atlas.GetSprite(subGun.spriteName).width);
        subGun.height = (int)(wpScaleY * subGun.atlas.GetSprite(subGun.spriteName).height);
        Debug.Log(recommandGun.spriteName + rWpIndex);
        recommandGun.width = (int)(wpScaleX * recommandGun.atlas.GetSprite(recommandGun.spriteName).width);
        recommandGun.height = (int)(wpScaleY * recommandGun.atlas.GetSprite(recommandGun.spriteName).height);

    }

    /// <summary>
    /// Swaps the listed weapon names for display names; any other name is returned unchanged.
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
