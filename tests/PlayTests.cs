// The gameplay scene's jobs, each from the start, and the rules they rest on.
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

/// <summary>
/// Most tests start a ZombieMode round and count from the values it opens with: 5000 coins, a Galil
/// with 35 bullets and 5 clips, 3 medkits, 2 decoys and level 1. The numbers derived in the
/// comments below build on these.
/// </summary>
public class PlayTests : GameTest
{
	/// <summary>
	/// Transform.Find with a plain name searches only direct children, so a zombie without a direct
	/// "head" child makes .gameObject throw; the tests aim at this child to score head hits.
	/// </summary>
	static GameObject Head(GameObject zombie)
	{
		return zombie.transform.Find("head").gameObject;
	}

	/// <summary>The clips the object's sources are playing, joined by commas.</summary>
	static string Clip(string path)
	{
		return Clip(Find(path));
	}

	/// <summary>
	/// Only playing sources count, and their clip names are joined in component order with no
	/// spaces, so a silent object gives the empty string that the gangster search and the
	/// Assert.Empty checks rely on.
	/// </summary>
	static string Clip(GameObject go)
	{
		System.Collections.Generic.List<string> clips = new System.Collections.Generic.List<string>();
		foreach (AudioSource source in go.GetComponents<AudioSource>())
			if (source.isPlaying)
				clips.Add(source.clip.name);
		return string.Join(",", clips);
	}

	[Fact]
	public void HudShowsTheRoundsCountsBlinksEmptyStockAndFillsTheCooldown()
	{
		PlayRound("ZombieMode");
		// In order, the six labels are bullets/clips, medkits, coins, decoys, kills out of a
		// target of 3, and the level; this mode hides the time and task labels.
		Assert.Equal(new[] { "35/5", "X3", "5000", "X2", "0/3", "1" }, new[] { Text("ClipCount/Count"), Text("MedicalBtn/Count"),
			Text("righttop/Coins"), Text("Decoy/Count"), Text("righttop/Kills"), Text("righttop/Level/Value") });
		Assert.Equal("p90", Find("RecommandWP/Sprite").GetComponent<UISprite>().spriteName);
		Assert.False(Shown("righttop/Time") || Shown("righttop/Task"));
		UISprite medical = Find("MedicalBtn/Icon").GetComponent<UISprite>();
		// With the medkit stock at zero, the icon turns red on the next step and is white again
		// 0.6 s later, which is the blink.
		GameR.propManager.getMedical().setCount(0, false);
		Host.Step();
		Assert.Equal(Color.red, medical.color);
		Wait(0.6f);
		Assert.Equal(Color.white, medical.color);
		Touch("Play/Decoy");
		// The decoy test puts the cooldown just over 30 s, so 15 s in, the fill reads 0.5 to one
		// decimal place.
		Wait(15f);
		Assert.True(Shown("Decoy/Cool"));
		Assert.Equal(0.5f, Find("Decoy/Cool").GetComponent<UISprite>().fillAmount, 1);
	}

	[Fact]
	public void HudButtonsSwitchBuyJumpCrouchAndOpenTheirPanels()
	{
		PlayRound("ZombieMode");
		// The switch button toggles between the two carried guns, TMP and Galil, and only the
		// active gun's model is shown.
		Touch("Play/SwitchBtn");
		Assert.Equal((int)GUNS.TMP, Player.curSelectedGun);
		Assert.True(Shown("Weapons/TMP") && !Shown("Weapons/Galil"));
		Touch("Play/SwitchBtn");
		Assert.Equal((int)GUNS.Galil, Player.curSelectedGun);
		// Touching the clip counter buys clips: 5 becomes 10 for 500 coins, so 5000 drops to 4500.
		Touch("Play/ClipCount");
		Assert.Equal(10, GameR.weaponManager.GetWeapon((int)GUNS.Galil).clips);
		Assert.Equal(4500, Player.coins);
		Touch("Play/Jump");
		Host.Step();
		Assert.True(Find("PlayerObj").transform.position.y > 1f);
		Touch("Play/Crouch");
		Assert.Equal(0.1f, Find("Main Camera").transform.localPosition.y, 3);
		// The first touch selects the bomb; a second touch with the bomb already selected leaves 8
		// in the selected grenade stock.
		Touch("Play/GenageBtn");
		Assert.Equal((int)GUNS.Bomb, Player.curSelectedGun);
		Assert.True(Shown("Weapons/Bomb"));
		Touch("Play/GenageBtn");
		Assert.Equal(8, GameR.propManager.getCurSelectedGrenades().count);
		// Each panel sets its own gameState, and closing it returns the state to GAMEPLAY.
		Touch("Play/leftbotton/RecommandWP");
		Assert.Equal(GameState.WPTJ, GameR.gameState);
		Touch("TjWp/bottom/OK");
		Touch("Play/NewGift");
		Assert.Equal(GameState.NEWPGIFT, GameR.gameState);
		Touch("NewPGift/Close");
		Assert.Equal(GameState.GAMEPLAY, GameR.gameState);
	}

	[Fact]
	public void MedkitHealsFortyUpToAHundredNeverAtFullHealthAndIsBoughtWhenOut()
	{
		PlayRound("ZombieMode");
		PropR medical = GameR.propManager.getMedical();
		// At full health a touch uses nothing, so the count stays at 3.
		Touch("Play/MedicalBtn");
		Assert.Equal(3, medical.count);
		Player.setBlood(30);
		// 30 + 40 = 70, and the bar shows 70/100 = 0.7.
		Touch("Play/MedicalBtn");
		Assert.Equal(70f, Player.blood);
		Assert.Equal(0.7f, Find("Play/Blood").GetComponent<UISlider>().value, 3);
		// 70 + 40 would be 110, but health is capped at 100, and this second heal leaves 1 medkit.
		Touch("Play/MedicalBtn");
		Assert.Equal(100f, Player.blood);
		Assert.Equal(1, medical.count);
		// A touch with an empty stock buys 5 for 1000 coins (5000 becomes 4000) instead of
		// healing.
		medical.setCount(0, false);
		Touch("Play/MedicalBtn");
		Assert.Equal(5, medical.count);
		Assert.Equal(4000, Player.coins);
	}

	[Fact]
	public void DecoyIsThrownThenCoolsDownThenIsBoughtWhenOut()
	{
		PlayRound("ZombieMode");
		// The crystal gets a large health pool so that it outlasts the 31 s wait; the time-up test
		// shows it falling within 30 s otherwise.
		ZombieQModeManager.crystalBlood = 100000;
		Touch("Play/Decoy");
		Assert.True(Egg.bHasEgg || Host.Find("Egg(Clone)") != null);
		Assert.Equal(1, GameR.propManager.getDecoy().count);
		// A touch during the cooldown only shows the cooling message and spends nothing.
		Touch("Play/Decoy");
		Assert.Equal(GameStringR.eCooling, Text("Panels/Message"));
		Assert.Equal(1, GameR.propManager.getDecoy().count);
		// After 31 s the cooldown is over, so this throw uses the last decoy; the next touch, at
		// zero, buys 5.
		Wait(31f);
		Touch("Play/Decoy");
		Assert.Equal(0, GameR.propManager.getDecoy().count);
		Touch("Play/Decoy");
		Assert.Equal(5, GameR.propManager.getDecoy().count);
	}

	[Fact]
	public void OnlyASniperScopesAndItsSliderSetsTheZoomAndTheSightBar()
	{
		PlayRound("ZombieMode");
		// With the Galil, the zoom button does nothing; only the AWP can scope.
		Touch("Play/Zoom");
		Assert.False(Player.playerManager.bSight);
		GameR.weaponManager.GetWeapon((int)GUNS.AWP).setActive(true);
		GameR.weaponManager.SwitchWeapon((int)GUNS.AWP);
		// Scoping hides the gun model and shows the zoom slider. After one step the field of view
		// is 41.5, and moving the slider to 1 raises it to 60.
		Touch("Play/Zoom");
		Assert.True(Player.playerManager.bSight && Shown("Play/CameraFov") && !Shown("Weapons/AWP/Mesh"));
		Host.Step();
		Assert.Equal(41.5f, Camera.main.fieldOfView, 2);
		Find("Play/CameraFov").GetComponent<UISlider>().value = 1f;
		Host.Step();
		Assert.Equal(60f, Camera.main.fieldOfView, 2);
		// While scoped, enemy health shows in the scope variant of the bar, not the normal one.
		Shoot(Zombies()[1], 0.05f);
		Assert.True(Shown("DTPanel/EnemyBloodS") && !Shown("DTPanel/EnemyBlood"));
		Touch("Play/Zoom");
		Assert.False(Player.playerManager.bSight || Shown("Play/CameraFov"));
		Assert.True(Shown("Weapons/AWP/Mesh"));
	}

	[Fact]
	public void HeldFireShootsWithSoundAndEffectsHitsHarderOnTheHeadAndReloads()
	{
		PlayRound("ZombieMode");
		GameObject zombie = Zombies()[0];
		ZombieQ role = zombie.GetComponent<ZombieQ>();
		// One body shot: bullets go from 35 to 34, shot and hit counters go to 1, and health drops
		// from 100 to 75, so the bar reads 0.75.
		Shoot(zombie, 0.1f);
		Assert.Equal(RoleState.Hited, role.roleState);
		Assert.Equal(new[] { 34, 1, 1 }, new[] { GameR.weaponManager.GetWeapon((int)GUNS.Galil).bullets, Player.shootCount, Player.shoothited });
		Assert.Equal(75f, role.blood);
		Assert.Equal("Shoot", Clip("Weapons/Galil"));
		Assert.True(GamePlayR.gameRes.fireEffect.isPlaying);
		Assert.Equal(Find("Weapons/Galil").transform.position.z, GamePlayR.gameRes.fireEffect.transform.position.z, 3);
		Assert.NotNull(Host.Find("BloodGreen(Clone)"));
		Assert.Equal(0.75f, Find("DTPanel/EnemyBlood").GetComponent<UISlider>().value);
		// A head shot takes 75 down to 25, a 50-point hit, which is double the body's 25.
		Shoot(Head(zombie), 0.1f);
		Assert.Equal(25f, role.blood);
		// Reloading with 34 bullets left uses a whole clip: the gun refills to 35 and clips drop
		// from 5 to 4. The clipout sound gives way to clipin 1.7 s later, and the zombie goes from
		// Hited back to FindingPlayer.
		Touch("Play/ReloadBtn");
		Host.Step();
		Assert.Equal(new[] { 35, 4 }, new[] { GameR.weaponManager.GetWeapon((int)GUNS.Galil).bullets, GameR.weaponManager.GetWeapon((int)GUNS.Galil).clips });
		Assert.Equal("clipout", Clip("Weapons/Galil"));
		Wait(1.7f);
		Assert.Equal("clipin", Clip("Weapons/Galil"));
		Assert.Equal(RoleState.FindingPlayer, role.roleState);
	}

	[Fact]
	public void AZombieOnItsWayDrawnByThePlayerNearItHitsHim()
	{
		PlayRound("ZombieMode");
		GameObject zombie = Zombies()[0];
		// Steps the game until Scenes.Walk reports that the player has reached the zombie.
		while (!Scenes.Walk(zombie, 0.05f))
			Host.Step();
		Wait(2f);
		Assert.Equal(RoleState.Fighting, zombie.GetComponent<ZombieQ>().roleState);
		Assert.True(Player.blood < 100f);
		// The health bar mirrors Player.blood / 100 after the zombie's hits.
		Assert.Equal(Player.blood / 100f, Find("Play/Blood").GetComponent<UISlider>().value, 3);
	}

	[Fact]
	public void AGrenadeHurtsEveryZombieWithinItsPowerAndNoneBeyond()
	{
		PlayRound("ZombieMode");
		// The 10 s wait lets the zombies close in; the third one is then moved far away to test
		// the blast's reach.
		Wait(10f);
		GameObject far = Zombies()[2];
		float blood = far.GetComponent<ZombieQ>().blood;
		far.transform.position = new Vector3(40f, 0f, 40f);
		Touch("Play/GenageBtn");
		Scenes.Aim(Find("Crystal"));
		Shoot(Find("Crystal"), 0.05f);
		Assert.Equal(2, GameR.propManager.getCurSelectedGrenades().count);
		Wait(1f);
		Assert.NotNull(Host.Find("BombExplosion(Clone)"));
		// The far zombie's health is unchanged. One zombie near the crystal is killed, and another
		// is left at 20; the ternary skips the far one when picking which zombie to read.
		Assert.Equal(blood, far.GetComponent<ZombieQ>().blood);
		Assert.Equal(1, ZombieQModeManager.killedCount);
		Assert.Equal(20f, Zombies()[0] == far ? Zombies()[1].GetComponent<ZombieQ>().blood : Zombies()[0].GetComponent<ZombieQ>().blood);
	}

	[Fact]
	public void ZombiesAttackTheCrystalOncePerClipAndKillingThemAllWinsWithTheirReward()
	{
		PlayRound("ZombieMode");
		Vector3 start = Zombies()[0].transform.position;
		Wait(12f);
		// After 12 s the first zombie is nearer the origin than where it started.
		Assert.True(Vector3.Distance(Zombies()[0].transform.position, Vector3.zero) < Vector3.Distance(start, Vector3.zero));
		// The crystal has lost health, and the % 10 check holds only when every hit removes a
		// multiple of ten.
		Assert.True(ZombieQModeManager.crystalBlood < 300f && ZombieQModeManager.crystalBlood % 10 == 0);
		Assert.Equal(RoleState.FightingDestroyObj, Zombies()[0].GetComponent<ZombieQ>().roleState);
		// A head kill shows the +10 coin text, counts one headshot and plays zombieDie on the
		// GamePlay object.
		Shoot(Head(Zombies()[0]), 2f);
		Assert.Equal("+10金币", Text("DTPanel/AddCoins"));
		Assert.Equal(1, ZombieQModeManager.headshots);
		Assert.Contains("zombieDie", Clip("GamePlay"));
		KillAll();
		Assert.NotNull(Host.Find("ZombieDieExplosion(Clone)"));
		Wait(2.1f);
		Assert.Equal(GameState.QGAMEOVER, GameR.gameState);
		Assert.Equal("你赢了!", Text("QOver/center/Result"));
		// Three kills, all to the head, give a reward of 30. Coins rise by the reward alone: 5000
		// + 30 = 5030.
		Assert.Equal(new[] { "3", "3", "30" }, new[] { Text("killed/Value"), Text("HeadShot/Value"), Text("Reward/Value") });
		Assert.Equal(5030, Player.coins);
	}

	[Fact]
	public void ACrystalBeatenBelowZeroLosesTheRoundAsTimeUp()
	{
		PlayRound("ZombieMode");
		// Left alone, the crystal falls within 30 s. The round then ends with the time-up text in
		// red, and the player's health is set to 0.
		Wait(30f);
		Assert.Equal(GameState.QGAMEOVER, GameR.gameState);
		Assert.Equal("时间到", Text("QOver/center/Result"));
		Assert.Equal(Color.red, Find("QOver/center/Result").GetComponent<UILabel>().color);
		Assert.Equal(0f, Player.blood);
	}

	[Fact]
	public void ZombiesTurnToTheDecoyWhileItLivesThenBackToTheCrystal()
	{
		PlayRound("ZombieMode");
		Touch("Play/Decoy");
		Host.Step();
		// On the step after the throw, every zombie switches to FindingEggObj.
		foreach (GameObject zombie in Zombies())
			Assert.Equal(RoleState.FindingEggObj, zombie.GetComponent<ZombieQ>().roleState);
		// By 11 s the egg is gone, and each zombie is back on the crystal, either finding or
		// fighting it.
		Wait(11f);
		Assert.Null(Host.Find("Egg(Clone)"));
		foreach (GameObject zombie in Zombies())
			Assert.Contains(zombie.GetComponent<ZombieQ>().roleState, new[] { RoleState.FindingDestroyObj, RoleState.FightingDestroyObj });
	}

	[Fact]
	public void EliteZombiesHuntThePlayerEachKillBringsAnotherAndDeathEndsTheRound()
	{
		PlayRound("EliteMode");
		Assert.Equal(RoleState.FindingPlayer, Zombies()[0].GetComponent<ZombieQ>().roleState);
		// A head kill in EliteMode spawns a replacement after one step, so 3 zombies stay in play,
		// and each kill is worth 20 coins.
		Shoot(Head(Zombies()[0]), 2f);
		Assert.Equal(1, EliteQModeManager.killedCount);
		Host.Step();
		Assert.Equal(3, Zombies().Length);
		Assert.Equal(20, GameManagerR.rewardCoins);
		// Within 20 s the hunting zombies kill the player. The result is a loss, with 1 elite kill
		// and coins at 5000 + 20 = 5020.
		Wait(20f);
		Assert.Equal(GameState.QGAMEOVER, GameR.gameState);
		Assert.Equal("你失败了", Text("QOver/center/Result"));
		Assert.Equal(1, Player.EKills);
		Assert.Equal(5020, Player.coins);
	}

	[Fact]
	public void StandingAtABombFillsTheDefuseBarWithItsSoundAndTheLastOneWins()
	{
		PlayLevel("02BreakBombBtn", 1);
		Assert.Equal("90", Text("righttop/Time/Value"));
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Gangsters").Length);
		KillAll("Gangsters");
		// The 84 s wait leaves only a few seconds on the 90 s clock, so the defuse has to finish
		// in the last seconds.
		Wait(84f);
		while (!Scenes.Walk(Find("BombSite(Clone)"), 0.05f))
			Host.Step();
		Host.Step();
		Assert.Equal("defuse", Clip("GamePlay"));
		Wait(1f);
		Assert.True(Shown("DTPanel/BreakBomb"));
		// After 1 s the bar is between 0.2 and 0.5, so at a steady rate a full defuse takes 2 to 5
		// s; 3 s more completes it here.
		Assert.InRange(Find("DTPanel/BreakBomb").GetComponent<UISlider>().value, 0.2f, 0.5f);
		Wait(3f);
		Assert.Equal(1, BreakBombModeManager.hasBreakedBombCount);
		Assert.True(Shown("DTPanel/Win"));
		// The clock stops at 1 when the bomb is defused, and the win unlocks level 2.
		Assert.Equal("1", Text("righttop/Time/Value"));
		Wait(2.1f);
		Assert.Equal("你赢了!", Text("QOver/center/Result"));
		Assert.Equal(2, GameR.modeManager.getBombBreakModeLevel(0));
	}

	[Fact]
	public void AHostageStoodByIsRescuedButTheOthersNotInTimeLoseTheRoundAsTimeUp()
	{
		// The level is set to 2 beforehand, so the lost round must leave it at 2.
		GameR.modeManager.setHostageRescueModeLevel(0, 2);
		PlayLevel("03RescueHostageBtn", 1);
		KillAll("Gangsters");
		Assert.Equal("3/3", Text("righttop/Kills"));
		while (!Scenes.Walk(Find("Hostage(Clone)"), 0.05f))
			Host.Step();
		Wait(1f);
		Assert.True(Shown("DTPanel/RescueHostage"));
		Wait(3f);
		// Standing by a hostage for about 4 s rescues one of the two, and the progress bar hides
		// again.
		Assert.Equal("1/2", Text("righttop/TaskCount"));
		Assert.False(Shown("DTPanel/RescueHostage"));
		int left = int.Parse(Text("righttop/Time/Value"));
		Touch("Play/leftbotton/RecommandWP");
		Wait(5f);
		Touch("TjWp/bottom/OK");
		Wait(1f);
		// The offer panel does not stop the clock: 5 s in the panel plus 1 s after it take 6 s
		// off.
		Assert.Equal(left - 6, int.Parse(Text("righttop/Time/Value")));
		Wait(left);
		Assert.Equal("时间到", Text("QOver/center/Result"));
		Assert.Equal(2, GameR.modeManager.getHostageRescueModeLevel(0));
	}

	[Fact]
	public void PauseStopsTimeSetsTheSlidersResumesAndExitsToTheMenu()
	{
		PlayRound("ZombieMode");
		Touch("Play/Pause");
		Assert.Equal(GameState.PAUSE, GameR.gameState);
		// While paused, Time.time does not advance across a 1 s wait.
		float time = Time.time;
		Wait(1f);
		Assert.Equal(time, Time.time);
		Find("SensitivitySliderBar").GetComponent<UISlider>().value = 0.9f;
		Find("SmoothSpeedSliderBar").GetComponent<UISlider>().value = 0.15f;
		// A slider at 0.9 reads 2.00 for sensitivity, and 0.15 reads 0.50 for smoothing; Resume
		// saves both to PlayerPrefs.
		Assert.Equal("2.00", Text("SensitivitySliderBar/Value"));
		Assert.Equal("0.50", Text("SmoothSpeedSliderBar/Value"));
		Touch("PausePanel/Bottom/Resume");
		Assert.Equal(GameState.GAMEPLAY, GameR.gameState);
		Assert.Equal(2f, PlayerPrefs.GetFloat("SensitivityValue"), 3);
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("SmoothSpeed"), 3);
		Escape();
		Assert.Equal(GameState.PAUSE, GameR.gameState);
		// Exit passes through PROGRESS, and 0.5 s later scene 0 is loaded in the LEVEL state.
		Touch("PausePanel/Bottom/Exit");
		Assert.Equal(GameState.PROGRESS, GameR.gameState);
		Wait(0.5f);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(GameState.LEVEL, GameR.gameState);
	}

	[Fact]
	public void GameOverShowsStarsAndItsButtonsPlayTheNextLevelCallTheBridgeOrLeave()
	{
		PlayRound("ZombieMode");
		KillAll();
		Wait(5.1f);
		// A first win gives 3 stars and unlocks level 2. Next then starts level 2, which has 5
		// zombies.
		Assert.True(Shown("Stars/Star3"));
		Assert.Equal(3, GameR.modeManager.getStars(GameMode.ZombieMode, 0, 1));
		Assert.Equal(2, GameR.modeManager.zombieModeLevel);
		Touch("QOver/bottom/NextLevelBtn");
		Host.Step();
		Assert.Equal(GameState.GAMEPLAY, GameR.gameState);
		Assert.Equal(5, Zombies().Length);
		// ShowGameOver(0) opens the over screen without a win; restarting from it still replays
		// level 2, and so does restarting after a real win.
		OverUI.overUIScript.ShowGameOver(0);
		Touch("QOver/bottom/RestartBtn");
		Host.Step();
		Assert.Equal(2, ZombieQModeManager.curSelectLevel);
		KillAll();
		Wait(5.1f);
		Touch("QOver/bottom/RestartBtn");
		Host.Step();
		Assert.Equal(2, ZombieQModeManager.curSelectLevel);
		OverUI.overUIScript.ShowGameOver(0);
		// Clearing the recorded calls lets the rate, share and Game1 touches each be counted as
		// exactly one call.
		AndroidJavaClass.calls.Clear();
		Touch("QOver/bottom/RateBtn");
		Touch("QOver/bottom/ShareBtn");
		Touch("QOver/Game1");
		Assert.Equal(3, AndroidJavaClass.calls.Count);
		FinishVideos();
		Touch("QOver/WatchVideo");
		Assert.Equal("10130", Text("righttop/Coins"));
		// Escape on the over screen returns to the menu through PROGRESS and counts once in
		// ydcount.
		Escape();
		Assert.Equal(GameState.PROGRESS, GameR.gameState);
		Wait(0.5f);
		Assert.Equal(GameState.LEVEL, GameR.gameState);
		Assert.Equal(1, GameR.gameManager.ydcount);
	}

	[Fact]
	public void StarsFollowTheHitRatioAndOnlyRiseAndOnlyTheHighestLevelUnlocksTheNext()
	{
		PlayLevel("02BreakBombBtn", 1);
		// Each row is {hits, shots, expected stars}. A 6/10 ratio gives 2 stars, and 3/10 still
		// shows 2 because stars never drop; 8/10 gives 3.
		int[][] rounds = { new[] { 6, 10, 2 }, new[] { 3, 10, 2 }, new[] { 8, 10, 3 } };
		foreach (int[] round in rounds)
		{
			// Level 1 is reselected before each win, so only the first win, made while it is the
			// highest level, unlocks level 2.
			BreakBombModeManager.curSelectLevel = 1;
			Player.shoothited = round[0];
			Player.shootCount = round[1];
			GameR.gameManager.SetbWin(true);
			OverUI.overUIScript.ShowGameOver(0);
			Assert.Equal(round[2], GameR.modeManager.getStars(GameMode.BreakBomb, 0, 1));
		}
		Assert.Equal(2, GameR.modeManager.getBombBreakModeLevel(0));
		Assert.Equal(2, BreakBombModeManager.curSelectLevel);
	}

	[Fact]
	public void EachRoundWearsTheArmorAndGlovesInUseAndAWornOutOneIsUsedUp()
	{
		PropR armor = GameR.propManager.getCurSelectedArmor();
		PropR gloves = GameR.propManager.getCurSelectedGloves();
		// The counts are set before the round so that these items are worn from its start.
		armor.setCount(1, false);
		gloves.setCount(2, false);
		PlayLevel("02BreakBombBtn", 1);
		// Each ShowGameOver(0) ends a round and wears both items. After one, the armor shows 2
		// damage; after three, the armor count is 0 and the gloves are at 1 with 3 damage.
		OverUI.overUIScript.ShowGameOver(0);
		Assert.Equal(2, armor.getDamage());
		OverUI.overUIScript.ShowGameOver(0);
		OverUI.overUIScript.ShowGameOver(0);
		Assert.Equal(new[] { 0, 1, 3 }, new[] { armor.count, gloves.count, gloves.getDamage() });
		// With the armor used up, another round end shows the lost text.
		OverUI.overUIScript.ShowGameOver(0);
		Assert.Equal(0, armor.count);
		Assert.Equal("你失败了", Text("QOver/center/Result"));
	}

	[Fact]
	public void ACompetitiveRoundIsWonByKillingEveryGangsterWithShotsAndAGrenadeAndCountsForItsMap()
	{
		PlayLevel("01CompetitiveBtn", 2);
		Assert.True(Shown("DTPanel/Rounds"));
		Assert.Equal("1", Text("DTPanel/Rounds/Count"));
		GameObject gangster = GameObject.FindGameObjectsWithTag("Gangsters")[0];
		// The gangster is moved to the origin and hit by a thrown grenade; within 1 s its tag
		// becomes GangstersDeath.
		gangster.transform.position = Vector3.zero;
		Touch("Play/GenageBtn");
		Shoot(gangster, 0.05f);
		Wait(1f);
		Assert.Equal("GangstersDeath", gangster.tag);
		// The player switches back to the gun before the remaining kills.
		Touch("Play/SwitchBtn");
		KillAll("Gangsters");
		Assert.Equal("4/4", Text("righttop/Kills"));
		Assert.True(Shown("DTPanel/Win"));
		Wait(2.1f);
		Assert.Equal("你赢了!", Text("QOver/center/Result"));
		// Four kills, three of them headshots, give a reward of 80, which is 20 per kill. CWin is
		// 1 and CKills is 4, and getCTJ(1) resets CWin to 0.
		Assert.Equal(new[] { "4", "3", "80" }, new[] { Text("killed/Value"), Text("HeadShot/Value"), Text("Reward/Value") });
		Assert.Equal(new[] { 1, 4 }, new[] { Player.CWin, Player.CKills });
		Player.getCTJ(1);
		Assert.Equal(0, Player.CWin);
		Touch("QOver/bottom/RankBtn");
		// The rank button sends the leaderboard request as the most recent recorded call.
		Assert.Equal("org.roid.sharp.ILBridge.ShowLeaderboardsRequested(1, 6)", AndroidJavaClass.calls[AndroidJavaClass.calls.Count - 1]);
	}

	[Fact]
	public void GangstersInSightFireWithTheirGunsSoundsReloadAndKillThePlayer()
	{
		PlayLevel("01CompetitiveBtn", 1);
		GameObject shooter = null;
		// Steps the game up to 2400 times until any gangster is playing a clip.
		for (int i = 0; i < 2400 && shooter == null; i++)
		{
			Host.Step();
			foreach (GameObject gangster in GameObject.FindGameObjectsWithTag("Gangsters"))
				if (Clip(gangster) != "")
					shooter = gangster;
		}
		Assert.Contains(Clip(shooter), new[] { "m4shoot1", "m4shoot2", "ak47Shoot" });
		// Lowercasing matches both capitalizations of the reload clip, and the check for "lipout"
		// accepts either spelling.
		for (int i = 0; i < 400 && !Clip(shooter).ToLower().Contains("clipout"); i++)
			Host.Step();
		Assert.Contains("lipout", Clip(shooter));
		float blood = Player.blood;
		Assert.True(blood < 100f);
		// With sound off, the player's health keeps falling while the shooter stays silent.
		GameR.bSound = false;
		Wait(5f);
		Assert.True(Player.blood < blood);
		Assert.Empty(Clip(shooter));
		// Steps the game up to 2400 times until the game is over; the Lost banner shows first, and
		// the result follows 2.1 s later.
		for (int i = 0; i < 2400 && !GameR.gameManager.bGameOver; i++)
			Host.Step();
		Assert.True(Shown("DTPanel/Lost"));
		Wait(2.1f);
		Assert.Equal("你失败了", Text("QOver/center/Result"));
		Assert.Equal(0f, Player.blood);
	}

	[Fact]
	public void WeaponOfferShowsTheSizedIconAndUnlockBuysAndSwitchesToIt()
	{
		PlayRound("ZombieMode");
		Touch("Play/leftbotton/RecommandWP");
		UISprite gun = Find("TjWp/center/Info/Gun").GetComponent<UISprite>();
		// The offer shows the P90 icon at 95×100, with its name and a price of 3000.
		Assert.Equal(new[] { 95, 100 }, new[] { gun.width, gun.height });
		Assert.Equal("P90冲锋枪", Text("TjWp/center/Info/Name"));
		Assert.Equal("3000金币", Text("TjWp/center/Info/Price"));
		// Unlocking costs 3000 (5000 becomes 2000), switches to the P90, closes the panel and
		// moves the offer on to the m4a1.
		Touch("TjWp/bottom/Unlock");
		Assert.Equal(2000, Player.coins);
		Assert.Equal((int)GUNS.P90, Player.curSelectedGun);
		Assert.True(Shown("Weapons/P90") && !Shown("TjWp"));
		Assert.Equal("m4a1", Find("RecommandWP/Sprite").GetComponent<UISprite>().spriteName);
	}

	[Fact]
	public void OverlayFlipsTheWaveWarnsOfBossesRaisesCoinsAndShowsTheResult()
	{
		// Starting at level 2 gives the round a second wave with a boss.
		GameR.modeManager.SetZombieModeLevel(2);
		PlayRound("ZombieMode");
		UILabel wave = Find("DTPanel/Wave").GetComponent<UILabel>();
		Color color = wave.color;
		// The wave label's color changes within 0.35 s, and the label is hidden by 3.85 s.
		Wait(0.35f);
		Assert.NotEqual(color, wave.color);
		Wait(3.5f);
		Assert.False(wave.gameObject.activeSelf);
		Shoot(Head(Zombies()[0]), 2f);
		Transform coins = Find("DTPanel/AddCoins").transform;
		// The coin text moves up each step, and both it and the headshot mark are hidden 3.5 s
		// after the kill.
		float y = coins.localPosition.y;
		Host.Step();
		Assert.True(coins.localPosition.y > y);
		Assert.True(Shown("DTPanel/HeadShot"));
		Wait(3.5f);
		Assert.False(Shown("DTPanel/AddCoins") || Shown("DTPanel/HeadShot"));
		// Up to 10 head shots, stopping at 5 kills, bring the warning, the wave label "2" and a
		// MediumBoss.
		for (int i = 0; i < 10 && ZombieQModeManager.killedCount < 5; i++)
			Shoot(Head(Zombies()[0]), 2f);
		Assert.True(Shown("DTPanel/Warning"));
		Assert.Equal("2", wave.text);
		Assert.NotNull(Host.Find("MediumBoss(Clone)"));
		KillAll();
		// The win banner shows for 2.1 s before the over screen replaces it.
		Assert.True(Shown("DTPanel/Win") && !Shown("DTPanel/Lost") && !Shown("QOver"));
		Wait(2.1f);
		Assert.True(Shown("QOver") && !Shown("DTPanel/Win"));
	}

	[Fact]
	public void WeaponAndCrystalSoundsPlayTheirChainsAndAllStaySilentWithSoundOff()
	{
		// The AWP is activated and equipped before the round so that it starts in hand.
		GameR.weaponManager.GetWeapon((int)GUNS.AWP).setActive(true);
		GameR.weaponManager.EquipeGun((int)GUNS.AWP);
		PlayRound("ZombieMode");
		Assert.Equal("shuijing", Clip("Crystal"));
		Shoot(Zombies()[0], 0.05f);
		Assert.Equal("Shoot", Clip("Weapons/AWP"));
		// 0.65 s after an AWP shot, the boltpullback sound is playing.
		Wait(0.65f);
		Assert.Contains("boltpullback", Clip("Weapons/AWP"));
		// Turning sound off silences the crystal by the next step and keeps the reload silent.
		GameR.bSound = false;
		Host.Step();
		Assert.Empty(Clip("Crystal"));
		Wait(2f);
		Touch("Play/ReloadBtn");
		Assert.Empty(Clip("Weapons/AWP"));
	}

	[Fact]
	public void EffectsShowThrottleMoveAndGoAndScaleByTheScreen()
	{
		PlayRound("EliteMode");
		// The crosshair is a 20×20 inset placed at (390, 230).
		Assert.Equal(new Rect(390f, 230f, 20f, 20f), Find("ArmCrosshair").GetComponent<GUITexture>().pixelInset);
		Assert.Equal(Vector3.one, Find("Play/yd").transform.localScale);
		// Holding fire for 0.5 s fires only 4 or 5 shots, so fire rate is throttled.
		Hold("Play/Fire", 0.5f);
		Assert.InRange(Player.shootCount, 4, 5);
		Scenes.Aim(Find("Wall"));
		// 0.15 s of fire at the wall leaves a single HitWall effect of size 800, and it is gone by
		// 0.6 s.
		Shoot(Find("Wall"), 0.15f);
		Assert.Single(System.Array.FindAll(Object.FindObjectsOfType<DestroyEffect>(), e => e.name == "HitWall(Clone)"));
		Assert.Equal(800f, Find("HitWall(Clone)").GetComponent<ParticleSystem>().startSize);
		Wait(0.6f);
		Assert.Null(Host.Find("HitWall(Clone)"));
		Shoot(Zombies()[0], 0.05f);
		// The blood effect's position changes after one step.
		Transform blood = Find("BloodRed(Clone)").transform;
		Vector3 at = blood.position;
		Host.Step();
		Assert.NotEqual(at, blood.position);
	}

	[Fact]
	public void AdsLoadTheRewardedVideoThroughTheAdSdk()
	{
		PlayRound("ZombieMode");
		// Starting a round requests exactly one rewarded-video load, with this unit id.
		Assert.Equal(new[] { "YOUR_ADMOB_REWARDED_UNIT_ID" }, RewardBasedVideoAd.loads);
	}
}
