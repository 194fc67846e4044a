// The gameplay scene, one for all four maps, as the editor saved it: the game's root with its effects and
// the mode managers (each on an inactive object until its mode is played), the player with the camera and
// weapons, and the HUD with its panels. Zombies, gangsters, hostages, bombs, the decoy and the grenade are prefabs.
using System;
using UnityEngine;

public static class PlayScene
{
	public static void Build()
	{
		// Scenes.Atlas reads GameR.weaponManager and GameR.propManager, so both must be usable
		// before the scene is built.
		UIAtlas atlas = Scenes.Atlas();
		GameObject game = new GameObject("GamePlay");
		Transform g = game.transform;
		GamePlayR gamePlay = game.AddComponent<GamePlayR>();
		GameRes res = game.AddComponent<GameRes>();
		game.AddComponent<EffectsManagerR>();
		Scenes.Sounds(game.AddComponent<GameSoundResPlayR>());
		game.AddComponent<AdjustGui>();
		GameObject crosshair = Scenes.Go(g, "ArmCrosshair");
		crosshair.tag = "GUI";
		// The 20 by 20 pixel inset starts at (390, 230), putting its centre at (400, 240).
		crosshair.AddComponent<GUITexture>().pixelInset = new Rect(390f, 230f, 20f, 20f);
		// fireEffect is a ParticleSystem on a child of GamePlay, while the other effects are
		// separate prefabs made by Effect.
		res.fireEffect = Scenes.Add<ParticleSystem>(g, "FireEffect");
		res.hitWallEffect = Effect("HitWall", 0.5f);
		res.zombieDieExplosion = Effect("ZombieDieExplosion", 1f);
		res.bloodOutEffectGreen = Effect("BloodGreen", 0.5f);
		res.bloodOutEffectRed = Effect("BloodRed", 0.5f);
		// Only the two blood effects move; each gets a Move with speed 1.
		res.bloodOutEffectGreen.AddComponent<Move>().moveSpeed = 1f;
		res.bloodOutEffectRed.AddComponent<Move>().moveSpeed = 1f;
		GameObject wall = Scenes.Go(g, "Wall");
		// The wall's collider has radius 3, and the object is placed at (0, 1, -30) in world
		// space.
		wall.AddComponent<Collider>().radius = 3f;
		wall.transform.position = new Vector3(0f, 1f, -30f);

		// BuildPlayer returns the "PlayerObj" root, which stays a separate root object and not a
		// child of GamePlay.
		gamePlay.playerObj = BuildPlayer();
		gamePlay.eggPref = Prefab<Egg>("Egg");
		// The decoy egg's Rigidbody gets mass 5; the grenade's Rigidbody keeps its default.
		gamePlay.eggPref.AddComponent<Rigidbody>().mass = 5f;
		gamePlay.grenadePref = Prefab<Bomb>("Grenade");
		gamePlay.grenadePref.AddComponent<Rigidbody>();
		// bombBz is a separate effect prefab held by reference, not a child of the grenade.
		gamePlay.grenadePref.GetComponent<Bomb>().bombBz = Effect("BombExplosion", 1f);

		// Points names these Spawn1 to Spawn4 under "SpawnPoints"; the zombie and elite managers
		// share both this array and the zombie prefab array.
		Transform[] spawns = Points(g, "SpawnPoints/Spawn", new Vector3(15f, 0f, -4f), new Vector3(-15f, 0f, -4f), new Vector3(12f, 0f, 10f), new Vector3(-12f, 0f, 10f));
		GameObject[] zombies = { Zombie("Zombie1", 100f, false), Zombie("Zombie2", 120f, false) };
		gamePlay.zombieMode = Scenes.Go(g, "ZombieMode");
		ZombieQModeManager zombieMode = gamePlay.zombieMode.AddComponent<ZombieQModeManager>();
		// The crystal is a child of ZombieMode, so it goes inactive with that mode below.
		zombieMode.crystal = Scenes.Go(g, "ZombieMode/Crystal");
		zombieMode.crystal.AddComponent<TargetCamera>();
		Scenes.Sounds(zombieMode.crystal.AddComponent<EffectSound>());
		// The crystal's collider is centred 1 unit above its origin, with radius 1.
		Collider crystalCollider = zombieMode.crystal.AddComponent<Collider>();
		crystalCollider.center = new Vector3(0f, 1f, 0f);
		crystalCollider.radius = 1f;
		zombieMode.zombiePrefs = zombies;
		// The medium boss has 300 blood and the boss 600; only the boss passes true, so only it is
		// scaled by 1.5.
		zombieMode.mediumBossPref = Zombie("MediumBoss", 300f, false);
		zombieMode.bossPref = Zombie("Boss", 600f, true);
		zombieMode.spawnPoints = spawns;
		gamePlay.eliteMode = Scenes.Go(g, "EliteMode");
		EliteQModeManager eliteMode = gamePlay.eliteMode.AddComponent<EliteQModeManager>();
		eliteMode.zombiePrefs = zombies;
		eliteMode.spawnPoints = spawns;
		// One gangster prefab is shared by the gangster, hostage and bomb managers, as are the
		// five gangster points.
		GameObject gangster = Gangster();
		Transform[] gangsterSpawns = Points(g, "GangsterPoints/Point", new Vector3(18f, 0f, 14f), new Vector3(-18f, 0f, 14f), new Vector3(22f, 0f, -2f), new Vector3(-22f, 0f, -2f), new Vector3(0f, 0f, 22f));
		gamePlay.gangsterMode = Scenes.Go(g, "GangsterMode");
		GangsterQModeManager gangsterMode = gamePlay.gangsterMode.AddComponent<GangsterQModeManager>();
		gangsterMode.gangsterPref = gangster;
		gangsterMode.spawnPoints = gangsterSpawns;
		gangsterMode.gangsters = 4;
		gamePlay.hostageMode = Scenes.Go(g, "HostageMode");
		HostageRescueModeManager hostageMode = gamePlay.hostageMode.AddComponent<HostageRescueModeManager>();
		hostageMode.hostagePref = Prefab<Hostage>("Hostage");
		hostageMode.gangsterPref = gangster;
		hostageMode.spawnPoints = gangsterSpawns;
		// The hostage places and bomb sites are children of their mode objects, so each set goes
		// inactive with its mode.
		hostageMode.places = Points(g, "HostageMode/Place", new Vector3(6f, 0f, -8f), new Vector3(-6f, 0f, -8f), new Vector3(8f, 0f, 4f), new Vector3(-8f, 0f, 4f));
		gamePlay.bombMode = Scenes.Go(g, "BombMode");
		BreakBombModeManager bombMode = gamePlay.bombMode.AddComponent<BreakBombModeManager>();
		bombMode.bombPref = Prefab<BombSite>("BombSite");
		bombMode.gangsterPref = gangster;
		bombMode.spawnPoints = gangsterSpawns;
		bombMode.sites = Points(g, "BombMode/Site", new Vector3(6f, 0f, -6f), new Vector3(-6f, 0f, -6f), new Vector3(8f, 0f, 6f), new Vector3(-8f, 0f, 6f));
		// Every mode object is deactivated after its manager and fields are set, and each mode's
		// children go inactive with it.
		foreach (GameObject mode in new GameObject[] { gamePlay.zombieMode, gamePlay.eliteMode, gamePlay.gangsterMode, gamePlay.hostageMode, gamePlay.bombMode })
			mode.SetActive(false);

		// playUI receives the PlayUI component, not the UI root object.
		gamePlay.playUI = BuildUI(atlas);
	}

	/// <summary>"PlayerObj" with the main camera, and under it the weapons: entry 0 the knife, entry n + 1
	/// the game's weapon n, each with its sound controller.</summary>
	static GameObject BuildPlayer()
	{
		GameObject player = new GameObject("PlayerObj");
		// The player stands at (0, 1, -8) and the camera 0.6 above it. Scenes.Aim finds the camera
		// through Camera.main and turns cam.parent, so the camera must keep the MainCamera tag and
		// stay a direct child of the player.
		player.transform.position = new Vector3(0f, 1f, -8f);
		FPSPlayer fps = player.AddComponent<FPSPlayer>();
		GameObject cam = Scenes.Go(player.transform, "Main Camera");
		cam.tag = "MainCamera";
		cam.transform.localPosition = new Vector3(0f, 0.6f, 0f);
		cam.AddComponent<Camera>();
		fps.eyes = cam.transform;
		GameObject weapons = Scenes.Go(cam.transform, "Weapons");
		// CameraKick gets the Weapons object, the parent of every weapon built below.
		cam.AddComponent<CameraKick>().weaponObj = weapons;
		// Ten entries, so weaponOrder has ten weapons: the knife, nine game weapons 0 to 8, and
		// Hk23's controller used for two of them. The last entry is null, so that weapon gets no
		// sound controller.
		Type[] sounds = { typeof(KnifeSoundController), typeof(AK47SoundController1), typeof(Balrog1SoundController), typeof(An94SoundController),
			typeof(Awp1BLTSoundController), typeof(Hk23SoundController), typeof(Hk23SoundController), typeof(As50gSoundController), typeof(AnacondaSoundController), null };
		PlayerWeapons playerWeapons = weapons.AddComponent<PlayerWeapons>();
		playerWeapons.weaponOrder = new GameObject[sounds.Length];
		for (int i = 0; i < sounds.Length; i++)
		{
			// Weapon i is named after game weapon i - 1: i = 1 uses (GUNS)0 and i = 9 uses
			// (GUNS)8.
			GameObject weapon = Scenes.Go(weapons.transform, i == 0 ? "Knife" : ((GUNS)(i - 1)).ToString());
			WeaponBehavior behavior = weapon.AddComponent<WeaponBehavior>();
			behavior.weaponMesh = Scenes.Go(weapon.transform, "Mesh");
			// Only game weapons are checked, by their index i - 1; snipers get fireRate 1, and all
			// others keep WeaponBehavior's own value.
			if (i > 0 && GameR.weaponManager.isSniper(i - 1))
				behavior.fireRate = 1f;
			// The null entry is skipped, so AddComponent is never called with a null type.
			if (sounds[i] != null)
				Scenes.Sounds(weapon.AddComponent(sounds[i]));
			playerWeapons.weaponOrder[i] = weapon;
		}
		return player;
	}

	static PlayUI BuildUI(UIAtlas atlas)
	{
		// The play scene's UI root has its own BtnClick, and every button given route here sends
		// its click to that component.
		GameObject ui = new GameObject("UI");
		EventDelegate.Callback route = ui.AddComponent<BtnClick>().OnClick;
		Transform p = Scenes.Go(ui.transform, "Panels").transform;

		PlayUI play = ui.AddComponent<PlayUI>();
		play.playUI = Scenes.Go(p, "Play");
		Scenes.Buttons(p, route, "Play/ReloadBtn", "Play/Jump", "Play/Crouch", "Play/Pause", "Play/SwitchBtn", "Play/ClipCount", "Play/MedicalBtn",
			"Play/GenageBtn", "Play/Decoy", "Play/Zoom", "Play/leftbotton/RecommandWP", "Play/NewGift", "Play/Sniper");
		// Fire gets a FireBtnClick and no route delegate.
		Scenes.Add<FireBtnClick>(p, "Play/Fire");
		for (int i = 1; i <= 8; i++)
			Scenes.Label(p, "Play/yd/Label" + i);
		Scenes.Add<SFY>(p, "Play/yd");
		// ydPanel is the same "Play/yd" object that got the SFY component; Go finds it rather than
		// making a new one.
		play.ydPanel = Scenes.Go(p, "Play/yd");
		play.sniperShot = Scenes.Go(p, "Play/SniperShot");
		// The slider's value is set before DoCameraFovS is added to onChange, so that starting
		// value reaches no listener.
		play.cameraFovS = Scenes.Slider(p, "Play/CameraFov", 0.5f, play.DoCameraFovS);
		play.slight = Scenes.Go(p, "Play/Slight");
		play.snperIcon = Scenes.Go(p, "Play/SniperIcon");
		play.egg = Scenes.Go(p, "Play/Decoy/Egg");
		play.eggBtn = Scenes.Go(p, "Play/Decoy");
		play.gunClip = Scenes.Label(p, "Play/ClipCount/Count");
		play.medicalCount = Scenes.Label(p, "Play/MedicalBtn/Count");
		play.eggCount = Scenes.Label(p, "Play/Decoy/Count");
		play.gCount = Scenes.Label(p, "Play/GenageBtn/Count");
		play.coinsCount = Scenes.Label(p, "Play/righttop/Coins");
		play.killCount = Scenes.Label(p, "Play/righttop/Kills");
		play.curLevel = Scenes.Label(p, "Play/righttop/Level/Value");
		play.leftTime = Scenes.Label(p, "Play/righttop/Time/Value");
		play.task = Scenes.Label(p, "Play/righttop/TaskCount");
		play.taskname = Scenes.Label(p, "Play/righttop/Task/Task");
		// Hiding the Time and Task groups also hides the leftTime and taskname labels already
		// built inside them.
		Scenes.Hidden(Scenes.Go(p, "Play/righttop/Time"));
		Scenes.Hidden(Scenes.Go(p, "Play/righttop/Task"));
		Scenes.Label(p, "Play/leftbotton/RecommandWP/Label");
		play.medicalSS = Scenes.Sprite(p, "Play/MedicalBtn/Icon", atlas);
		play.clipSS = Scenes.Sprite(p, "Play/ClipCount/Icon", atlas);
		play.gSS = Scenes.Sprite(p, "Play/GenageBtn/Icon", atlas);
		play.eggSS = Scenes.Sprite(p, "Play/Decoy/Icon", atlas);
		play.eggCool = Scenes.Sprite(p, "Play/Decoy/Cool", atlas);
		play.gCool = Scenes.Sprite(p, "Play/GenageBtn/Cool", atlas);
		play.genageSprite = Scenes.Sprite(p, "Play/GenageBtn/Sprite", atlas);
		play.tjWpSprite = Scenes.Sprite(p, "Play/leftbotton/RecommandWP/Sprite", atlas);
		play.wpSprite = Scenes.Sprite(p, "Play/SwitchBtn/Sprite", atlas);
		// The health slider starts full, at 1.
		play.bloodSlider = Scenes.Slider(p, "Play/Blood", 1f);

		PauseUI pause = ui.AddComponent<PauseUI>();
		pause.qPause = Scenes.Go(p, "PausePanel");
		pause.ts = Scenes.Add<TweenScale>(p, "PausePanel");
		// Both sliders start at 0.4, and their handlers are added only after that value is set.
		pause.sensitivity = Scenes.Slider(p, "PausePanel/Bottom/SensitivitySliderBar", 0.4f, pause.SensitivityChange);
		pause.smoothSpeedSlider = Scenes.Slider(p, "PausePanel/Bottom/SmoothSpeedSliderBar", 0.4f, pause.SmoothSpeedChange);
		pause.sensitivityValue = Scenes.Label(p, "PausePanel/Bottom/SensitivitySliderBar/Value");
		pause.smoothSpeedLabel = Scenes.Label(p, "PausePanel/Bottom/SmoothSpeedSliderBar/Value");
		pause.slider = Scenes.Slider(p, "PausePanel/Bottom/Slider", 0f);
		Scenes.Buttons(p, route, "PausePanel/Bottom/Resume", "PausePanel/Bottom/Exit", "PausePanel/Bottom/WatchVideo", "PausePanel/Bottom/Game1");
		Scenes.Labels(p, "PausePanel/Bottom/SensitivitySliderBar/Label", "PausePanel/Bottom/Exit/Label", "PausePanel/Bottom/Resume/Label",
			"PausePanel/Bottom/Slider/Label", "PausePanel/Bottom/SmoothSpeedSliderBar/Label", "PausePanel/center/Result", "PausePanel/Bottom/WatchVideo/Label");

		OverUI over = ui.AddComponent<OverUI>();
		over.qOver = Scenes.Go(p, "QOver");
		Scenes.Buttons(p, route, "QOver/bottom/RestartBtn", "QOver/bottom/NextLevelBtn", "QOver/bottom/MenuBtn", "QOver/bottom/ShareBtn",
			"QOver/bottom/RateBtn", "QOver/bottom/RankBtn", "QOver/WatchVideo", "QOver/Game1");
		// nextLevelBtn is the same object the NextLevelBtn button was just built on.
		over.nextLevelBtn = Scenes.Go(p, "QOver/bottom/NextLevelBtn");
		Scenes.Labels(p, "QOver/bottom/RestartBtn/Label", "QOver/bottom/NextLevelBtn/Label", "QOver/bottom/MenuBtn/Label", "QOver/bottom/RankBtn/Label",
			"QOver/bottom/Slider/Label", "QOver/center/GameObject/HeadShot/HeadShot", "QOver/center/GameObject/killed/Killed",
			"QOver/center/GameObject/time/HeadShot", "QOver/center/GameObject/Reward/Label", "QOver/center/GameObject/level/HeadShot", "QOver/WatchVideo/Label");
		over.slider = Scenes.Slider(p, "QOver/bottom/Slider", 0f);
		over.kills = Scenes.Label(p, "QOver/center/GameObject/killed/Value");
		over.headShots = Scenes.Label(p, "QOver/center/GameObject/HeadShot/Value");
		over.time = Scenes.Label(p, "QOver/center/GameObject/time/Value");
		over.reward = Scenes.Label(p, "QOver/center/GameObject/Reward/Value");
		over.levelObj = Scenes.Go(p, "QOver/center/GameObject/level");
		over.level = Scenes.Label(p, "QOver/center/GameObject/level/Value");
		over.result = Scenes.Label(p, "QOver/center/Result");
		over.mode = Scenes.Label(p, "QOver/center/Mode");
		// starsParent holds one object, the parent of the three stars and StarBg.
		over.starsParent = new GameObject[] { Scenes.Go(p, "QOver/Stars") };
		over.stars = new GameObject[] { Scenes.Go(p, "QOver/Stars/Star1"), Scenes.Go(p, "QOver/Stars/Star2"), Scenes.Go(p, "QOver/Stars/Star3") };
		over.starBg = Scenes.Go(p, "QOver/Stars/StarBg");

		TJWpUI offer = ui.AddComponent<TJWpUI>();
		offer.tJWpUI = Scenes.Go(p, "TjWp");
		Scenes.Buttons(p, route, "TjWp/bottom/OK", "TjWp/bottom/Unlock");
		Scenes.Labels(p, "TjWp/bottom/RestartBtn/Label", "TjWp/bottom/NextLevelBtn/Background/Label", "TjWp/center/UI_frame00/Result");
		offer.gunName = Scenes.Label(p, "TjWp/center/Info/Name");
		offer.gunSprite = Scenes.Sprite(p, "TjWp/center/Info/Gun", atlas);
		offer.price = Scenes.Label(p, "TjWp/center/Info/Price");

		// Scenes.Add creates DTPanel and puts QDT on it; DTPanel itself stays active.
		QDT qdt = Scenes.Add<QDT>(p, "DTPanel");
		qdt.enemyBlood = Scenes.Slider(p, "DTPanel/EnemyBlood", 1f);
		qdt.enemyBloodS = Scenes.Slider(p, "DTPanel/EnemyBloodS", 1f);
		qdt.wave = Scenes.Label(p, "DTPanel/Wave");
		Scenes.Add<TweenScale>(p, "DTPanel/Wave");
		qdt.headShot = Scenes.Add<TweenAlpha>(p, "DTPanel/HeadShot");
		qdt.rounds = Scenes.Add<TweenPosition>(p, "DTPanel/Rounds");
		qdt.roundCount = Scenes.Label(p, "DTPanel/Rounds/Count");
		qdt.breakBombSlider = Scenes.Slider(p, "DTPanel/BreakBomb", 0f);
		qdt.rescueHostageSlider = Scenes.Slider(p, "DTPanel/RescueHostage", 0f);
		qdt.warning = Scenes.Add<TweenAlpha>(p, "DTPanel/Warning");
		qdt.resultTSWin = Scenes.Add<TweenScale>(p, "DTPanel/Win");
		qdt.resultTSLost = Scenes.Add<TweenScale>(p, "DTPanel/Lost");
		// win and lost are the objects that carry the two result tweens.
		qdt.win = qdt.resultTSWin.gameObject;
		qdt.lost = qdt.resultTSLost.gameObject;
		// This label starts with the text "+0Coins"; the scene's other labels start empty.
		qdt.coinsLabel = Scenes.Label(p, "DTPanel/AddCoins", "+0Coins");
		Scenes.Labels(p, "DTPanel/BreakBomb/Label", "DTPanel/HeadShot/Label", "DTPanel/RescueHostage/Label", "DTPanel/Wave/Label");
		// Eleven objects are deactivated, and their children go with them, such as Rounds/Count
		// and the labels under BreakBomb, HeadShot, RescueHostage and Wave.
		foreach (Component c in new Component[] { qdt.enemyBlood, qdt.enemyBloodS, qdt.wave, qdt.headShot, qdt.rounds, qdt.breakBombSlider,
			qdt.rescueHostageSlider, qdt.warning, qdt.resultTSWin, qdt.resultTSLost, qdt.coinsLabel })
			c.gameObject.SetActive(false);

		// Common adds the coin shop, gift, message and UnityAds components to ui, under this
		// scene's Panels.
		Scenes.Common(ui, p, route);
		ui.AddComponent<Ads>();
		return play;
	}

	static GameObject Prefab<T>(string name) where T : Component
	{
		GameObject go = new GameObject(name);
		go.AddComponent<T>();
		// Callers keep the object that Host.MakePrefab returns, not go.
		return Host.MakePrefab(go);
	}

	/// <summary>A particle effect that removes itself after its duration.</summary>
	static GameObject Effect(string name, float duration)
	{
		GameObject effect = Prefab<ParticleSystem>(name);
		effect.AddComponent<EffectAdapte>();
		// DestroyEffect gets the duration passed in, 0.5 or 1 second for the effects built here.
		effect.AddComponent<DestroyEffect>().duration = duration;
		return effect;
	}

	/// <summary>An enemy: body and head colliders, an agent and its clips.</summary>
	static T Enemy<T>(string name, string tag, float blood, params string[] clips) where T : RoleImp
	{
		GameObject enemy = new GameObject(name);
		enemy.tag = tag;
		enemy.AddComponent<NavMeshAgent>();
		Animation animation = enemy.AddComponent<Animation>();
		foreach (string clip in clips)
			animation.AddClip(new AnimationClip(clip, clip == "hited" ? 0.5f : 1f), clip);
		T role = enemy.AddComponent<T>();
		role.fullBlood = blood;
		// The body collider is centred 1 unit up; the head is a child 1.75 up with its own
		// collider of radius 0.3, and headObj points to it.
		enemy.AddComponent<Collider>().center = new Vector3(0f, 1f, 0f);
		GameObject head = Scenes.Go(enemy.transform, "head");
		head.transform.localPosition = new Vector3(0f, 1.75f, 0f);
		head.AddComponent<Collider>().radius = 0.3f;
		role.headObj = head.transform;
		return role;
	}

	/// <summary>A zombie with its sounds; the boss is larger.</summary>
	static GameObject Zombie(string name, float blood, bool boss)
	{
		// Zombies are tagged "Zombie" and gangsters "Gangsters"; their clip lists differ only in
		// "attack" against "shoot".
		ZombieQ zombieQ = Enemy<ZombieQ>(name, "Zombie", blood, "idle", "walk", "attack", "hited", "death");
		zombieQ.roarTime = new Vector2(1f, 4f);
		// hidePoints is an empty array rather than null.
		zombieQ.hidePoints = new GameObject[0];
		Scenes.Sounds(zombieQ.gameObject.AddComponent<ZBSound>());
		zombieQ.gameObject.AddComponent<ZombieQAnim>();
		if (boss)
			zombieQ.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
		// This and Gangster return the MakePrefab result instead of the component.
		return Host.MakePrefab(zombieQ.gameObject);
	}

	/// <summary>A gangster with its gun sounds.</summary>
	static GameObject Gangster()
	{
		GangsterQ gangster = Enemy<GangsterQ>("Gangster", "Gangsters", 100f, "idle", "walk", "shoot", "hited", "death");
		gangster.gameObject.AddComponent<GangsterSoundControllerNew>();
		return Host.MakePrefab(gangster.gameObject);
	}

	static Transform[] Points(Transform parent, string name, params Vector3[] at)
	{
		Transform[] points = new Transform[at.Length];
		for (int i = 0; i < at.Length; i++)
		{
			// Names count from 1: name "HostageMode/Place" with i = 0 gives "HostageMode/Place1".
			// Go parents it first, and the world position is set after.
			points[i] = Scenes.Go(parent, name + (i + 1)).transform;
			points[i].position = at[i];
		}
		return points;
	}
}
