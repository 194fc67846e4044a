/*
 * Drives the main menu panel. On Start it stores itself in a static field, then shows the loading
 * screen on the first launch or jumps straight to the level screen on later entries. It then
 * rewrites labels across sibling panels to Chinese text and hides some elements by scaling them to
 * zero. OnClick dispatches button presses by GameObject name to StoreFps1 panels, Android helpers,
 * ads or exit, and plays a click sound afterwards. The back key exits through an Android bridge
 * from the menu, or returns to the menu from the other screens. A sound toggle is cloned at
 * runtime and keeps its state in PlayerPrefs under IsMute.
 */
using System;
using UnityEngine;
using ChartboostSDK;

public class MenuFps1 : MonoBehaviour
{
	/// <summary>
	/// Static handle assigned in Start, so it refers to whichever instance started last.
	/// </summary>
	public static MenuFps1 menuScript;
	public GameObject menuFps1;
	/// <summary>
	/// Static, so it outlives this component: it is false only for the first Start in the process,
	/// which takes the loading path, and every later Start goes straight to the level screen.
	/// </summary>
	public static bool bStarted;
	/// <summary>
	/// Assigned in OnChinesizationSetting to the UIButton added to the cloned sound toggle.
	/// </summary>
	private UIButton soundButton;
	private UILabel soundLabel;
	private void Start()
	{
		// Resets the player's health to 100 every time the menu starts.
		PlayerRManager.player.blood = 100f;
		MenuFps1.menuScript = this;
		// The returned instance is discarded, so only the call's side effects matter here.
		MyGameManagerController.GetInstance();
		if (!MenuFps1.bStarted)
		{
			Loading.loadScript.ShowLoading(true);
		}
		else
		{
			Debug.Log("dbg--MenuFps1--ShowLevel");
			StoreFps1.storeScript.ShowLevel(false);
			MyAdvertisementManager.isShowBanner = true;
			this.menuFps1.SetActive(false);
		}
		// Set after the branch so this Start still sees the earlier value when choosing its path.
		MenuFps1.bStarted = true;
		Debug.Log("dbg--MenuFps1--Start:" + this.menuFps1.gameObject.name);
		// Runs after the menu object may have been deactivated; Transform.Find still locates
		// inactive children.
		this.OnChinesization();
	}

	private void Update()
	{
		// In Unity, the Escape key corresponds to the Android back button.
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			if (GameR.gameState == GameState.MENU)
			{
				new AndroidJavaClass("org.roid.sharp.ILBridge").CallStatic("exit", new object[]
				{
					new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity")
				});
			}
			else if (GameR.gameState != GameState.MENU && GameR.gameState != GameState.LOADING && GameR.gameState != GameState.EXIT)
			{
				// HideAll runs first, then ShowMenu sets the state to MENU and reactivates the
				// menu object.
				StoreFps1.storeScript.HideAll();
				this.ShowMenu();
			}
		}
	}

	public void OnClick()
	{
		// UIButton.current is the NGUI button that fired this callback, so one handler serves
		// every menu button and dispatches on its GameObject name; renaming a button in the scene
		// silently drops its case.
		string name = UIButton.current.gameObject.name;
		Debug.Log(name);
		
		switch (name) {
		// Game1 is scaled to zero at startup by OnChinesization.
		case "Game1":
				U3dCallAndroid.OpenDownload("com.counter.terror.sniper.shoot.ctss");
			
			break;
		case "PlayBtn":
			// Same steps as the non-first Start path: enable banners, open the level screen, hide
			// the menu.
			MyAdvertisementManager.isShowBanner = true;
			Debug.Log("dbg--MenuFps1--点击开始 ShowLevel");
			StoreFps1.storeScript.ShowLevel(false);
			this.menuFps1.SetActive(false);
			break;
		case "SettingBtn":		//Setting
			StoreFps1.storeScript.ShowSetting();
			this.menuFps1.SetActive(false);
			break;
		case "ShopBtn":			//Shop
			StoreFps1.storeScript.ShowShop();
			this.menuFps1.SetActive(false);
			break;
		case "RateBtn":			//Rate
			U3dCallAndroid.rateGame();
			break;
		case "ShareBtn":		//Share
			U3dCallAndroid.ShareOther();
			break;

		case "MoreBtn":			//More
			
			// Falls back to the exit dialog when no More Apps content is available for the default
			// location; MoreBtn itself is scaled to zero at startup.
			if (Chartboost.hasMoreApps(CBLocation.Default))
			{
				Chartboost.showMoreApps(CBLocation.Default);
			}
			else
			{
				ExitFps1.exitScript.ShowExit(false);
			}
			break;

		case "ExitBtn":
				// Same native exit call as the back key in MENU state, passing the current Android
				// activity.
				new AndroidJavaClass("org.roid.sharp.ILBridge").CallStatic("exit", new object[]
				{
					new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity")
				});
			break;
		case "WatchVideo":		//watch video to add coins
            UnityAds.unityads.ShowRewordAds();
			break;
		}

		// Runs after the switch for every name, including names that match no case.
		GameSoundResR.gameSoundRes.ButtonClick();
	}

	public void ShowMenu()
	{
		// Setting the state to MENU means a later back press in Update takes the exit branch.
		GameR.gameState = GameState.MENU;
		this.menuFps1.SetActive(true);
	}

	private void OnChinesization()
	{
		// Zero scale hides these elements while leaving their GameObjects active.
		this.menuFps1.transform.Find("Menu/bottomleft/Game1").localScale = Vector3.zero;
        this.menuFps1.transform.Find("Menu/bottom/MoreBtn").localScale = Vector3.zero;
		this.menuFps1.transform.Find("Menu/TOP-RIGHT").localScale = Vector3.zero;
		this.menuFps1.transform.Find("Menu/WatchVideo/Label").GetComponent<UILabel>().text = "+5000\n免费金币";
		// The other panels are siblings of the menu object, so their paths are resolved from its
		// parent; Find returns null for a path that does not exist, and the chained GetComponent
		// would then throw.
		Transform panels = this.menuFps1.transform.parent;
		panels.Find("Loading/Exit/Loading").GetComponent<UILabel>().text = "加载中...";
		panels.Find("Shop/WatchVideo/Label").GetComponent<UILabel>().text = "+5000\n免费金币";
		panels.Find("Shop/Shop/FreeCoinsBtn/Label").GetComponent<UILabel>().text = "免费";
		this.OnChinesizationStore();
		this.OnChinesizationRank();
        this.OnChinesizationSetting();
		this.OnChinesizationLevel();
		this.OnChinesizationWeapon();
	}

	private void OnChinesizationStore()
	{
		Transform panels = this.menuFps1.transform.parent;
		panels.Find("Store/Store/Game1").localScale = Vector3.zero;
		panels.Find("Store/Store/lt BUTTON/LevelBtn/Label").GetComponent<UILabel>().text = "关卡";
		panels.Find("Store/Store/lt BUTTON/weaponBtn/Label").GetComponent<UILabel>().text = "武器";
		panels.Find("Store/Store/lt BUTTON/ShopBtn/Label").GetComponent<UILabel>().text = "商店";
		panels.Find("Store/Store/lt BUTTON/rankBtn/Label").GetComponent<UILabel>().text = "排行榜";
		panels.Find("Store/Store/topRIGHT/PlayBtn/Label").GetComponent<UILabel>().text = "开始";
		panels.Find("Store/Store/WatchVideo/Label").GetComponent<UILabel>().text = "+5000\n免费金币";
		panels.Find("Store/Store/topRIGHT/Slider/Label").GetComponent<UILabel>().text = "加载中";
		panels.Find("Store/Store/Task/Label").GetComponent<UILabel>().text = "任务";
	}

	private void OnChinesizationRank()
	{
		Transform panels = this.menuFps1.transform.parent;
		// Each of the four Map nodes reuses the child names Map1Mode1 to Map1Mode3.
		panels.Find("Rank/Map1/Map1Mode1/Label").GetComponent<UILabel>().text = "等级";
		panels.Find("Rank/Map1/Map1Mode2/Label").GetComponent<UILabel>().text = "定制";
		panels.Find("Rank/Map1/Map1Mode3/Label").GetComponent<UILabel>().text = "人质";
		panels.Find("Rank/Map2/Map1Mode1/Label").GetComponent<UILabel>().text = "等级";
		panels.Find("Rank/Map2/Map1Mode2/Label").GetComponent<UILabel>().text = "定制";
		panels.Find("Rank/Map2/Map1Mode3/Label").GetComponent<UILabel>().text = "人质";
		panels.Find("Rank/Map3/Map1Mode1/Label").GetComponent<UILabel>().text = "等级";
		panels.Find("Rank/Map3/Map1Mode2/Label").GetComponent<UILabel>().text = "定制";
		panels.Find("Rank/Map3/Map1Mode3/Label").GetComponent<UILabel>().text = "人质";
		panels.Find("Rank/Map4/Map1Mode1/Label").GetComponent<UILabel>().text = "等级";
		panels.Find("Rank/Map4/Map1Mode2/Label").GetComponent<UILabel>().text = "定制";
		panels.Find("Rank/Map4/Map1Mode3/Label").GetComponent<UILabel>().text = "人质";
	
		panels.Find("Rank/Map1/Label").GetComponent<UILabel>().text = "地图:热沙漠区";
		panels.Find("Rank/Map2/Label").GetComponent<UILabel>().text = "地图:中东";
		panels.Find("Rank/Map3/Label").GetComponent<UILabel>().text = "地图:野生沙漠";
		panels.Find("Rank/Map4/Label").GetComponent<UILabel>().text = "地图:私人庄园";
		panels.Find("Rank/Label").GetComponent<UILabel>().text = "一张地图中每种模式的最高分之和";
		
	}

	private void OnChinesizationSetting()
	{
		Transform panels = this.menuFps1.transform.parent;
		panels.Find("Setting/DefenseDesc").GetComponent<UILabel>().text = "(一个金币可以增加一个防御点)";
		panels.Find("Setting/Upgrade/Label").GetComponent<UILabel>().text = "升级";
        // Replaces only the English word inside the label's current text and keeps the rest of it.
        panels.Find("Setting/Upgrade/Defense").GetComponent<UILabel>().text = panels.Find("Setting/Upgrade/Defense").GetComponent<UILabel>().text.Replace("Defense", "防御");
		// Clones the store's LevelBtn to reuse its appearance for a sound toggle; instantiating a
		// Transform clones its whole GameObject.
		Transform soundToggle = Instantiate(panels.Find("Store/Store/lt BUTTON/LevelBtn"));
		soundToggle.Find("Label").GetComponent<UILabel>().text = "声音:开";
		this.soundLabel = soundToggle.Find("Label").GetComponent<UILabel>();
		// Assigning parent keeps the world position, so localPosition and localScale are set
		// afterwards to place the toggle at (0, -124) with unit scale inside Setting.
		soundToggle.parent = panels.Find("Setting");
		soundToggle.localPosition = new Vector3(0f, -124f, 0f);
		soundToggle.localScale = Vector3.one;
		// Removed immediately, not at the end of the frame, so the AddComponent below creates a
		// fresh UIButton whose onClick holds only MusicMute.
		DestroyImmediate(soundToggle.GetComponent<UIButton>());
		soundToggle.gameObject.AddComponent<UIButton>();
		this.soundButton = soundToggle.GetComponent<UIButton>();
		this.soundButton.onClick.Add(new EventDelegate(this.MusicMute));
		// A missing IsMute key reads as 0, so sound starts on by default.
		if (PlayerPrefs.GetInt("IsMute") == 0)
		{
			GameR.bSound = true;
			this.soundLabel.text = "声音：开";
		}
		else
		{
			GameR.bSound = false;
			this.soundLabel.text = "声音：关";
		}
	}

	private void OnChinesizationLevel()
	{
		Transform panels = this.menuFps1.transform.parent;
		panels.Find("LevelInfoPanel/all/Slider/Label").GetComponent<UILabel>().text = "加载中";
		panels.Find("LevelInfoPanel/all/PlayBtn/Background/Label").GetComponent<UILabel>().text = "开始";
		panels.Find("LevelInfoPanel/all/Label").GetComponent<UILabel>().text = "拆除10枚炸弹";
		panels.Find("LevelInfoPanel/all/Label2").GetComponent<UILabel>().text = "拆除10枚炸弹";
		panels.Find("Level/mode/03RescueHostageBtn/Label").GetComponent<UILabel>().text = "营救";
		panels.Find("Level/mode/01CompetitiveBtn/Label").GetComponent<UILabel>().text = "歹徒";
		panels.Find("Level/mode/02BreakBombBtn/Label").GetComponent<UILabel>().text = "关卡";
		panels.Find("Level/gAndAi/SliderBar/Label").GetComponent<UILabel>().text = "歹徒机器人";
		panels.Find("Level/gAndAi/Add/gC").GetComponent<UILabel>().text = "数量";
		panels.Find("Level/wplist/mission01/UI_frame00/Result").GetComponent<UILabel>().text = "热沙漠区";
		panels.Find("Level/wplist/mission02/UI_frame00/Result").GetComponent<UILabel>().text = "野生沙漠";
		panels.Find("Level/wplist/mission03/UI_frame00/Result").GetComponent<UILabel>().text = "中东";
        panels.Find("Level/wplist/mission04/UI_frame00/Result").GetComponent<UILabel>().text = "私人庄园";
    }

	private void OnChinesizationWeapon()
	{
		// The weapon panel sits one level higher, under the parent of the panels container.
		Transform menuRoot = this.menuFps1.transform.parent.parent;
		// WeaponW1 to WeaponW4 lie directly under all2, while WeaponW5 to WeaponW8 sit under its
		// GameObject child, so two loops with different paths are needed.
		for (int i = 1; i < 5; i++)
		{
			string path = "WeaponPanel/All/weaponlist/Scroll View/All/all2/WeaponW" + i + "/Equip";
			menuRoot.Find(path).GetComponent<UILabel>().text = "已装备";
		}
		for (int j = 5; j < 9; j++)
		{
			string path = "WeaponPanel/All/weaponlist/Scroll View/All/all2/GameObject/WeaponW" + j + "/Equip";
			menuRoot.Find(path).GetComponent<UILabel>().text = "已装备";
		}
	}

	private void MusicMute()
	{
		Debug.Log("dbg--MenuFps1--MusicMute:" + PlayerPrefs.GetInt("IsMute"));
		// Flips the stored flag: 1 becomes 0 (sound on), and any other value becomes 1 (sound
		// off); Save writes it out right away so the choice persists.
		if (PlayerPrefs.GetInt("IsMute") == 1)
		{
			GameR.bSound = true;
			this.soundLabel.text = "声音：开";
			PlayerPrefs.SetInt("IsMute", 0);
			PlayerPrefs.Save();
		}
		else
		{
			GameR.bSound = false;
			this.soundLabel.text = "声音：关";
			PlayerPrefs.SetInt("IsMute", 1);
			PlayerPrefs.Save();
		}
	}
}
