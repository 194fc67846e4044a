using UnityEngine;


/// <summary>
/// A gunman of the competitive, bomb and hostage rounds: it walks about until it sees the player, then
/// turns to him and fires its gun, an M4A1 or an AK-47; out of sight it goes after him. Its kill is
/// counted by the manager of the mode being played.
/// </summary>
public class GangsterQ : RoleImp {

	public int clipShots = 10;
	
	public float reloadTime = 2;
	
	public int reward = 20;
	
	bool bAK47;
	
	int shots;
	
	GangsterSoundControllerNew gSound;
	
	Animation anim;
	
	// Use this for initialization
	void Start () {
		
		StartRole();
		
		AddAnimName(RoleAnim.IdleAnim, "idle");
		AddAnimName(RoleAnim.WalkAnim, "walk");
		AddAnimName(RoleAnim.ShootAnim, "shoot");
		AddAnimName(RoleAnim.HitedAnim, "hited");
		AddAnimName(RoleAnim.DieAnim, "death");
		SetWalkSpeed(1.5f);
		SetRunSpeed(3.5f);
		AnimAddOk();
		
		anim = GetComponent<Animation>();
		callback = new CallbackNoRet<string>(PlayAnim);
		gSound = GetComponent<GangsterSoundControllerNew>();
		
		// One gun per gangster, picked at start.
		bAK47 = Random.Range(0, 2) == 0;
		
		RandomDestination();
		ChangeRoleState(RoleState.RandomWalk);
	}
	
	// Update is called once per frame
	void LateUpdate () 
	{
		if (GameR.gameState == GameState.GAMEPLAY)
			UpdateRole();
		else if (man)
			man.Stop();
	}
	
	/// <summary>
	/// Each state's clip starts once; the hit clip's end sends the gangster after the player.
	/// </summary>
	void PlayAnim(string animName)
	{
		if (!animName.Equals(curAnim))
		{
			anim.CrossFade(animName);
		}
		else if (roleState == RoleState.Hited && !anim.isPlaying)
		{
			ChangeRoleState(RoleState.FindingPlayer);
		}
	}
	
	protected override void PlayRandomWalkAi()
	{
		man.SetDestination(destination);
		
		if (Distance2Pos(transform.position, man.destination) <= REACHTARGETDISTANCE)
			RandomDestination();
		
		if (CanSeeTarget(towardPlayer))
		{
			ChangeRoleState(RoleState.Fighting);
		}
	}
	
	protected override void PlayFindingPlayerAi()
	{
		man.SetDestination(playerObj.position);
		
		if (CanSeeTarget(towardPlayer))
		{
			ChangeRoleState(RoleState.Fighting);
		}
	}
	
	protected override void PlayFightingAi()
	{
		TowardTarget(towardPlayer);
		
		if (!CanSeeTarget(towardPlayer))
		{
			ChangeRoleState(RoleState.FindingPlayer);
		}
		else if (Time.time - beginAttackTime >= attackTimeInterval)
		{
			beginAttackTime = Time.time;
			Fire();
		}
	}
	
	/// <summary>
	/// One shot: its gun's sound, and the player hit with a chance of roleAi percent. After a clip's
	/// shots the gangster reloads, with the clip sounds, before it fires again.
	/// </summary>
	void Fire()
	{
		if (bAK47)
			gSound.AK47ShootSound();
		else
			gSound.M4a1ShootSound();
		
		if (Random.Range(1, 101) <= roleAi)
		{
			playerObj.SendMessage("ApplyDamage", attackforce, SendMessageOptions.DontRequireReceiver);
		}
		
		shots++;
		if (shots >= clipShots)
		{
			shots = 0;
			beginAttackTime = Time.time + reloadTime;
			if (bAK47)
				gSound.AK47ClipSound();
			else
				gSound.M4a1ClipSound();
		}
	}
	
	protected override void Killed(bool bHitHead)
	{
		if (bHitHead)
		{
			blood -= 2.0f * GameR.weaponManager.GetCurSelectWeapon().attackPower * defense;
		}
		else
		{
			blood -= GameR.weaponManager.GetCurSelectWeapon().attackPower * defense;
		}
		
		if (blood > 0)
		{
			QDT.qdt.showEnemyBlood(blood / fullBlood);
			if (roleState != RoleState.Hited)
				ChangeRoleState(RoleState.Hited);
			return;
		}
		
		RoleDIe();
		ChangeRoleState(RoleState.Die);
		blood = 0f;
		QDT.qdt.showEnemyBlood(0f);
		gameObject.tag = "GangstersDeath";
		
		if (man)
		{
			man.Stop();
			Destroy(man);
			man = null;
		}
		
		if (bHitHead)
		{
			QDT.qdt.ShowHeadShot();
			GameSoundResPlayR.gameSoundResPlayR.PlayNiceSound();
		}
		
		GameManagerR.rewardCoins += reward;
		QDT.qdt.ShowCoins(reward);
		
		switch (GameR.modeManager.curMode)
		{
		case GameMode.HostageRescue:
			HostageRescueModeManager.killedCount ++;
			if (bHitHead)
				HostageRescueModeManager.headshots ++;
			break;
		case GameMode.BreakBomb:
			BreakBombModeManager.killedCount ++;
			if (bHitHead)
				BreakBombModeManager.headshots ++;
			break;
		default:
			GangsterQModeManager.killedCount ++;
			if (bHitHead)
				GangsterQModeManager.headshots ++;
			GangsterQModeManager.gangsterQModeManager.CheckQGangsters();
			break;
		}
		PlayUI.playUIScript.updatePlayData();
	}
}
