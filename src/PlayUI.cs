/*
 * Runs the in-game HUD. It mirrors ammo, props, coins, health and per-mode kill and task counts
 * from GameR, PlayerRManager and the mode managers. It also turns HUD button presses, read from
 * BtnClick.btnname, into action flags, purchases, prop use, weapon switches and scope toggles.
 * Awake registers the static instance and sets GAMEPLAY, and ShowPlay(true) later reloads the prop
 * cooldowns and refreshes the HUD. Update runs only in GAMEPLAY: it blinks empty counters red,
 * draws the decoy cooldown and refreshes the labels while the fire button is held, and ShowTime
 * counts down timed modes.
 */
using UnityEngine;
using System.Collections;

public class PlayUI : MonoBehaviour {

    public GameObject playUI;

    public GameObject sniperShot;

    public UISlider cameraFovS;
    public GameObject slight;
    private float preCameraFovSV;

    public UILabel gunClip;
    public UILabel medicalCount;
    public UILabel coinsCount;
    public UILabel eggCount;
    public UILabel gCount;
    public UILabel killCount;

    public UISprite medicalSS;
    public UISprite clipSS;
    public UISprite gSS;
    public UISprite eggSS;

    /// <summary>
    /// Each blinking counter keeps its own timestamp, so the medical, decoy and clip or grenade
    /// sprites blink independently.
    /// </summary>
    private float timeS = 0;
    private float timeS2 = 0;
    private float timeS3 = 0;

    private float switchWTime = 0;

    public GameObject egg;
    public UISlider bloodSlider;
    public UISprite eggCool;
    public UISprite gCool;
    public static float gStartCoolTime = -100;
    public static float gCoolTime = 10;
    public GameObject eggBtn;
    public GameObject snperIcon;

    /// <summary>
    /// Starting at -100 puts the cooldown already over at launch: Time.time + 100 exceeds the
    /// default 60 seconds.
    /// </summary>
    private float eggStartCoolTime = -100;
    private float eggCoolTime = 60;

    /// <summary>
    /// Reciprocal of eggCoolTime, used for the overlay fill; the default is close to 1/60 and is
    /// recomputed in ShowPlay.
    /// </summary>
    private float eggCoolTime2 =0.017f;
    private float gCoolTime2 = 0.1f;


    private bool bHide;

    public UISprite genageSprite;
    public UISprite tjWpSprite;

    public UILabel curLevel;

    private int curTjWeapon;

    private float tjWpScaleX;
    private float tjWpScaleY;

	public static PlayUI playUIScript;
	[HideInInspector]
	public bool bReload;
	[HideInInspector]
	public bool bJump;
	[HideInInspector]
	public bool bCrouch;
	[HideInInspector]
	public bool bZoom;
	[HideInInspector]
	public bool bSight;


	public GameObject ydPanel;
	public UILabel leftTime;
	public UILabel task;
	public UILabel taskname;

	public GameObject weaponObj;
	public UISprite wpSprite;

    void Awake()
    {
        Ads.HasPlayedGame = true;
        playUIScript = this;
		preCameraFovSV = cameraFovS.sliderValue;
        // Maps the slider linearly onto the fov range: a value of 0 gives fovmin and a value of 1
        // gives fovmax.
        GameR.fov =  cameraFovS.sliderValue  * (GameR.fovmax - GameR.fovmin) + GameR.fovmin;
		cameraFovS.gameObject.SetActive (false);
		slight.SetActive (false);
        Debug.Log(tjWpSprite);
		ydPanel.SetActive (false);
		GameR.SetGameState (GameState.GAMEPLAY);
		weaponObj = Camera.main.transform.GetComponent <CameraKick> ().weaponObj;
        
    }

	void Update () {

        if(GameR.gameState != GameState.GAMEPLAY)
        {
            // Clearing the fire flag outside gameplay stops a held press from refreshing the HUD
            // or carrying over after a pause.
            FireBtnClick.bPressedFireBtn = false;
            return;
        }
        
           
        if (Input.GetKeyUp(KeyCode.Escape) && GameR.gameState == GameState.GAMEPLAY)
        {
            PauseUI.pauseUIScript.ShowQPause();
        }
        SSColor3(medicalSS, GameR.propManager.getMedical().getCount());
        SSColor2(eggSS, GameR.propManager.getDecoy().getCount());

        // Only one of the grenade and clip counters blinks, depending on whether the bomb slot is
        // selected.
        if (PlayerRManager.player.curSelectedGun == (int)GUNS.Bomb)
        {
            SSColor(gSS, GameR.propManager.getCurSelectedGrenades().getCount());
        }else
        {
            SSColor(clipSS, GameR.weaponManager.GetCurSelectWeapon().getClips());
        }

		if (Time.time - eggStartCoolTime <= eggCoolTime)
        {
            if (!eggCool.gameObject.active)
            {
                eggCool.gameObject.SetActiveRecursively(true);
            }
			// Fill shrinks linearly from 1 to 0 over the cooldown: with eggCoolTime 60 and 15
			// seconds elapsed, it is 1 - 15/60 = 0.75.
			eggCool.fillAmount = 1.0f - ((Time.time - eggStartCoolTime) * eggCoolTime2);
        }
        else
        {
            if(eggCool.gameObject.active)
            {
                eggCool.gameObject.SetActiveRecursively(false);
            }
        }

		// The labels are refreshed every frame only while fire is held; elsewhere they update
		// after button actions and in ShowPlay.
		if (FireBtnClick.bPressedFireBtn) {
			updatePlayData ();
		}

	}

    public void SSColor3(UISprite ss, int count)
    {
        // At zero count the sprite toggles between white and red every 0.5 seconds, which gives a
        // one-second blink cycle.
        if (count <= 0)
        {
            if (Time.time - timeS3 > 0.5f)
            {
                timeS3 = Time.time;

                if (ss.color == Color.white)
                {
                    ss.color = Color.red;
                }
                else
                {
                    ss.color = Color.white;
                }
            }
        }
        else
        {
            // A zero timestamp means this counter has never blinked, so the sprite is already
            // white and needs no reset.
            if (timeS3 != 0)
            {
                ss.color = Color.white;
            }
        }
    }

    public void SSColor2(UISprite ss, int count)
    {
        if (count <= 0)
        {
            if (Time.time - timeS2 > 0.5f)
            {
                timeS2 = Time.time;

                if (ss.color == Color.white)
                {
                    ss.color = Color.red;
                }
                else
                {
                    ss.color = Color.white;
                }
            }
        }
        else
        {
            if (timeS2 != 0)
            {
                ss.color = Color.white;
            }
        }
    }
    public void SSColor(UISprite ss, int count)
    {
        if (count <= 0)
        {
            if (Time.time - timeS > 0.5f)
            {
                timeS = Time.time;

                if (ss.color == Color.white)
                {
                    ss.color = Color.red;
                }
                else
                {
                    ss.color = Color.white;
                }
            }
        }
        else
        {
            if (timeS != 0)
            {
                ss.color = Color.white;
            }
        }
    }

    public	void updatePlayData()
	{
		WeaponR wr = GameR.weaponManager.GetCurSelectWeapon ();

        if(wr.bSniper)
        {
            sniperShot.SetActive(true);
        }else
        {
            sniperShot.SetActive(false);
        }

        if (GameR.weaponManager.getCurSelectedGun() == (int)GUNS.Bomb)
        {
            gunClip.text = string.Empty + 0;
        }else
        {
            gunClip.text = string.Empty + wr.bullets + "/" + wr.clips;
        }

        medicalCount.text = "X" + GameR.propManager.getMedical().getCount();
        coinsCount.text = string.Empty + PlayerRManager.player.coins;
        eggCount.text = "X" + GameR.propManager.getDecoy().getCount();
        bloodSlider.sliderValue = PlayerRManager.player.blood * 0.01f;
        wpSprite.spriteName = wr.spriteName;
        // Each mode writes its own killed/total text and decides which level, task and timer
        // panels are visible.
        switch(GameR.modeManager.curMode)
        {
            
            case GameMode.CompetitiveMode:
            case GameMode.SniperMode:
            case GameMode.KnifeMode:
                killCount.text = string.Empty + GangsterQModeManager.killedCount + "/" + GangsterQModeManager.gangstersCount;
                curLevel.transform.parent.gameObject.SetActive(false);
                taskname.transform.parent.gameObject.SetActive(false);
                leftTime.transform.parent.gameObject.SetActive(false);
                break;
            case GameMode.ZombieMode:
                // Zombie totals add regular zombies, bosses and medium bosses together.
                int total = ZombieQModeManager.zombiesCount + ZombieQModeManager.bossCount + ZombieQModeManager.mediumBossCount;
                killCount.text = string.Empty + ZombieQModeManager.killedCount + "/" + total;
                curLevel.transform.parent.gameObject.SetActive(true);
                curLevel.text = string.Empty + ZombieQModeManager.curSelectLevel;
                break;
            case GameMode.EliteMode:
                killCount.text = string.Empty + EliteQModeManager.killedCount;
                curLevel.transform.parent.gameObject.SetActive(false);
                break;
            case GameMode.HostageRescue:
                killCount.text = string.Empty + HostageRescueModeManager.killedCount + "/" + HostageRescueModeManager.gangstersCount;
                curLevel.transform.parent.gameObject.SetActive(true);
                curLevel.text = "关卡" + HostageRescueModeManager.curSelectLevel;
				task.text = string.Empty + HostageRescueModeManager.hasRescueHostageCount+"/"+HostageRescueModeManager.needRescueHostageCount;

				taskname.text = "人质:";
				taskname.transform.parent.gameObject.SetActive(true);
				leftTime.transform.parent.gameObject.SetActive(true);
                break;
            case GameMode.BreakBomb:
                killCount.text = string.Empty + BreakBombModeManager.killedCount + "/" + BreakBombModeManager.gangstersCount;
                curLevel.transform.parent.gameObject.SetActive(true);
                curLevel.text = "关卡" + BreakBombModeManager.curSelectLevel;
				task.text = string.Empty + BreakBombModeManager.hasBreakedBombCount + "/" + BreakBombModeManager.needBreakBombCount;
				taskname.transform.parent.gameObject.SetActive(false);
				leftTime.transform.parent.gameObject.SetActive(true);
                break;
        }

        

        if(GameR.weaponManager.isJujiCurSelectGun())
        {
            snperIcon.SetActiveRecursively(true);
        }else
        {
            snperIcon.SetActiveRecursively(false);
        }
	}

    public void PlayBtnResponse()
    {
        // Each press is routed by the name stored in BtnClick.btnname; the bool fields set here
        // are only raised, never cleared, in this class.
        string btnName = BtnClick.btnname;
        Debug.Log("lordetec--PlayBtnResponse:" + btnName );
        if ("ReloadBtn".Equals(btnName))
        {
            bReload = true;
        }
        else  if ("Sniper".Equals(btnName))
        {
        }
        else  if ("Pause".Equals(btnName))
        {
			PauseUI.pauseUIScript.ShowQPause ();
        }else if("Jump".Equals(btnName))
        {
            bJump = true;
        }else if("Crouch".Equals(btnName))
        {
            bCrouch = true;
            bHide = !bHide;
        }
        else  if ("SwitchBtn".Equals(btnName))
        {
            
            // Leaves the scope view first so the new gun does not keep the scope overlay or the
            // hidden mesh.
            ShowWp();
			PlayerWeapons playerWeapon = weaponObj.GetComponentInChildren<PlayerWeapons> ();
			// Toggles between the main and sub gun; weaponOrder indices run one above gun indices,
			// so SelectWeapon receives the gun index plus 1.
			if(GameR.weaponManager.getCurSelectedGun() == GameR.weaponManager.getCurSelectedMainGun()){
				GameR.weaponManager.EquipeGun(GameR.weaponManager.getCurSelectedSubGun());
				StartCoroutine(playerWeapon.SelectWeapon(GameR.weaponManager.getCurSelectedSubGun()+1));
			}else{
				GameR.weaponManager.EquipeGun(GameR.weaponManager.getCurSelectedMainGun());
				StartCoroutine(playerWeapon.SelectWeapon(GameR.weaponManager.getCurSelectedMainGun()+1));
			}
			Debug.Log(GameR.weaponManager.getCurSelectedSubGun());
			Debug.Log(GameR.weaponManager.getCurSelectedMainGun());
            updatePlayData();
        }
        else if ("ClipCount".Equals(btnName))
        {
            if (GameR.weaponManager.getCurSelectedGun() != (int)GUNS.Bomb)
            {
                WeaponR wr = GameR.weaponManager.GetCurSelectWeapon();
                int price = wr.getClipPrice();

                // Shop.Buy(5, price) returns how many were bought, and zero means nothing changed,
                // so the HUD is left as it is.
                int buyCount = Shop.Buy(5, price);
                if (buyCount != 0)
                {
                    wr.setClips(wr.getClips() + buyCount,false);
                    // The bought clips are pushed into the active WeaponBehavior so its ammo
                    // matches the weapon data.
                    Camera.main.transform.GetComponent <CameraKick> ().weaponObj.GetComponent<PlayerWeapons>().weaponOrder[GameR.weaponManager.getCurSelectedGun() + 1].GetComponent<WeaponBehavior>().SetAmmo();   
                    updatePlayData();
                }

            }
            else
            {
                PropR gr = GameR.propManager.getCurSelectedGrenades();
                int buyCount = Shop.Buy(5, gr.getPrice());
                if (buyCount != 0)
                {
                    gr.setCount(gr.getCount() + buyCount,false);
                    updatePlayData();
                }
            }
        }else if("MedicalBtn".Equals(btnName))
        {
            PropR medical = GameR.propManager.getMedical();
            PlayerR pr = PlayerRManager.player;

            if (medical.getCount() > 0)
            {
                // At full health the press is ignored and no medkit is spent.
                if(pr.blood >=100)
                {
                    return;
                }
                GameSoundResPlayR.gameSoundResPlayR.DrinkMedkitSound();
                // Heals 40 and caps the result at 100: from 75 health the sum is 115, which is
                // then set to 100.
                pr.setBlood(pr.blood + 40);
                if(pr.blood > 100)
                {
                    pr.setBlood(100);
                }

                medical.setCount(medical.getCount() - 1,false);
            }
            else
            {
                // With no medkits left, the press tries to buy some instead of healing.
                int buyCount = Shop.Buy(5, medical.getPrice());
                if (buyCount != 0)
                {
                    medical.setCount(medical.getCount() + buyCount,false);
                }
            }

            updatePlayData();
            //增加血量
        }
        else if ("GenageBtn".Equals(btnName))
        {
            // The first press switches to the bomb slot; pressing again while it is selected buys
            // grenades.
            if (GameR.weaponManager.getCurSelectedGun() != (int)GUNS.Bomb)
            {
                GameR.weaponManager.SwitchWeapon((int)GUNS.Bomb);
                updatePlayData();
            }
            else
            {
                PropR gr = GameR.propManager.getCurSelectedGrenades();
                int buyCount = Shop.Buy(5, gr.getPrice());
                if (buyCount != 0)
                {
                    gr.setCount(gr.getCount() + buyCount,false);
                    updatePlayData();
                }
            }
            
        }
        else if ("Decoy".Equals(btnName))
        {
            PropR decoy = GameR.propManager.getDecoy();
            // Buying returns before the cooldown check, so a purchase never starts the cooldown.
            if (decoy.getCount() <= 0)
            {
                int buyCount = Shop.Buy(5, decoy.getPrice());
                if (buyCount != 0)
                {
                    decoy.setCount(decoy.getCount() + buyCount,false);
                    updatePlayData();
                }
                return;
            }

            if (Time.time - eggStartCoolTime <= eggCoolTime)
            {
                ShowMessage.msg.showMsg(GameStringR.eCooling);
                return;
            }

            // The cooldown timestamp is set before the existing-egg check, so a press while an egg
            // exists starts the cooldown without spending a decoy.
            eggStartCoolTime = Time.time;

            if (!Egg.bHasEgg)
            {
                Transform t = PlayerRManager.player.playerController.transform;
                Vector3 v = t.eulerAngles;
                // Keeping only the yaw makes the decoy's forward direction, and so the 2500 force,
                // horizontal along the player's facing.
                v.z = v.x = 0;

                GameObject e = Instantiate(GameR.propManager.getDecoy().pref, t.position, Quaternion.Euler(v.x , v.y, v.z)) as GameObject;
                e.GetComponent<Rigidbody>().AddForce(e.transform.forward * 2500);
                decoy.setCount(decoy.getCount() - 1,false);

                Egg.liveTime = 10;
                updatePlayData();
            }
            
        }

		else if("RecommandWP".Equals(btnName))
		{
            TJWpUI.tJWpUIScript.ShowRecommandWp(curTjWeapon);
		}

		else if("NewGift".Equals(btnName))
		{
			NewPGiftUI.newpGiftUIScript.ShowNewPGiftUI(true);
		}
        else if ("Zoom".Equals(btnName))
        {
            // Zoom toggles the scope: ShowWp leaves it when sighted, and HideWp enters it
            // otherwise.
            bZoom = true;
            if(bSight)
            {
                ShowWp();
            }else
            {
                HideWp();
            }
        }
    }

    public void ShowWp()
    {
        // Acts only while scoped; it hides the fov slider and overlay, resets zoomFOV to 60 and
        // shows the weapon mesh again.
        if (!bSight)
        {
            return;
        }
        cameraFovS.gameObject.SetActive(false);
        bSight = false;
        slight.SetActive(false);
        
		PlayerWeapons playerWeapon = Camera.main.transform.GetComponent <CameraKick> ().weaponObj.GetComponent<PlayerWeapons>();
        WeaponBehavior weapon = playerWeapon.weaponOrder[GameR.weaponManager.getCurSelectedGun() + 1].GetComponent<WeaponBehavior>();
        weapon.zoomFOV = 60;
        weapon.weaponMesh.SetActive(true);
        
    }

    public void HideWp()
    {
        // Enters the scope only when not already scoped and the current gun is a sniper.
        if (bSight || !GameR.weaponManager.isSniper(PlayerRManager.player.curSelectedGun))
        {
            return;
        }
        cameraFovS.gameObject.SetActive(true);
        bSight = true;
        slight.SetActive(true);
        PlayerWeapons playerWeapon = Camera.main.transform.GetComponent <CameraKick> ().weaponObj.GetComponent<PlayerWeapons>();
        WeaponBehavior weapon = playerWeapon.weaponOrder[GameR.weaponManager.getCurSelectedGun() + 1].GetComponent<WeaponBehavior>();
        weapon.weaponMesh.SetActive(false);
        // Zoom FOV is slider*37 + fovmin: a slider at 0.5 gives fovmin + 18.5.
        weapon.zoomFOV = cameraFovS.sliderValue * 37 + GameR.fovmin;

    }



    public void UnlockWeaponCallback()
    {
        GameR.weaponManager.SwitchWeapon(curTjWeapon);
        ShowTjWeapon();
    }

    public void ShowTjWeapon()
    {
        // A value of -1 means no recommendation, and the recommended-weapon button is hidden.
        curTjWeapon = WeaponRecommend.getRecommendWeaponIndex();
        if (curTjWeapon == -1)
        {
            tjWpSprite.transform.parent.gameObject.SetActive(false);
            return;
        }
        tjWpSprite.spriteName = GameR.weaponManager.GetWeapon(curTjWeapon).spriteName;
    }
	public void ShowPlay(bool bShow)
	{
		if(bShow)
		{
            GameR.SetGameState(GameState.GAMEPLAY);
			// The guide panel is shown until ydcount reaches 2, and each time it hides itself
			// after 8 seconds; PauseUI's Exit calls AddYDCount.
			if(GameR.gameManager.ydcount>=2){
				ydPanel.SetActive(false);
			}else{
				ydPanel.SetActive(true);
				Invoke("HideYDPanel",8f);
			}
			playUI.SetActive(true);
			cameraFovS.gameObject.SetActive (false);
			// Prop power values become the cooldown lengths, and their reciprocals are stored for
			// the fill computation in Update.
			eggCoolTime = GameR.propManager.getDecoy().getPower();
            gCoolTime = GameR.propManager.getCurSelectedGrenades().getPower();
            eggCoolTime2 = 1 / eggCoolTime;
            gCoolTime2 = 1 / gCoolTime;

            // The decoy cooldown overlay is shown only in zombie mode.
            if (GameR.modeManager.curMode == GameMode.ZombieMode)
            {
                eggCool.transform.parent.gameObject.SetActive(true);
            }else
            {
                eggCool.transform.parent.gameObject.SetActive(false);
            }
            ShowTjWeapon();

            updatePlayData();
		}else
		{
			playUI.SetActive(false);
		}
	}
	public void HideYDPanel(){
		ydPanel.SetActive(false);
	}
	public void DoCameraFovS()
	{
		PlayerWeapons playerWeapon = Camera.main.transform.GetComponent <CameraKick> ().weaponObj.GetComponent<PlayerWeapons>();
		WeaponBehavior weapon = playerWeapon.weaponOrder[GameR.weaponManager.getCurSelectedGun() + 1].GetComponent<WeaponBehavior>();
        // Slider handler using the same FOV formula as HideWp, so dragging the slider while scoped
        // changes the zoom live.
        weapon.zoomFOV = cameraFovS.sliderValue * 37 + GameR.fovmin;
	}
	public void StartShowTime(){
		// Stopping by name first keeps only one countdown running.
		StopCoroutine ("ShowTime");
		StartCoroutine ("ShowTime");
	}
	IEnumerator ShowTime(){
		// Starts at 1 so the loop is entered; in modes without a timer the value stays 1, and the
		// loop runs until the state leaves GAMEPLAY.
		int leftSecond=1;
		while(leftSecond >= 0){
			if(GameR.gameState != GameState.GAMEPLAY){
				StopCoroutine("ShowTime");
				break;
			}
			switch(GameR.modeManager.curMode){
				
			case GameMode.BreakBomb:
				// Remaining seconds are the limit minus the time since playTime, truncated: a
				// limit of 120 with 30.6 seconds elapsed shows 89.
				leftSecond =(int)(BreakBombModeManager.timeLimit - (Time.time - BreakBombModeManager.playTime));
				leftTime.text=string.Empty + leftSecond;
				// Running out of time ends the round as a loss.
				if (leftSecond <=0) {
					GameR.gameManager.bGameOver=true;
					GameR.gameManager.bWin=false;
					OverUI.overUIScript.ShowGameOver (1);
				}
				break;
			case GameMode.HostageRescue:
				leftSecond =(int)(HostageRescueModeManager.timeLimit - (Time.time - HostageRescueModeManager.playTime));
				leftTime.text=string.Empty + leftSecond;
				if (leftSecond <=0) {
					GameR.gameManager.bGameOver=true;
					GameR.gameManager.bWin=false;
					OverUI.overUIScript.ShowGameOver (1);
				}
				break;
			}
			yield return new WaitForSeconds(1f);
		}
		

	}

	void OnShowChild(Transform parent){
		// Activates every descendant depth-first, logging each name and its component types along
		// the way.
		for(int i=0;i<parent.childCount;i++){
			Debug.Log("父对象的名字是"+parent.name+"子对象的名字是"+parent.GetChild(i).name);
			parent.GetChild(i).gameObject.SetActive(true);
			ForeachAllComponent(parent.GetChild(i));
			OnShowChild(parent.GetChild(i));
		}
	}

	void OnShowText(Transform parent){
		// Logs the text of every label under the given parent.
		UILabel[] uiL = parent.transform.GetComponentsInChildren<UILabel>();
		for(int j=0;j<uiL .Length;j++)
		{
			Debug.Log("字体父对象的名字是："+uiL[j].transform.parent.name+"字体的名字是："+uiL[j].transform.name+"字体是"+uiL[j].text);
		}
	}

	public void ForeachAllComponent(Transform obj)
	{
		Component[] comps = obj.GetComponents<Component>();
		for (int i = 0; i < comps.Length; i++)
		{
			print(obj.name+"对象的组件是："+comps[i].GetType());  
		}
	}

}
