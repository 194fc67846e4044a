/*
 * Routes UI button clicks. It records the clicked button's name in a static, then passes the click
 * to the screen script that matches the current game state, and finally plays a click sound chosen
 * by the loaded scene. Each screen script is reached through its static instance field. btnname is
 * set before the switch, so it already holds the current name when any handler runs.
 */
using UnityEngine;

public class BtnClick : MonoBehaviour {

    /// <summary>
    /// Name of the last clicked button. It is shared by all BtnClick instances and keeps its value
    /// until the next click.
    /// </summary>
    public static string btnname = string.Empty;
    // Use this for initialization
	void Start () {
	}
	
	public void OnClick()
	{
        Debug.Log("dev--BtnClick--OnClick:" + name + "当前页面：" + GameR.gameState);
        // UIButton.current names the button that fired the event, which can differ from the object
        // this script sits on; without it, this object's own name is used.
        if (UIButton.current != null)
        {
            btnname = UIButton.current.gameObject.name;
        }
        else
        {
            btnname = name;
        }
        // States not listed here get no routing but still play the click sound below.
        switch (GameR.gameState)
        {
            case GameState.GAMEPLAY:
                PlayUI.playUIScript.PlayBtnResponse();
                break;
            // Menu-like screens first let the shared CommonUI handle the click when it exists,
            // then pass it to their own script; WEAPON, EQUIP, SHOP2 and Attribute also call
            // AESWComm, which is not checked for null.
            case GameState.MAP:
                if (CommonUI.commonUIScript)
                    CommonUI.commonUIScript.CommonBtnResponse();
                MapUI.mapScript.MapBtnResponse();
                break;
            case GameState.WEAPON:
                if (CommonUI.commonUIScript)
                    CommonUI.commonUIScript.CommonBtnResponse();
                AESWComm.aeswComm.AESWCommBtnResponse();

                WeaponUI.weaponUIScript.WeaponBtnResponse();
                break;
            case GameState.EQUIP:
                if (CommonUI.commonUIScript)
                    CommonUI.commonUIScript.CommonBtnResponse();
                AESWComm.aeswComm.AESWCommBtnResponse();
                EquipUI.equipUIScript.EuipeBtnResponse();
                break;
            case GameState.SHOP2:
                if (CommonUI.commonUIScript)
                    CommonUI.commonUIScript.CommonBtnResponse();
                AESWComm.aeswComm.AESWCommBtnResponse();
                ShopUI.shopUIScript.ShopBtnResponse();
                break;
            case GameState.Attribute:
                if (CommonUI.commonUIScript)
                    CommonUI.commonUIScript.CommonBtnResponse();
                AESWComm.aeswComm.AESWCommBtnResponse();
                AttributeUI.attributeUIScript.AttributeBtnResponse();
                break;
            // The game-over handler runs first; MenuBtn then also shows an inner advertisement
            // with the argument 10.
            case GameState.QGAMEOVER:
                OverUI.overUIScript.ResponseQOverBtn();
                 if (btnname.Equals("MenuBtn"))
                {
                    MyAdvertisementManager.OnShowInnerAds(10);
                }                
                break;
            case GameState.RECOMMANDEQUIPED:
                if (CommonUI.commonUIScript)
                    CommonUI.commonUIScript.CommonBtnResponse();
                RecommandEquiped.recommandEquipedScript.RecommandEquipedResponse();
                break;
            case GameState.SETTING:
                SettingUI.settingUIScript.SettingBtnResponse();
                break;
            case GameState.LEVEL:
                LevelUI.levelUIScript.LevelBtnResponse();
                break;
            case GameState.MODE:
                if (CommonUI.commonUIScript)
                    CommonUI.commonUIScript.CommonBtnResponse();
                ModeUI.modeUIScript.ModeBtnResponse();
                break;
            case GameState.QAICOUNTSETTING:
                GCountAndAiUI.gCountAndAiUI.ResponseShowQAiCountSettingBtn();
                break;
            case GameState.PAUSE:
                PauseUI.pauseUIScript.PauseBtnResponse();
                break;
            case GameState.UPGRADEDEFENSE:
                UpgradeUI.upgradeUIScript.QUpgradeDefenseBtnResponse();
                break;
            case GameState.SHOPCOINS://进入金币商城
                ShopCoinsUI.shopCoinsUIScript.ShopCoinsBtnResponse();
                break;
            case GameState.LEVELSELECT:
                LevelInfoUI.levelInfoUIScript.LevelSelectedBtnResponse();
                break;
            case GameState.UPGRADETJ:
                UpgradeTjUI.upgradeTjUIScript.UpgradeDefenseTjBtnResponse();
                break;
            case GameState.WPTJ:
                TJWpUI.tJWpUIScript.TJWpBtnResponse();
                break;
            case GameState.GIFT:
                GiftUI.giftUIScript.GiftBtnResponse();
                break;
            case GameState.KEFU:
                KeFu.keFuScript.KeFuBtnResponse();
                break;
            case GameState.EXCHANGE:
                Exchange.exchangeScript.ExchangeBtnResponse();
                break;
            case GameState.NEWPGIFT:
                NewPGiftUI.newpGiftUIScript.NewPGiftBtnResponse();
                break;
            case GameState.RATE:
                PlayRateFps1.playRateScript.PlayRateBtnResponse();
                break;
        }
		
        // Scene index 0 uses the menu sound set, and any other scene uses the gameplay sound set.
        if (Application.loadedLevel == 0) {
            GameSoundResR.gameSoundRes.ButtonClick();  
        } else {
            GameSoundResPlayR.gameSoundResPlayR.ButtonClick();
        }
		  

	}
	
	public void OnRelase()
	{
		
	}
}
