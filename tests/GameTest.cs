// Each test starts the game the way the start does, with the saved values of a new player, and plays it by
// touches, keys and time. A script's exception fails the test.
using System;
using System.IO;
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	protected readonly string prefs = Path.GetTempFileName();

	protected GameTest()
	{
		Scenes.Register();
		NewStart();
	}

	/// <summary>A start of the program: what was saved is read back, and statics are as a new process has them.</summary>
	protected void NewStart()
	{
		Host.Start(prefs, FreshStatics);
		Host.Step();
	}

	static void FreshStatics()
	{
		GameR.gameState = GameState.LOADING;
		GameR.bSound = true;
		GameR.gameManager = new GameManagerR();
		GameR.weaponManager = new WeaponManager();
		GameR.propManager = new PropManager();
		GameR.modeManager = new ModeManager();
		GameR.mapManager = new MapManager();
		GameR.sensitivityValue = PlayerPrefs.GetFloat("SensitivityValue", 1f);
		GameR.smoothSpeed = PlayerPrefs.GetFloat("SmoothSpeed", 1f);
		RewardBasedVideoAd.loads.Clear();
		PlayerRManager.player = new PlayerR();
		MenuFps1.bStarted = false;
		Egg.bHasEgg = false;
		FireBtnClick.bPressedFireBtn = false;
		UpgradeBtnClick.bUpgradeBtnPressed = false;
		PlayUI.gStartCoolTime = -100;
		ZombieQModeManager.curSelectLevel = 1;
	}

	public void Dispose()
	{
		File.Delete(prefs);
		Assert.Empty(Host.Errors);
	}

	protected static GameObject Find(string path)
	{
		GameObject go = Host.Find(path);
		Assert.True(go != null, "no object " + path);
		return go;
	}

	protected static void Touch(string path)
	{
		Assert.True(Host.Touch(Find(path)), path + " is not shown");
		Host.Step();
	}

	protected static void Wait(float seconds)
	{
		Host.Run(seconds);
	}

	protected static void Escape()
	{
		Host.ReleaseKey(KeyCode.Escape);
		Host.Step();
	}

	protected static string Text(string path)
	{
		return Find(path).GetComponent<UILabel>().text;
	}

	protected static bool Shown(string path)
	{
		return Find(path).activeInHierarchy;
	}

	protected static void Hold(string path, float seconds)
	{
		Host.Press(Find(path), true);
		Wait(seconds);
		Host.Press(Find(path), false);
		Host.Step();
	}

	protected static PlayerR Player
	{
		get { return PlayerRManager.player; }
	}

	protected static void ToHub()
	{
		Wait(2.5f);
		Touch("Menu/bottom/ShopBtn");
	}

	/// <summary>From the start, through the hub and the mode choice, into a round of that mode.</summary>
	protected static void PlayRound(string modeButton)
	{
		ToHub();
		Touch("AESW/BackButton");
		Touch("Mode/" + modeButton);
		Touch("Recommand/Play");
		Wait(0.2f);
	}

	/// <summary>From the start, through level selection, into the map's round of that mode.</summary>
	protected static void PlayLevel(string modeButton, int map)
	{
		Wait(2.5f);
		Touch("Menu/PlayBtn");
		Touch("Level/mode/" + modeButton);
		Touch("Level/wplist/mission0" + map);
		Touch("LevelInfoPanel/all/PlayBtn");
		Wait(0.2f);
	}

	protected static GameObject[] Zombies()
	{
		return GameObject.FindGameObjectsWithTag("Zombie");
	}

	/// <summary>Aims at the part and fires until the shots stop (the target dies or the time is up).</summary>
	protected static void Shoot(GameObject part, float seconds)
	{
		Host.Press(Find("Play/Fire"), true);
		for (float t = 0; t < seconds && part != null && part.GetComponent<Collider>().enabled && GameR.gameState == GameState.GAMEPLAY; t += 0.05f)
		{
			Scenes.Aim(part);
			Host.Step();
		}
		Host.Press(Find("Play/Fire"), false);
		Host.Step();
	}

	protected static void KillAll(string tag = "Zombie")
	{
		for (int i = 0; i < 20 && GameObject.FindGameObjectsWithTag(tag).Length > 0 && GameR.gameState == GameState.GAMEPLAY; i++)
			Shoot(GameObject.FindGameObjectsWithTag(tag)[0].transform.Find("head").gameObject, 2f);
	}

	protected static bool Playing(GameObject go)
	{
		foreach (AudioSource source in go.GetComponents<AudioSource>())
			if (source.isPlaying)
				return true;
		return false;
	}

	protected static void FinishVideos()
	{
		Advertisement.testResult = ShowResult.Finished;
	}
}
