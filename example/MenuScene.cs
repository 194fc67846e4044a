// The menu scene "UI2" as the editor saved it: the main menu and its sibling panels, the weapon panel one
// level higher, and the equipment hub, whose root stays inactive until the shop first opens. Buttons
// that the state router serves send their click to BtnClick; the main menu's own and the Store frame's go
// to MenuFps1.
using UnityEngine;

public static class MenuScene
{
	public static void Build()
	{
		UIAtlas atlas = Scenes.Atlas();
		GameObject root = new GameObject("UI Root");
		Transform r = root.transform;
		// route is the one parameterless callback of the root's BtnClick; every button given route
		// runs this same handler, while buttons given menu.OnClick go to MenuFps1 instead.
		EventDelegate.Callback route = root.AddComponent<BtnClick>().OnClick;
		// Scenes.Sounds gives each public AudioClip field of the component a blank one-second
		// clip, and each AudioClip[] field two such clips.
		Scenes.Sounds(root.AddComponent<GameSoundResR>());

		// Scenes.Go finds each path segment and creates only the missing ones, so later longer
		// paths reuse what exists: the "Store" object made for store.store is the same parent that
		// the "Store/Store/..." button paths extend.
		GameObject panels = Scenes.Go(r, "Panels");
		Transform p = panels.transform;
		// MenuFps1 sits on Panels, not on MainMenu, yet menu.OnClick also serves the Store frame's
		// buttons and the Exit button below.
		MenuFps1 menu = panels.AddComponent<MenuFps1>();
		menu.menuFps1 = Scenes.Go(p, "MainMenu");
		Transform m = menu.menuFps1.transform;
		// Each button gets a Label child; Scenes.Label sets every such text to the empty string.
		foreach (string path in new string[] { "Menu/PlayBtn", "Menu/WatchVideo", "Menu/bottomleft/Game1", "Menu/bottom/SettingBtn",
			"Menu/bottom/ShopBtn", "Menu/bottom/RateBtn", "Menu/bottom/ShareBtn", "Menu/bottom/MoreBtn" })
		{
			Scenes.Button(m, path, menu.OnClick);
			Scenes.Label(m, path + "/Label");
		}
		Scenes.Go(m, "Menu/TOP-RIGHT");

		// The Loading component gets the "Loading" object, and the label path below then reuses
		// that object as its parent.
		panels.AddComponent<Loading>().loadingObj = Scenes.Go(p, "Loading");
		Scenes.Label(p, "Loading/Exit/Loading");

		StoreFps1 store = panels.AddComponent<StoreFps1>();
		// Scenes.Hidden deactivates the object and returns it, so store.store and store.level
		// start inactive, along with every Store and Level button later built beneath them.
		store.store = Scenes.Hidden(Scenes.Go(p, "Store"));
		store.level = Scenes.Hidden(Scenes.Go(p, "Level"));
		foreach (string path in new string[] { "Store/Store/lt BUTTON/LevelBtn", "Store/Store/lt BUTTON/weaponBtn", "Store/Store/lt BUTTON/ShopBtn",
			"Store/Store/lt BUTTON/rankBtn", "Store/Store/topRIGHT/PlayBtn", "Store/Store/WatchVideo", "Store/Store/Task" })
		{
			Scenes.Button(p, path, menu.OnClick);
			Scenes.Label(p, path + "/Label");
		}
		Scenes.Go(p, "Store/Store/Game1");
		Scenes.Label(p, "Store/Store/topRIGHT/Slider/Label");

		panels.AddComponent<LevelUI>();
		foreach (string path in new string[] { "Level/mode/01CompetitiveBtn", "Level/mode/02BreakBombBtn", "Level/mode/03RescueHostageBtn" })
		{
			Scenes.Button(p, path, route);
			Scenes.Label(p, path + "/Label");
		}
		Scenes.Labels(p, "Level/gAndAi/SliderBar/Label", "Level/gAndAi/Add/gC");
		// i runs 1 to 4, giving mission01 to mission04; the "0" prefix holds only for single
		// digits.
		for (int i = 1; i <= 4; i++)
		{
			Scenes.Button(p, "Level/wplist/mission0" + i, route);
			Scenes.Label(p, "Level/wplist/mission0" + i + "/UI_frame00/Result");
		}

		LevelInfoUI levelInfo = panels.AddComponent<LevelInfoUI>();
		levelInfo.levelInfoObj = Scenes.Go(p, "LevelInfoPanel");
		Scenes.Button(p, "LevelInfoPanel/all/PlayBtn", route);
		Scenes.Labels(p, "LevelInfoPanel/all/Slider/Label", "LevelInfoPanel/all/PlayBtn/Background/Label", "LevelInfoPanel/all/Label", "LevelInfoPanel/all/Label2");

		SettingUI setting = panels.AddComponent<SettingUI>();
		setting.settingUI = Scenes.Go(p, "Setting");
		// soundOn and soundOff hold the buttons' GameObjects, which is what Scenes.Button returns.
		setting.soundOn = Scenes.Button(p, "Setting/MOn", route);
		setting.soundOff = Scenes.Button(p, "Setting/MOff", route);
		Scenes.Button(p, "Setting/OK", route);
		setting.sensitivity = Scenes.Slider(p, "Setting/Sensitivity", 0.9f);
		// Scenes.Add returns the TweenScale already on Setting if there is one, and otherwise adds
		// it to the panel object itself.
		setting.ts = Scenes.Add<TweenScale>(p, "Setting");
		Scenes.Labels(p, "Setting/DefenseDesc", "Setting/Upgrade/Label");
		// This is the scene's only label whose starting text is not empty.
		Scenes.Label(p, "Setting/Upgrade/Defense", "Defense");

		Scenes.Hidden(Scenes.Go(p, "Rank"));
		// Four maps times three modes give 12 mode labels, plus one per map and one for Rank: 17
		// in all. Every map uses the "Map1Mode" name, as in "Rank/Map3/Map1Mode2/Label".
		for (int map = 1; map <= 4; map++)
		{
			for (int mode = 1; mode <= 3; mode++)
				Scenes.Label(p, "Rank/Map" + map + "/Map1Mode" + mode + "/Label");
			Scenes.Label(p, "Rank/Map" + map + "/Label");
		}
		Scenes.Label(p, "Rank/Label");

		ExitFps1 exit = panels.AddComponent<ExitFps1>();
		exit.exitObj = Scenes.Go(p, "Exit");
		Scenes.Button(p, "Exit/ExitBtn", menu.OnClick);
		// Common adds the coin shop, gift, message and ads components to root and builds "Shop"
		// and "NewPGift" under Panels; store.panels below picks those objects up again.
		Scenes.Common(root, p, route);

		// The weapon panel is a child of the UI root, not of Panels, and starts hidden.
		GameObject weaponPanel = Scenes.Hidden(Scenes.Go(r, "WeaponPanel"));
		Transform[] weapons = new Transform[8];
		for (int i = 1; i <= 8; i++)
		{
			// Weapons 5 to 8 sit one level deeper under "GameObject": i = 3 gives
			// ".../all2/WeaponW3", i = 6 gives ".../all2/GameObject/WeaponW6".
			string path = "WeaponPanel/All/weaponlist/Scroll View/All/all2/" + (i > 4 ? "GameObject/" : "") + "WeaponW" + i;
			weapons[i - 1] = Scenes.Button(r, path, route).transform;
			Scenes.Label(r, path + "/Equip");
		}

		GameObject hub = BuildHub(r, atlas, route);
		// BuildHub adds WeaponUI without setting its fields, because the weapon panel it needs is
		// built outside the hub; they are filled here.
		WeaponUI weaponUI = hub.GetComponent<WeaponUI>();
		weaponUI.weaponObj = weaponPanel;
		weaponUI.weapons = weapons;
		store.hub = hub;
		// store.panels holds 13 objects. Each Go call here finds an object that already exists
		// ("Shop" and "NewPGift" from Common, the "Hub/..." paths from BuildHub) rather than
		// making a new one.
		store.panels = new GameObject[] { store.store, store.level, levelInfo.levelInfoObj, setting.settingUI, weaponPanel, hub,
			Scenes.Go(p, "Shop"), Scenes.Go(p, "NewPGift"), Scenes.Go(r, "Hub/Mode"), Scenes.Go(r, "Hub/Recommand"), Scenes.Go(r, "Hub/KeFuPanel"),
			Scenes.Go(r, "Hub/ExchangePanel"), Scenes.Go(r, "Hub/AESW/Upgrade") };
	}

	/// <summary>The equipment hub: AESWComm's tabs and the screens it leads to.</summary>
	static GameObject BuildHub(Transform r, UIAtlas atlas, EventDelegate.Callback route)
	{
		GameObject hub = Scenes.Go(r, "Hub");
		Transform h = hub.transform;
		AESWComm aesw = hub.AddComponent<AESWComm>();
		aesw.aeswObj = Scenes.Go(h, "AESW");
		// Index i ties tabs[i] and pitchSprites[i] to the same name, from "0Weapon" at 0 to
		// "3Nature" at 3.
		string[] tabs = { "0Weapon", "1Equip", "2Shop", "3Nature" };
		aesw.tabs = new Transform[4];
		aesw.pitchSprites = new UISprite[4];
		for (int i = 0; i < 4; i++)
		{
			aesw.tabs[i] = Scenes.Button(h, "AESW/" + tabs[i], route).transform;
			// Each tab's "Pitch" sprite uses the shared atlas; Scenes.Sprite names it "ak47_gold".
			aesw.pitchSprites[i] = Scenes.Sprite(h, "AESW/" + tabs[i] + "/Pitch", atlas);
		}
		aesw.tabEf = Scenes.Go(h, "AESW/TabEf").transform;
		Scenes.Buttons(h, route, "AESW/Set", "AESW/KeFu", "AESW/Exchange", "AESW/BackButton");
		// CommonUI on the hub gets the coin and level labels under AESW.
		CommonUI common = hub.AddComponent<CommonUI>();
		common.coins = Scenes.Label(h, "AESW/Coins");
		common.level = Scenes.Label(h, "AESW/Level");

		// Its fields stay unset here; Build fills weaponObj and weapons after this method returns.
		hub.AddComponent<WeaponUI>();
		EquipUI equip = hub.AddComponent<EquipUI>();
		equip.equipObj = Scenes.Go(h, "AESW/Equip");
		equip.propSprite = Scenes.Sprite(h, "AESW/Equip/Prop", atlas);
		equip.countLabel = Scenes.Label(h, "AESW/Equip/Count");
		equip.priceLabel = Scenes.Label(h, "AESW/Equip/Price");
		Scenes.Button(h, "AESW/Equip/Buy", route);
		hub.AddComponent<ShopUI>().shopObj = Scenes.Go(h, "AESW/ShopTab");
		Scenes.Buttons(h, route, "AESW/ShopTab/buy1", "AESW/ShopTab/buy2", "AESW/ShopTab/buy3", "AESW/ShopTab/buy4");

		AttributeUI attribute = hub.AddComponent<AttributeUI>();
		attribute.attributeObj = Scenes.Go(h, "AESW/Attribute");
		attribute.cmode = Scenes.Label(h, "AESW/Attribute/CMode");
		attribute.zmode = Scenes.Label(h, "AESW/Attribute/ZMode");
		attribute.emode = Scenes.Label(h, "AESW/Attribute/EMode");
		attribute.level = Scenes.Label(h, "AESW/Attribute/Level");
		attribute.defense = Scenes.Slider(h, "AESW/Attribute/Defense", 0f);
		Scenes.Button(h, "AESW/Attribute/Upgrade", route);

		UpgradeUI upgrade = hub.AddComponent<UpgradeUI>();
		upgrade.upgradeUI = Scenes.Go(h, "AESW/Upgrade");
		upgrade.leftDefenseV = Scenes.Label(h, "AESW/Upgrade/Left");
		upgrade.rightDefenseV = Scenes.Label(h, "AESW/Upgrade/Right");
		upgrade.defenseSlider = Scenes.Slider(h, "AESW/Upgrade/Slider", 0f);
		upgrade.needCoins = Scenes.Label(h, "AESW/Upgrade/NeedCoins");
		upgrade.nd = Scenes.Label(h, "AESW/Upgrade/ND");
		upgrade.tjUpgradeTo = Scenes.Label(h, "AESW/Upgrade/TjUpgradeTo");
		// upgradePS is an empty array rather than null.
		upgrade.upgradePS = new ParticleSystem[0];
		upgrade.ts = Scenes.Add<TweenScale>(h, "AESW/Upgrade");
		// The upgrade button gets an UpgradeBtnClick component and no route delegate, unlike OK.
		Scenes.Add<UpgradeBtnClick>(h, "AESW/Upgrade/UpgradeBtn");
		Scenes.Button(h, "AESW/Upgrade/OK", route);

		hub.AddComponent<ModeUI>().modeObj = Scenes.Go(h, "Mode");
		Scenes.Buttons(h, route, "Mode/ZombieMode", "Mode/EliteMode");

		RecommandEquiped recommand = hub.AddComponent<RecommandEquiped>();
		recommand.recommandEquipedObj = Scenes.Go(h, "Recommand");
		recommand.recommandGun = Scenes.Sprite(h, "Recommand/Gun/Sprite", atlas);
		recommand.recommandGunName = Scenes.Label(h, "Recommand/Gun/Name");
		recommand.recommandGunPrice = Scenes.Label(h, "Recommand/Gun/Price");
		Scenes.Go(h, "Recommand/Gun/Price/coin");
		recommand.mainGun = Scenes.Sprite(h, "Recommand/MainGun", atlas);
		recommand.subGun = Scenes.Sprite(h, "Recommand/SubGun", atlas);
		Scenes.Buttons(h, route, "Recommand/Gun/UnlockGold", "Recommand/Replace1", "Recommand/Replace2", "Recommand/BackBottom", "Recommand/Play");
		recommand.props = new Transform[5];
		// Item1 to Item5 go to props[0] to props[4]; each also gets a "no" marker, a count label,
		// a prop sprite and an "Add" button.
		for (int i = 1; i <= 5; i++)
		{
			string item = "Recommand/Item" + i;
			recommand.props[i - 1] = Scenes.Go(h, item).transform;
			Scenes.Go(h, item + "/no");
			Scenes.Label(h, item + "/Num");
			Scenes.Sprite(h, item + "/prop", atlas);
			Scenes.Button(h, item + "/Add", route);
		}

		hub.AddComponent<KeFu>().panel = Scenes.Go(h, "KeFuPanel");
		hub.AddComponent<Exchange>().panel = Scenes.Go(h, "ExchangePanel");
		Scenes.Buttons(h, route, "KeFuPanel/Close", "ExchangePanel/Close");
		// The hub is deactivated only after all its children exist, and the same object is
		// returned, so store.hub and store.panels receive it inactive.
		return Scenes.Hidden(hub);
	}
}
