// The menu scene's jobs, each from the start.
using UnityEngine;
using Xunit;

/// <summary>
/// Each fact gets a new instance, so the base constructor starts the game afresh from an empty
/// prefs file, and Dispose fails the fact if any script reported an error.
/// </summary>
public class MenuTests : GameTest
{
	[Fact]
	public void FirstStartLoadsThenShowsTheMenuAndALaterReturnGoesToLevels()
	{
		// Straight after the start the game is still on its loading screen; the 2.5 s wait that
		// follows lets that time pass, and the other tests open with the same wait.
		Assert.Equal(GameState.LOADING, GameR.gameState);
		Assert.True(Shown("Loading/Exit/Loading") && !Shown("MainMenu"));
		Wait(2.5f);
		Assert.Equal(GameState.MENU, GameR.gameState);
		Assert.False(Shown("Loading"));
		Assert.Equal("+5000\n免费金币", Text("MainMenu/Menu/WatchVideo/Label"));
		// LoadLevel only records the index and the load runs at the end of a frame, so the steps
		// let the menu scene be rebuilt; on this second entry it opens on the level screen, not
		// the loading screen.
		Application.LoadLevel(0);
		Host.Step();
		Host.Step();
		Assert.Equal(GameState.LEVEL, GameR.gameState);
		Assert.True(Shown("Panels/Level") && !Shown("MainMenu"));
	}

	[Fact]
	public void SoundToggleFlipsAndIsReadBackOnTheNextStart()
	{
		Wait(2.5f);
		Touch("Menu/bottom/SettingBtn");
		Touch("Setting/LevelBtn(Clone)");
		// A new start sets bSound to true, so one touch turns it off.
		Assert.False(GameR.bSound);
		Assert.Equal("声音：关", Text("Setting/LevelBtn(Clone)/Label"));
		// The test calls no PlayerPrefs.Save, and a new start sets bSound to true again, so the
		// sound stays off only if the toggle saved itself.
		NewStart();
		Assert.False(GameR.bSound);
		Assert.Equal("声音：关", Text("Setting/LevelBtn(Clone)/Label"));
		Wait(2.5f);
		Touch("Menu/bottom/SettingBtn");
		Touch("Setting/LevelBtn(Clone)");
		Assert.True(GameR.bSound);
	}

	[Fact]
	public void MainMenuButtonsOpenTheirScreensAndEscapeComesBack()
	{
		Wait(2.5f);
		Touch("Menu/PlayBtn");
		Assert.Equal(GameState.LEVEL, GameR.gameState);
		Escape();
		Assert.Equal(GameState.MENU, GameR.gameState);
		Assert.True(Shown("MainMenu") && !Shown("Panels/Level"));
		Touch("Menu/bottom/SettingBtn");
		Assert.Equal(GameState.SETTING, GameR.gameState);
		Touch("Setting/OK");
		// OK leads to the level screen rather than back to the menu the setting was opened from.
		Assert.Equal(GameState.LEVEL, GameR.gameState);
		Assert.True(Shown("Panels/Level"));
		Touch("Store/Store/lt BUTTON/ShopBtn");
		Assert.Equal(GameState.WEAPON, GameR.gameState);
		Assert.True(Shown("Hub") && !Shown("Panels/Level") && !Shown("Panels/Store"));
		Escape();
		Assert.False(Shown("Hub"));
		Touch("Menu/bottom/MoreBtn");
		Assert.Equal(GameState.EXIT, GameR.gameState);
		// Escape on the exit screen does not leave it: the state stays EXIT.
		Escape();
		Assert.Equal(GameState.EXIT, GameR.gameState);
	}

	[Fact]
	public void ExitRateShareAndGameCallTheBridgeAndOnlyAFinishedVideoPays()
	{
		Wait(2.5f);
		Touch("Menu/bottom/RateBtn");
		Touch("Menu/bottom/ShareBtn");
		Touch("Menu/bottomleft/Game1");
		Escape();
		Touch("Menu/bottom/MoreBtn");
		Touch("Exit/ExitBtn");
		// The bridge calls are recorded in order; only the first five are pinned, while the count
		// shows two more were made.
		Assert.Equal(new[] { "org.roid.sharp.ILBridge.rateGame()", "org.roid.sharp.ILBridge.ShareOther()",
			"org.roid.sharp.ILBridge.OpenDownload(com.counter.terror.sniper.shoot.ctss)", "com.unity3d.player.UnityPlayer.currentActivity",
			"org.roid.sharp.ILBridge.exit(com.unity3d.player.UnityPlayer.currentActivity)" }, AndroidJavaClass.calls.GetRange(0, 5));
		Assert.Equal(7, AndroidJavaClass.calls.Count);
		// A new player starts with 5000 coins, so an unfinished video pays nothing; once
		// FinishVideos sets the result to Finished, the same touch adds 5000, giving 10000.
		Touch("Menu/WatchVideo");
		Assert.Equal(5000, Player.coins);
		FinishVideos();
		Touch("Menu/WatchVideo");
		Assert.Equal(10000, Player.coins);
	}

	[Fact]
	public void ClicksReachTheCurrentScreenWithASoundOnlyWhenSoundIsOn()
	{
		Wait(2.5f);
		// The click sounds play on UI Root's audio sources, so Playing on that object tells
		// whether a click made a sound.
		GameObject sounds = Find("UI Root");
		Touch("Menu/PlayBtn");
		Assert.True(Playing(sounds));
		Escape();
		Touch("Menu/bottom/SettingBtn");
		Touch("Setting/LevelBtn(Clone)");
		Touch("Setting/OK");
		// The wait lets the earlier click sounds end, so Playing afterwards reflects only the
		// touch on mission02, made with sound off.
		Wait(1.1f);
		Touch("Level/wplist/mission02");
		Assert.Equal(GameState.LEVELSELECT, GameR.gameState);
		Assert.Equal(2, GameR.mapManager.curMapIndex);
		Assert.False(Playing(sounds));
	}

	[Fact]
	public void HubTabsSwitchPanelStateAndHighlightAndItsButtonsOpenTheirScreens()
	{
		ToHub();
		// The three arrays run in parallel: tab i leads to state i and panel i. The weapon tab
		// comes last so the hub ends on WEAPON, the state the later closes return to.
		string[] tabs = { "1Equip", "2Shop", "3Nature", "0Weapon" };
		GameState[] states = { GameState.EQUIP, GameState.SHOP2, GameState.Attribute, GameState.WEAPON };
		string[] panels = { "AESW/Equip", "AESW/ShopTab", "AESW/Attribute", "WeaponPanel" };
		for (int i = 0; i < 4; i++)
		{
			Touch("AESW/" + tabs[i]);
			Assert.Equal(states[i], GameR.gameState);
			for (int j = 0; j < 4; j++)
				Assert.Equal(i == j, Shown(panels[j]));
			// The shop tab, index 1, is the only one that shows the bundle buttons.
			Assert.Equal(i == 1, Shown("ShopTab/buy1"));
			Assert.True(Shown("AESW/" + tabs[i] + "/Pitch"));
			// The highlight effect is moved under the touched tab, so its parent follows the loop.
			Assert.Same(Find("AESW/" + tabs[i]).transform, Find("TabEf").transform.parent);
		}
		Touch("AESW/Set");
		Assert.Equal(GameState.SETTING, GameR.gameState);
		Touch("Setting/OK");
		Touch("AESW/KeFu");
		Assert.Equal(GameState.KEFU, GameR.gameState);
		Touch("KeFuPanel/Close");
		Touch("AESW/Exchange");
		Assert.Equal(GameState.EXCHANGE, GameR.gameState);
		Touch("ExchangePanel/Close");
		Assert.Equal(GameState.WEAPON, GameR.gameState);
		Touch("AESW/BackButton");
		Assert.Equal(GameState.MODE, GameR.gameState);
		Assert.True(Shown("Hub/Mode") && !Shown("Hub/AESW") && !Shown("WeaponPanel"));
	}

	[Fact]
	public void ShopBundlesCostTheirPriceAndAddTheirItemsAndAShortBuyChangesNothing()
	{
		ToHub();
		Touch("AESW/2Shop");
		Touch("ShopTab/buy4");
		PropManager props = GameR.propManager;
		// Bundle 4 costs exactly the 5000 coins a new player has, so nothing is left.
		Assert.Equal(0, Player.coins);
		Assert.Equal(new[] { 8, 2, 2, 4, 8 }, new[] { props.getGrenade(0).count, props.getGlove(0).count, props.getArmor(0).count, props.getDecoy().count, props.getMedical().count });
		// 19999 is one coin short of bundle 1's 20000, so nothing is bought, the no-coins message
		// shows and the coin shop opens.
		Player.setCoins(19999);
		Touch("ShopTab/buy1");
		Assert.Equal(19999, Player.coins);
		Assert.Equal(0, props.getGrenade(2).count);
		Assert.Equal(GameStringR.noCoins, Text("Panels/Message"));
		Assert.Equal(GameState.SHOPCOINS, GameR.gameState);
		Player.setCoins(20000);
		Touch("Shop/Close");
		// Closing the coin shop opens the new-player gift, which must be closed too before the
		// shop tab can be reached.
		Touch("NewPGift/Close");
		Touch("ShopTab/buy1");
		Assert.Equal(new[] { 0, 10, 5, 5 }, new[] { Player.coins, props.getCurSelectedGrenades().count, props.getCurSelectedGloves().count, props.getCurSelectedArmor().count });
		Assert.Same(props.getGrenade(2), props.getCurSelectedGrenades());
	}

	[Fact]
	public void CoinShopCloseRestoresTheInterruptedScreenAndOpensTheGift()
	{
		ToHub();
		Touch("AESW/1Equip");
		Player.setCoins(0);
		Touch("Equip/Buy");
		Assert.Equal(GameState.SHOPCOINS, GameR.gameState);
		Touch("Shop/Close");
		Assert.Equal(GameState.NEWPGIFT, GameR.gameState);
		Assert.False(Shown("Panels/Shop"));
		Touch("NewPGift/Close");
		Assert.Equal(GameState.EQUIP, GameR.gameState);
		Assert.False(Shown("Panels/NewPGift"));
		// The second time, Escape in the coin shop goes to the menu instead of back to the equip
		// screen.
		Touch("Equip/Buy");
		Escape();
		Assert.Equal(GameState.MENU, GameR.gameState);
		Assert.False(Shown("Panels/Shop"));
	}

	[Fact]
	public void AttributeTabShowsRecordsLevelsAndProgressAndOpensTheUpgrade()
	{
		// Save writes these to the prefs file that NewStart reads back; without it the reload
		// would clear them.
		PlayerPrefs.SetInt("CWin1", 2);
		PlayerPrefs.SetInt("CKills1", 7);
		PlayerPrefs.SetFloat("LevelUpgrade", 0.3f);
		PlayerPrefs.SetInt("EKills", 9);
		PlayerPrefs.Save();
		NewStart();
		ToHub();
		Touch("AESW/3Nature");
		Assert.Equal("胜利:2 失败:0 击毙:7 爆头:0", Text("Attribute/CMode"));
		Assert.Equal("最佳击毙:9", Text("Attribute/EMode"));
		Assert.Equal("关卡:1", Text("Attribute/ZMode"));
		Assert.Equal("1", Text("Attribute/Level"));
		Assert.Equal(0.3f, Find("Attribute/Defense").GetComponent<UISlider>().value);
		Touch("Attribute/Upgrade");
		Assert.Equal(GameState.UPGRADEDEFENSE, GameR.gameState);
		Assert.Equal("480", Text("Upgrade/NeedCoins"));
	}

	[Fact]
	public void HoldingUpgradeSpendsAStepAtATimeUntilTheLevelRisesAndOkSavesTheProgress()
	{
		ToHub();
		Touch("AESW/3Nature");
		Touch("Attribute/Upgrade");
		// Half a second of holding spends 400 coins, ten steps of 40, taking 5000 down to 4600 and
		// the bar to 0.6.
		Hold("Upgrade/UpgradeBtn", 0.5f);
		Assert.Equal(5000 - 10 * 40, Player.coins);
		Assert.Equal(0.6f, Find("Upgrade/Slider").GetComponent<UISlider>().value, 3);
		// Holding 0.35 s more fills the bar, so the level rises to 2 and the next level is priced
		// at 1020.
		Hold("Upgrade/UpgradeBtn", 0.35f);
		Assert.Equal(2, Player.level);
		Assert.Equal("升级成功，当前等级2", Text("Panels/Message"));
		Assert.True(Playing(Find("UI Root")));
		Assert.Equal("升到3级还需1020金币", Text("Upgrade/ND"));
		// A single step after the level rise leaves the bar at 0.06, which shows the progress
		// starts again from zero, and OK stores that value.
		Hold("Upgrade/UpgradeBtn", 0.05f);
		Touch("Upgrade/OK");
		Assert.Equal(GameState.Attribute, GameR.gameState);
		Assert.Equal(0.06f, PlayerPrefs.GetFloat("LevelUpgrade"), 3);
		// 60 coins do not pay for a step at level 2, so nothing is spent and the no-coins message
		// shows.
		Player.setCoins(60);
		Touch("Attribute/Upgrade");
		Hold("Upgrade/UpgradeBtn", 0.2f);
		Assert.Equal(60, Player.coins);
		Assert.Equal(GameStringR.noCoins, Text("Panels/Message"));
	}

	[Fact]
	public void SettingsSwitchSoundAndOkSavesTheSensitivityAndRestoresTheScreen()
	{
		ToHub();
		Touch("AESW/Set");
		Touch("Setting/MOn");
		Assert.False(GameR.bSound);
		Assert.True(Shown("Setting/MOff") && !Shown("Setting/MOn"));
		Touch("Setting/MOff");
		Assert.True(GameR.bSound);
		// The slider is set directly, without a touch; a value of 0.5 is saved as a sensitivity of
		// 0.6.
		Find("Setting/Sensitivity").GetComponent<UISlider>().value = 0.5f;
		Touch("Setting/OK");
		Assert.Equal(0.6f, PlayerPrefs.GetFloat("SensitivityValue"), 3);
		Assert.Equal(GameState.WEAPON, GameR.gameState);
		Assert.False(Shown("Panels/Setting"));
	}

	[Fact]
	public void RecommendedScreenBuysTheOfferAndLeadsToTheTabsAndTheMatch()
	{
		ToHub();
		Touch("AESW/BackButton");
		Touch("Mode/ZombieMode");
		Assert.Equal(GameState.RECOMMANDEQUIPED, GameR.gameState);
		Assert.Equal("P90冲锋枪", Text("Recommand/Gun/Name"));
		Assert.Equal("3000", Text("Recommand/Gun/Price"));
		Assert.Equal("tmp", Find("Recommand/SubGun").GetComponent<UISprite>().spriteName);
		Assert.Equal(new[] { true, true, true, false, false }, new[] { Shown("Item1/Num"), Shown("Item2/Num"), Shown("Item3/Num"), Shown("Item4/Num"), Shown("Item5/Num") });
		Assert.True(Shown("Item4/no"));
		Assert.Equal(80, Find("Recommand/SubGun").GetComponent<UISprite>().width);
		// The P90 costs 3000, so 5000 becomes 2000, the P90 becomes the main gun and the offer
		// moves on to the carbine.
		Touch("Recommand/Gun/UnlockGold");
		Assert.Equal(2000, Player.coins);
		Assert.Equal((int)GUNS.P90, GameR.weaponManager.getCurSelectedMainGun());
		Assert.Equal("卡宾枪", Text("Recommand/Gun/Name"));
		Touch("Item3/Add");
		Assert.Equal(GameState.EQUIP, GameR.gameState);
		Assert.Equal("grenade0", Find("Equip/Prop").GetComponent<UISprite>().spriteName);
		Touch("AESW/BackButton");
		// Each offer screen is reached again through the back button and a mode, since its buttons
		// lead away to the tabs.
		Touch("Mode/EliteMode");
		Touch("Recommand/Replace2");
		Assert.Equal(GameState.WEAPON, GameR.gameState);
		Assert.True(Shown("WeaponW5") && !Shown("WeaponW1"));
		Touch("AESW/BackButton");
		Touch("Mode/EliteMode");
		Touch("Recommand/Play");
		// The extra step lets the pending scene load happen before the loaded level is checked.
		Host.Step();
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(GameMode.EliteMode, GameR.modeManager.curMode);
	}

	[Fact]
	public void AWeaponSoldForMoneyIsOfferedWithoutACoinAndNotSoldForCoins()
	{
		// Every gun below Bomb is made active except the Barrett, which becomes the only gun left
		// to offer.
		for (int i = 0; i < (int)GUNS.Bomb; i++)
			if (i != (int)GUNS.Barrett)
				GameR.weaponManager.GetWeapon(i).setActive(true);
		ToHub();
		Touch("AESW/BackButton");
		Touch("Mode/ZombieMode");
		Assert.Equal("巴雷特", Text("Recommand/Gun/Name"));
		Assert.False(Shown("Recommand/Gun/Price/coin"));
		// Neither the offer's unlock button nor the weapon tab buys the Barrett with coins: the
		// coins stay at 5000 and it stays locked.
		Touch("Recommand/Gun/UnlockGold");
		Touch("Recommand/BackBottom");
		Touch("WeaponW7");
		Assert.Equal(5000, Player.coins);
		Assert.False(GameR.weaponManager.GetWeapon((int)GUNS.Barrett).bActive);
		// Once the Barrett is active no gun is left to offer, so the gun part of the offer is
		// hidden.
		GameR.weaponManager.GetWeapon((int)GUNS.Barrett).setActive(true);
		Touch("AESW/BackButton");
		Touch("Mode/ZombieMode");
		Assert.False(Shown("Recommand/Gun"));
	}

	[Fact]
	public void WeaponTabBuysALockedWeaponOnceThenEquipsItInItsSlot()
	{
		ToHub();
		// WeaponW2 is the P90 at 3000, so the first touch buys and equips it, leaving 2000.
		Touch("WeaponW2");
		Assert.Equal(2000, Player.coins);
		Assert.True(Shown("WeaponW2/Equip") && !Shown("WeaponW1/Equip") && Shown("WeaponW5/Equip"));
		// Touching the owned P90 again equips it without charging a second time.
		Touch("WeaponW1");
		Touch("WeaponW2");
		Assert.Equal(2000, Player.coins);
		// The Mac10 costs the remaining 2000 and becomes both the sub gun and the current gun.
		Touch("WeaponW6");
		Assert.Equal(new[] { (int)GUNS.P90, (int)GUNS.Mac10, (int)GUNS.Mac10 }, new[] { GameR.weaponManager.getCurSelectedMainGun(), GameR.weaponManager.getCurSelectedSubGun(), GameR.weaponManager.getCurSelectedGun() });
		Assert.Equal(0, Player.coins);
		// With no coins left the AWP stays locked and the coin shop opens.
		Touch("WeaponW4");
		Assert.False(GameR.weaponManager.GetWeapon((int)GUNS.AWP).bActive);
		Assert.Equal(GameState.SHOPCOINS, GameR.gameState);
	}

	[Fact]
	public void EquipTabBuysFiveOfTheShownKind()
	{
		ToHub();
		Touch("AESW/1Equip");
		// A new player has 3 medical kits and a buy adds 5 for 1000 coins: 3 + 5 = 8 and 5000 -
		// 1000 = 4000.
		Assert.Equal("X3", Text("Equip/Count"));
		Assert.Equal("1000", Text("Equip/Price"));
		Touch("Equip/Buy");
		Assert.Equal(8, GameR.propManager.getMedical().getCount());
		Assert.Equal(4000, Player.coins);
		Assert.Equal("X8", Text("Equip/Count"));
	}

	[Fact]
	public void LevelSelectionPlaysTheChosenMapAtItsHighestUnlockedLevel()
	{
		// The level is raised before the start, and the round opens at level 3 with three hostages
		// to rescue.
		GameR.modeManager.setHostageRescueModeLevel(2, 3);
		PlayLevel("03RescueHostageBtn", 3);
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(GameMode.HostageRescue, GameR.modeManager.curMode);
		Assert.Equal(3, HostageRescueModeManager.curSelectLevel);
		Assert.Equal(3, HostageRescueModeManager.needRescueHostageCount);
		Assert.Equal("关卡3", Text("righttop/Level/Value"));
	}

	[Fact]
	public void WhatWasBoughtAndChosenIsReadBackAfterANewStart()
	{
		ToHub();
		Touch("WeaponW2");
		Touch("AESW/1Equip");
		Touch("Equip/Buy");
		// Save writes the purchases to the prefs file: the P90 for 3000 and medical kits for 1000
		// leave 1000 coins to read back.
		PlayerPrefs.Save();
		NewStart();
		Assert.Equal(1000, Player.coins);
		Assert.True(GameR.weaponManager.GetWeapon((int)GUNS.P90).bActive);
		Assert.Equal((int)GUNS.P90, GameR.weaponManager.getCurSelectedMainGun());
		Assert.Equal(8, GameR.propManager.getMedical().count);
		ToHub();
		Touch("AESW/BackButton");
		Touch("Mode/ZombieMode");
		// The P90 is read back as owned, so the offer skips it and shows the carbine.
		Assert.Equal("卡宾枪", Text("Recommand/Gun/Name"));
	}
}
