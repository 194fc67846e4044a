/*
 * Drives the end-of-match results panel and the scene-loading progress bar of a gameplay scene,
 * and at start sets Chinese captions on this panel and its sibling panels. ShowGameOver is the
 * entry point: it switches to the game-over state, unlocks the next level on a win, wears down
 * equipped armor and gloves, then calls ShowQOver. ShowQOver fills the stat labels for the current
 * mode, credits coins, grades shot accuracy into stars revealed one per second, and saves the best
 * star count. Buttons reach ResponseQOverBtn through the static name in BtnClick. Going to the
 * menu starts an async load of LScene with activation held back; OnGUI mirrors its progress in the
 * slider and CompleteSlider releases it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OverUI : MonoBehaviour {
	/// <summary>
	/// Root of the results panel; the caption setup in Start finds every other panel through this
	/// object's parent, so it must be assigned in the scene.
	/// </summary>
	public GameObject qOver = null;
	public UILabel kills;
	public UILabel headShots;
	public UILabel time;
	public UILabel reward;
	public GameObject levelObj;
	public UILabel level;
	
	public GameObject nextLevelBtn;
	
	/// <summary>
	/// Set false when the panel opens and true only by EnableBtn; nothing in this class reads it.
	/// </summary>
	private bool btnEnable = false;
	
	public UILabel result;
	public UILabel mode;		
	/// <summary>
	/// Set in Start, so other scripts can reach this instance only after this object's Start has
	/// run.
	/// </summary>
	public static OverUI overUIScript;	
	private GameObject go1;
	private GameObject go2;
	private GameObject go3;
	/// <summary>
	/// Indexed 0 to 2 by ClearAllStars and star1 to star3, so it needs at least three entries.
	/// </summary>
	public GameObject[] starsParent;
	public GameObject[] stars;
	public GameObject starBg;
	/// <summary>
	/// Scene that the menu path loads asynchronously.
	/// </summary>
	public static string LScene="UI2";
	public UISlider slider;
	// Use this for initialization
	protected void Start () {
		Debug.Log("dbg--OverUI--Start:"+gameObject.name);
		OnChinesizationOverUI();
		OnChinesizationPauseUI();
		OnChinesizationTjWpUI();
		OnChinesizationDTPanel();
		OnChinesizationPlayPanel();
		// Hidden only after all captions are set; the panel stays hidden until ShowQOver activates
		// it.
		qOver.SetActive(false);
		overUIScript = this;	
	}
	
	/// <summary>
	/// Resets all three stars so a star revealed after the last match does not show on the next
	/// panel.
	/// </summary>
	void ClearAllStars(){
		stars[0].SetActive(false);
		stars[1].SetActive(false);	
		stars[2].SetActive(false);
	}
	
	/// <summary>
	/// star1, star2 and star3 are invoked by name with delays from ShowQOver, so renaming them
	/// breaks the reveal silently.
	/// </summary>
	public void star1()
	{
		stars[0].SetActive(true);	
	}
	
	public void star2()
	{
		stars[1].SetActive(true);	
	}
	
	public void star3()
	{
		stars[2].SetActive(true);	
	}
	
	/// <summary>
	/// Stores the load operation in GameR.async, where OnGUI reads its progress. With
	/// allowSceneActivation false, Unity holds the load at about 0.9 progress until CompleteSlider
	/// sets it back to true.
	/// </summary>
	IEnumerator loadScene()
	{
		GameR.async=Application.LoadLevelAsync(LScene);
		GameR.async.allowSceneActivation=false;
		yield return GameR.async;
	}
	// Update is called once per frame
	protected void Update () {	
		// Escape on the results panel does the same as the menu button. The state check keeps it
		// from firing during play or once loading has started.
		if(Input.GetKeyUp(KeyCode.Escape)&&GameR.gameState==GameState.QGAMEOVER)
		{			
			Ads.ads.displayAdmob();
			ClearAllStars();
			GameR.gameManager.AddYDCount();
			StartCoroutine(loadScene());			
			ShowProgressUI();
		}
	}
	
	public void ResponseQOverBtn(){
		// Ignores every button once the scene load has begun, so a second load cannot start.
		if(GameR.gameState==GameState.PROGRESS){
			return;
		}
		switch(BtnClick.btnname)
		{
			case "RestartBtn":
				PlayerRManager.player.blood=100;			
				qOver.SetActive(false);		
				// ShowQOver already raised curSelectLevel after a win. Lowering it here makes
				// restart replay the level just played: winning level 4 moves it to 5, and restart
				// brings it back to 4 before the scene reloads.
				if(GameR.gameManager.bWin)
				{
					switch(GameR.modeManager.curMode)
					{
						case GameMode.BreakBomb:
						BreakBombModeManager.curSelectLevel--;
						break;
						case GameMode.HostageRescue:				
						HostageRescueModeManager.curSelectLevel--;
						break;
						case GameMode.ZombieMode:
						ZombieQModeManager.curSelectLevel--;
						break;
						default:
						break;
					}
				}
				// Reloads the current scene, so this object and its per-match state are rebuilt.
				Application.LoadLevel(Application.loadedLevel);
				
			break;			
			case "MenuBtn":
				Ads.ads.displayAdmob();
				ClearAllStars();
				GameR.gameManager.AddYDCount();
				StartCoroutine(loadScene());			
				ShowProgressUI();
			break;			
			// No level adjustment here: a win already raised curSelectLevel, so reloading the
			// scene starts the next level.
			case "NextLevelBtn":
				PlayerRManager.player.blood=100;	
				qOver.SetActive(false);
				Application.LoadLevel(Application.loadedLevel);
			break;
			case "RateBtn":
				U3dCallAndroid.rateGame();
			break;
			case "ShareBtn":				
				U3dCallAndroid.ShareOther();
			break;
			case "RankBtn":				
				// curMapIndex-1 is the zero-based map index into the saved level tables, and the
				// second argument picks a board by offset. For map 2 the board is 2 for BreakBomb,
				// 10 for HostageRescue and 6 for CompetitiveMode; other modes open nothing.
				switch(GameR.modeManager.curMode)
				{					
					case GameMode.BreakBomb:
						U3dCallAndroid.ShowLeaderboardsRequested(GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex-1),GameR.mapManager.curMapIndex);						
						break;						
					case GameMode.HostageRescue:
						U3dCallAndroid.ShowLeaderboardsRequested(GameR.modeManager.getHostageRescueModeLevel(GameR.mapManager.curMapIndex-1),8+GameR.mapManager.curMapIndex);		
						break;
					case GameMode.CompetitiveMode:
							// Loads the saved competitive record for this map, so CWin holds its
							// value before it is sent.
							PlayerRManager.player.getCTJ(GameR.mapManager.curMapIndex);
							U3dCallAndroid.ShowLeaderboardsRequested(PlayerRManager.player.CWin,4+GameR.mapManager.curMapIndex);		
						break;
				}			
				break;		
			case "WatchVideo":
				UnityAds.unityads.ShowRewordAds();
			break;
			case "Game1": //调用安卓播放下载功能
				U3dCallAndroid.OpenDownload("com.counter.terror.sniper.shoot.ctss");
			break;
		}
	}
	
	/// <summary>
	/// Called at the end of ShowGameOver, after the level unlock check, so that check sees the
	/// level that was just played and not the raised one.
	/// </summary>
	void ShowQOver(){
		QDT.qdt.ShowResult(false,false);
		btnEnable=false;
		ClearAllStars();
		GameR.gameManager.ClearEffect();
		qOver.SetActive(true);
		slider.gameObject.SetActive(false);
		if(GameR.gameManager.bWin)
		{
			GamePlayR.gameSoundResPlay.PlayWin();
			starBg.SetActive(true);
		}
		else
		{
			GamePlayR.gameSoundResPlay.PlayLost();
			starBg.SetActive(false);
		}
		// Each mode keeps its own static counters, so each case reads kills, headshots and start
		// time from its own manager.
		switch(GameR.modeManager.curMode)
		{
		case GameMode.CompetitiveMode:				
		case GameMode.SniperMode:	
		case GameMode.KnifeMode:	
			// Competitive, sniper and knife modes share this block. They differ only in which
			// saved record gets the win, kill and headshot totals.
			PlayerRManager.player.AddKillCount(GangsterQModeManager.killedCount);
			kills.text=string.Empty + GangsterQModeManager.killedCount;
			headShots.text=string.Empty + GangsterQModeManager.headshots;
			// Elapsed seconds since the mode's start time, cut to an int: 125.8 seconds shows as
			// 125.
			time.text=string.Empty+(int)(Time.time-GangsterQModeManager.playTime);
			
			int rC=GameManagerR.rewardCoins;
		
			if(GameR.modeManager.curMode==GameMode.CompetitiveMode)
			{
				reward.text=string.Empty+rC;
				
				PlayerRManager.player.setCTJ(GameR.gameManager.bWin, GangsterQModeManager.killedCount, GangsterQModeManager.headshots);
			}
			else if(GameR.modeManager.curMode==GameMode.SniperMode)
			{
				reward.text=string.Empty+rC;
				PlayerRManager.player.setSTJ(GameR.gameManager.bWin, GangsterQModeManager.killedCount, GangsterQModeManager.headshots);
			}			
			else if(GameR.modeManager.curMode==GameMode.KnifeMode)
			{
				reward.text=string.Empty+rC;
				PlayerRManager.player.setKTJ(GameR.gameManager.bWin, GangsterQModeManager.killedCount, GangsterQModeManager.headshots);
			}
			
			levelObj.SetActive(false);
			// The reward is added to the saved coin total whether the match was won or lost.
			PlayerRManager.player.setCoins(PlayerRManager.player.coins+rC);
			if(GameR.gameManager.bWin){
				PlayerR p=PlayerRManager.player;
				// Accuracy grade from hits over shots. Above 0.7 gives three stars, above 0.5 up
				// to 0.7 gives two, and anything lower gives one. For example, 8 of 10 hits is 0.8
				// and shows three stars, at 1, 2 and 3 seconds.
				float score=(float)p.shoothited/p.shootCount;
				if(score>0.7f){
					Invoke("star1" ,1f);
					Invoke("star2" ,2f);
					Invoke("star3" ,3f);
					Invoke("ShowCBtn" ,4f);
				}else if(score<=0.7f&&score>0.5f){
					Invoke("star1" ,1f);
					Invoke("star2" ,2f);
					Invoke("ShowCBtn" ,3f);
				}else {
					Invoke("star1" ,1f);
					Invoke("ShowCBtn" ,2f);
				}			
			}else{
				// A loss shows no stars, and the final callback comes after one second.
				Invoke("ShowCBtn" ,1f);
			}
			break;
		case GameMode.ZombieMode:
			kills.text=string.Empty + ZombieQModeManager.killedCount;
			headShots.text=string.Empty + ZombieQModeManager.headshots;
			time.text=string.Empty+(int)(Time.time-ZombieQModeManager.playTime);
			reward.text=string.Empty+GameManagerR.rewardCoins;
			
			levelObj.SetActive(true);
			PlayerR player=PlayerRManager.player;
			player.setCoins(player.coins+GameManagerR.rewardCoins);
			// Shows the level before the win increment below, so the panel names the level that
			// was just played.
			level.text="关卡:"+ZombieQModeManager.curSelectLevel;				
			
			if(GameR.gameManager.bWin){
				float score=(float)player.shoothited/player.shootCount;
				Debug.Log(player.shoothited);
				Debug.Log(player.shootCount);
				Debug.Log("score:"+score);
				int curStars;
				if(score>0.7f){
					curStars=3;
					Invoke("star1" ,1f);
					Invoke("star2" ,2f);
					Invoke("star3" ,3f);
					Invoke("ShowCBtn" ,4f);
				}else if(score<=0.7f&&score>0.5f){
					curStars=2;
					Invoke("star1" ,1f);
					Invoke("star2" ,2f);
					Invoke("ShowCBtn" ,3f);
				}else {
					curStars=1;
					Invoke("star1" ,1f);
					Invoke("ShowCBtn" ,2f);
				}			
				
				// Keeps the best result per mode, map and level: a stored 2 is replaced by a new 3
				// but kept against a new 1.
				int stars=GameR.modeManager.getStars(GameR.modeManager.curMode,GameR.mapManager.curMapIndex-1,ZombieQModeManager.curSelectLevel);
				
				if(curStars>stars)
				{
					GameR.modeManager.setStars(GameR.modeManager.curMode,GameR.mapManager.curMapIndex-1,ZombieQModeManager.curSelectLevel,curStars);
				}
				
				// Moves to the next level after the stars are saved under the level just played.
				// NextLevelBtn and RestartBtn depend on this increment.
				ZombieQModeManager.curSelectLevel++;
			}else{
				Invoke("ShowCBtn" ,1f);	
			}
			break;	
			
			// Elite mode has no level or stars. Only its record and coins are updated, and the
			// final callback comes after one second.
			case GameMode.EliteMode:
				kills.text=string.Empty + EliteQModeManager.killedCount;
				headShots.text=string.Empty + EliteQModeManager.headshots;
				time.text=string.Empty+(int)(Time.time-EliteQModeManager.playTime);
				reward.text=string.Empty+GameManagerR.rewardCoins;
				
				levelObj.SetActive(false);
				
				PlayerRManager.player.setCoins(PlayerRManager.player.coins+GameManagerR.rewardCoins);
				PlayerRManager.player.setETJ(GameR.gameManager.bWin, EliteQModeManager.killedCount, EliteQModeManager.headshots);
				
				Invoke("ShowCBtn" ,1f);	
				break;	
				
			case GameMode.HostageRescue:
				PlayerRManager.player.AddKillCount(HostageRescueModeManager.killedCount);
				kills.text=string.Empty + HostageRescueModeManager.killedCount;
				headShots.text=string.Empty + HostageRescueModeManager.headshots;
				time.text=string.Empty+(int)(Time.time-HostageRescueModeManager.playTime);
				reward.text=string.Empty+GameManagerR.rewardCoins;
				
				levelObj.SetActive(true);
				PlayerR player2=PlayerRManager.player;
				player2.setCoins(player2.coins+GameManagerR.rewardCoins);
				level.text="关卡"+HostageRescueModeManager.curSelectLevel;				
				
				if(GameR.gameManager.bWin){
					float score=(float)player2.shoothited/player2.shootCount;
					Debug.Log(player2.shoothited);
					Debug.Log(player2.shootCount);
					Debug.Log("score:"+score);
					int curStars;
					// Unlike the zombie case, zero hits also earns three stars here, so a win
					// without landing a shot counts as a full grade.
					if(score>0.7f||player2.shoothited==0){
						curStars=3;
						Invoke("star1" ,1f);
						Invoke("star2" ,2f);
						Invoke("star3" ,3f);
						Invoke("ShowCBtn" ,4f);
					}else if(score<=0.7f&&score>0.5f){
						curStars=2;
						Invoke("star1" ,1f);
						Invoke("star2" ,2f);
						Invoke("ShowCBtn" ,3f);
					}else {
						curStars=1;
						Invoke("star1" ,1f);
						Invoke("ShowCBtn" ,2f);
					}			
					
					int stars=GameR.modeManager.getStars(GameR.modeManager.curMode,GameR.mapManager.curMapIndex-1,HostageRescueModeManager.curSelectLevel);
					if(curStars>stars)
					{
						GameR.modeManager.setStars(GameR.modeManager.curMode,GameR.mapManager.curMapIndex-1,HostageRescueModeManager.curSelectLevel,curStars);
					}
					
					// Same increment as zombie mode, which the restart and next-level buttons rely
					// on.
					HostageRescueModeManager.curSelectLevel++;
				}else{
					Invoke("ShowCBtn" ,1f);	
				}
				break;	
				
				case GameMode.BreakBomb:
					PlayerRManager.player.AddKillCount(BreakBombModeManager.killedCount);
					kills.text=string.Empty + BreakBombModeManager.killedCount;
					headShots.text=string.Empty + BreakBombModeManager.headshots;
					time.text=string.Empty+(int)(Time.time-BreakBombModeManager.playTime);
					reward.text=string.Empty+GameManagerR.rewardCoins;
					
					levelObj.SetActive(true);
					PlayerR player3=PlayerRManager.player;
					player3.setCoins(player3.coins+GameManagerR.rewardCoins);
					level.text="关卡"+BreakBombModeManager.curSelectLevel;				
					
					if(GameR.gameManager.bWin){
						float score=(float)player3.shoothited/player3.shootCount;
						Debug.Log(player3.shoothited);
						Debug.Log(player3.shootCount);
						Debug.Log("score:"+score);
						int curStars;
						// Same grading as hostage rescue, including three stars for a win with no
						// hits.
						if(score>0.7f||player3.shoothited==0){
							curStars=3;
							Invoke("star1" ,1f);
							Invoke("star2" ,2f);
							Invoke("star3" ,3f);
							Invoke("ShowCBtn" ,4f);
						}else if(score<=0.7f&&score>0.5f){
							curStars=2;
							Invoke("star1" ,1f);
							Invoke("star2" ,2f);
							Invoke("ShowCBtn" ,3f);
						}else {
							curStars=1;
							Invoke("star1" ,1f);
							Invoke("ShowCBtn" ,2f);
						}			
						
						int stars=GameR.modeManager.getStars(GameR.modeManager.curMode,GameR.mapManager.curMapIndex-1,BreakBombModeManager.curSelectLevel);
						if(curStars>stars)
						{
							GameR.modeManager.setStars(GameR.modeManager.curMode,GameR.mapManager.curMapIndex-1,BreakBombModeManager.curSelectLevel,curStars);
						}
						BreakBombModeManager.curSelectLevel++;
					}else{
						Invoke("ShowCBtn" ,1f);	
					}
					break;	
		}
		// Hides the in-play HUD once the results are filled in.
		PlayUI.playUIScript.ShowPlay(false);		
		ShowRateDelay();
	}		

	void EnableBtn(){	
		btnEnable=true;
	}
	
	void ShowRateDelay()
	{
		Debug.Log("dbg--OverUI--ShowRateDelay");
	}
	
	/// <summary>
	/// reason 1 marks a loss by timeout, which gets its own red caption. Any other value on a loss
	/// shows the generic gray caption, and reason has no effect on a win.
	/// </summary>
	public void ShowGameOver(int reason){
		
		// The state is set first, so Escape in Update and the buttons act as on the results screen
		// from here on.
		GameR.SetGameState(GameState.QGAMEOVER);
		
		PropR armor,gloves;
		
		if (GameR.gameManager.bWin) {
			result.text="你赢了!";
			result.color=Color.green;
			switch(GameR.modeManager.curMode)
			{
				case GameMode.CompetitiveMode:
				case GameMode.KnifeMode:
				case GameMode.SniperMode:
				default:
				// The default label shares this branch, so any mode not listed, such as elite,
				// hides the level caption and the next-level button.
				levelObj.SetActive(false);
				nextLevelBtn.SetActive(false);
				break;
				case GameMode.ZombieMode:
				int zombieLevel=GameR.modeManager.zombieModeLevel; 					
				// Unlocks one level past the one played only when it is at or beyond the highest
				// unlocked level. With 3 unlocked, clearing level 3 saves 4, and replaying level 2
				// leaves it unchanged.
				if(ZombieQModeManager.curSelectLevel>=zombieLevel)
				{
					GameR.modeManager.SetZombieModeLevel(ZombieQModeManager.curSelectLevel+1);
				}
				break;
				case GameMode.HostageRescue:
				int curLevel=GameR.modeManager.getHostageRescueModeLevel(GameR.mapManager.curMapIndex-1);
				// Same rule per map: the stored value grows by one only when the played level has
				// reached it.
				if(HostageRescueModeManager.curSelectLevel>=curLevel){
					GameR.modeManager.setHostageRescueModeLevel(GameR.mapManager.curMapIndex-1,curLevel+1);
				}
				levelObj.SetActive(true);
				level.text="关卡"+HostageRescueModeManager.curSelectLevel;
				nextLevelBtn.SetActive(true);
				break;
				case GameMode.BreakBomb:
				int curLevel2=GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex-1);
				if(BreakBombModeManager.curSelectLevel>=curLevel2){
					GameR.modeManager.setBombBreakModeLevel(GameR.mapManager.curMapIndex-1,curLevel2+1);
				}
				levelObj.SetActive(true);
				level.text="关卡"+BreakBombModeManager.curSelectLevel;
				nextLevelBtn.SetActive(true);
				break;
			}
		}else{
			if(reason==1)
			{
				result.text="时间到";
				result.color=Color.red;
			}else{
				result.text="你失败了";
				result.color=Color.gray;
			}
			// A loss never offers the next level, in any mode.
			nextLevelBtn.SetActive(false);
		}
		
		// Every finished match, won or lost, uses up one point of damage on the selected armor.
		// When it reaches 0, one item is removed from the count; a count of 0 skips the item.
		armor=GameR.propManager.getCurSelectedArmor();
		if(armor.getCount() > 0) {
			armor.setDamage(armor.getDamage()-1, false);
			if(armor.getDamage()<=0) {
				armor.setCount(armor.getCount()-1, false);
			}
			Debug.Log("armor.getDamage():"+armor.getDamage());
		}
		// Gloves wear down the same way as the armor above.
		gloves=GameR.propManager.getCurSelectedGloves();
		if(gloves.getCount() > 0) {
			gloves.setDamage(gloves.getDamage()-1, false);
			if(gloves.getDamage()<=0) {
				gloves.setCount(gloves.getCount()-1, false);
			}
			Debug.Log("gloves.getDamage():"+gloves.getDamage());
		}
		ShowQOver();
	}
	
	void ShowCBtn()
	{
	}
	
	/// <summary>
	/// Runs while loading, since the level is still live. When progress reaches 0.9, the point
	/// where the held load stops, the slider jumps to full and activation is released a tenth of a
	/// second later.
	/// </summary>
	void OnGUI()
	{
		if(GameR.gameState == GameState.PROGRESS)
		{
			slider.value=GameR.async.progress;
			if(GameR.async.progress>=(0.9f)||GameR.async.isDone){
				Invoke("CompleteSlider",0.1f);
				slider.value =1;
			}
		}
	}
	
	public void CompleteSlider()
	{
		// Lets the load stored by loadScene finish and switch to the new scene.
		GameR.async.allowSceneActivation=true;
	}
	
	/// <summary>
	/// The PROGRESS state blocks the buttons and Escape and turns on the slider updates in OnGUI.
	/// </summary>
	public void ShowProgressUI(){		
		GameR.SetGameState (GameState.PROGRESS);
		slider.gameObject.SetActive(true);
	}

	
	private void OnChinesizationOverUI()
	{
		// Paths are relative to the panel root, so renaming a child in the scene makes Find return
		// null here and stops Start before the panel is hidden.
		qOver.transform.Find("bottom/RestartBtn/Label").GetComponent<UILabel>().text="重新开始";	
		qOver.transform.Find("bottom/NextLevelBtn/Label").GetComponent<UILabel>().text="下一关";	
		qOver.transform.Find("bottom/MenuBtn/Label").GetComponent<UILabel>().text="主页";	
		// Zero scale hides these buttons while they stay active.
		qOver.transform.Find("bottom/ShareBtn").transform.localScale=Vector3.zero;	
		qOver.transform.Find("bottom/RateBtn").transform.localScale=Vector3.zero;	
		qOver.transform.Find("bottom/RankBtn/Label").GetComponent<UILabel>().text="排名";
		qOver.transform.Find("bottom/RankBtn").transform.localScale=Vector3.zero;	
		qOver.transform.Find("bottom/Slider/Label").GetComponent<UILabel>().text="加载中";	
		
		Transform overPanel=qOver.transform;
		
		overPanel.Find("center/GameObject/HeadShot/HeadShot").GetComponent<UILabel>().text="爆头次数：";
		overPanel.Find("center/GameObject/killed/Killed").GetComponent<UILabel>().text="击毙：";
		overPanel.Find("center/GameObject/time/HeadShot").GetComponent<UILabel>().text="时间：";
		overPanel.Find("center/GameObject/Reward/Label").GetComponent<UILabel>().text="奖励：";
		overPanel.Find("center/GameObject/level/HeadShot").GetComponent<UILabel>().text="时间";
		overPanel.Find("WatchVideo/Label").GetComponent<UILabel>().text="获得\n免费金币";
		//游戏推广
		overPanel.Find("Game1").localScale=Vector3.zero;
		
	}
	
	private void OnChinesizationPauseUI()
	{
		//预览暂停页面的内容
		Transform father= qOver.transform.parent ;
		
		father.Find("PausePanel/Bottom/SensitivitySliderBar/Label").GetComponent<UILabel>().text="灵敏度";	
		father.Find("PausePanel/Bottom/Exit/Label").GetComponent<UILabel>().text="退出";	
		father.Find("PausePanel/Bottom/Resume/Label").GetComponent<UILabel>().text="继续";	
		father.Find("PausePanel/Bottom/Slider/Label").GetComponent<UILabel>().text="加载中";	
		father.Find("PausePanel/Bottom/SmoothSpeedSliderBar/Label").GetComponent<UILabel>().text="平滑速度";	
		father.Find("PausePanel/center/Result").GetComponent<UILabel>().text="暂停";
		
		father.Find("PausePanel/Bottom/WatchVideo/Label").GetComponent<UILabel>().text="+5000\n免费金币";

		//游戏推广
		father.Find("PausePanel/Bottom/Game1").localScale=Vector3.zero;
	}
	
	private void OnChinesizationTjWpUI()
	{
		Component father = qOver.transform.parent;
		
		father.transform.Find("TjWp/bottom/RestartBtn/Label").GetComponent<UILabel>().text="继续";
		father.transform.Find("TjWp/bottom/NextLevelBtn/Background/Label").GetComponent<UILabel>().text="解锁";
		father.transform.Find("TjWp/center/UI_frame00/Result").GetComponent<UILabel>().text="武器推荐";
	}
	
	private void OnChinesizationDTPanel()
	{
		Transform father = qOver.transform.parent;
		
		father.transform.Find("DTPanel/BreakBomb/Label").GetComponent<UILabel>().text="拆除炸弹";
		father.transform.Find("DTPanel/HeadShot/Label").GetComponent<UILabel>().text="爆头";
		father.transform.Find("DTPanel/RescueHostage/Label").GetComponent<UILabel>().text="营救人质";
		// Keeps the label's current text and only swaps the word Coins, so any number already in
		// it is kept.
		father.transform.Find("DTPanel/AddCoins").GetComponent<UILabel>().text= father.transform.Find("DTPanel/AddCoins").GetComponent<UILabel>().text.Replace("Coins","金币");
		father.transform.Find("DTPanel/Wave/Label").GetComponent<UILabel>().text="波";	
	}
	
	//遍历对比英文
	private IEnumerator OnShowALL()
	{
		Transform root=qOver.transform.parent;
		
		// Waits two seconds before the listing below starts.
		yield return new WaitForSeconds(2);
		
		OnShowChild(root.Find("Play"));
		OnShowText(root.Find("Play"));
	}
	/// <summary>
	/// Depth-first pass that activates every descendant and logs its name with its parent's name.
	/// </summary>
	private void OnShowChild(Transform parent)
	{
		for(int i=0;i<parent.childCount;i++)
		{
			Debug.Log("父对象的名字是"+parent.name+"子对象的名字是"+parent.GetChild(i).name);
			parent.GetChild(i).gameObject.SetActive(true);
			OnShowChild(parent.GetChild(i));
		}
	}
	
	private void OnShowText(Transform parent)
	{
		// Includes labels on the root itself and on inactive children, because
		// GetComponentsInChildren is given true.
		UILabel[] labels=parent.transform.GetComponentsInChildren<UILabel>();
		
		for (int x=0;x<labels.Length;x++)
		{
			Debug.Log("字体父对象的名字是："+labels[x].transform.parent.name+"字体的名字是："+labels[x].transform.name+"字体是"+ labels[x].text);
		}
	}
	
	/// <summary>
	/// Logs the type of every component on the given object only, not on its children.
	/// </summary>
	public void ForeachAllComponent( Transform obj )
	{
		//查找预设对象上挂载的所有组件
		Component[] components = obj.GetComponents<Component>();
		for( int i=0;i < components.Length;i++)
		{
			print(obj.name+"对象的组件是："+ components[i].GetType());
			
		}
	}

	private void OnChinesizationPlayPanel()
	{
		Component father= qOver.transform.parent;
		
		father.transform.Find("Play/yd/Label1").GetComponent<UILabel>().text="切换武器";
		father.transform.Find("Play/yd/Label2").GetComponent<UILabel>().text="射击";
		father.transform.Find("Play/yd/Label3").GetComponent<UILabel>().text="调整你的视角";
		father.transform.Find("Play/yd/Label4").GetComponent<UILabel>().text="重装弹药";
		father.transform.Find("Play/yd/Label5").GetComponent<UILabel>().text="跳跃";
		father.transform.Find("Play/yd/Label6").GetComponent<UILabel>().text="蹲伏";
		father.transform.Find("Play/yd/Label7").GetComponent<UILabel>().text="移动你的位置";
		father.transform.Find("Play/yd/Label8").GetComponent<UILabel>().text="旋转";
		father.transform.Find("Play/righttop/Task/Task").GetComponent<UILabel>().text="人质";
		father.transform.Find("Play/leftbotton/RecommandWP/Label").GetComponent<UILabel>().text="介绍";
	}
}
