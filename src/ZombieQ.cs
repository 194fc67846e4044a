/*
 * Zombie AI built on RoleImp. Start picks animations and walk and run speeds by ZType. LateUpdate
 * switches between egg-chasing and crystal-seeking states and drives the role update, and the
 * overridden Play*Ai methods steer the agent man and change state. Hits go through Killed, which
 * subtracts weapon damage, throttles the hit reaction and, at zero health, updates the mode
 * counters and removes the agent. ZombieQAnim registers itself as callback and calls back
 * ApplyDamagePlayer, ApplyDamageCrystal and HitedComplete.
 */
using UnityEngine;


public class ZombieQ : RoleImp {

	GameObject destroyPos;

	ZMB zmb;
	ZType zType;
	
	float preHitTime;
		
	float hitTimeInterval = 1;
	
	ZBSound zbSound;

    /// <summary>
    /// Range in seconds (min, max) for the random delay between roars. Start overwrites it to 1..4,
    /// and SetRoarTime can change it afterwards.
    /// </summary>
    public Vector2 roarTime;//吼叫时间随机
	
	// Use this for initialization
	void Start () {
		
		StartRole();
		
		// zType is only set through SetZType, so that call must come before Start for a Boss to
		// get its own animations and equal walk and run speeds.
		switch(zType)
		{
		case ZType.Zombie1:
		case ZType.Zombie2:
			
			AddZombieAnims();	
			SetWalkSpeed(1.7f);
			SetRunSpeed(4f);
			break;
		case ZType.Boss:
			AddBossAnims();	
			SetWalkSpeed(2f);
			SetRunSpeed(2f);
			break;
		default:
			
			AddZombieAnims();	
			SetWalkSpeed(1.7f);
			SetRunSpeed(4f);
			break;
		}
		
					
		AnimAddOk();
		
		zbSound = GetComponent<ZBSound>();
		
		roarTime.x = 1.0f;
		roarTime.y = 4.0f;
	}
	
	/// <summary>
	/// Only bosses register a death animation; normal zombies get no DieAnim entry.
	/// </summary>
	void AddBossAnims()
	{
		AddAnimName(RoleAnim.IdleAnim, "idle");	
		AddAnimName(RoleAnim.DieAnim, "death");
		AddAnimName(RoleAnim.WalkAnim, "walk");
		AddAnimName(RoleAnim.ShootAnim, "attack");
		AddAnimName(RoleAnim.HitedAnim, "hited");
	}
	
	void AddZombieAnims()
	{
		AddAnimName(RoleAnim.IdleAnim, "idle");	
		AddAnimName(RoleAnim.WalkAnim, "walk");
		AddAnimName(RoleAnim.ShootAnim, "attack");
		AddAnimName(RoleAnim.HitedAnim, "hited");
	}
	
	
	
	
	// Update is called once per frame
	void LateUpdate () 
	{		
		// Outside gameplay, the role keeps updating only after game over; in any other state the
		// agent is halted.
		if (GameR.gameState == GameState.GAMEPLAY )
		{			
			if (roleState != RoleState.Die)
			{
				// An egg overrides every state except Die. When the egg is gone, only the egg
				// states fall back to crystal seeking.
				if (Egg.bHasEgg)
				{			
					if (roleState != RoleState.FindingEggObj && roleState != RoleState.FightingEggObj)
						ChangeRoleState(RoleState.FindingEggObj);
				}		
				else
				{				
					if (roleState == RoleState.FindingEggObj || roleState == RoleState.FightingEggObj)
						ChangeRoleState(RoleState.FindingDestroyObj);
				}			
			}
								
			UpdateRole();
		}
		else
		{	
			if (GameR.gameManager.bGameOver)
				UpdateRole();
			else if (man)
				man.Stop();
		}		
	}
	
	protected override void PlayIdleAi()
	{
		if(curAnim == null)
			return;
		
		if (CanSeeTarget(towardPlayer))
		{
			ChangeRoleState(RoleState.FindingPlayer);                                                                                                                                                            
			RandomDestination();
		}
		else
		{
			ChangeRoleState(RoleState.Hide);                                                                                                                                                            
			destination = hidePoints[UnityEngine.Random.Range(0, hidePoints.Length)].transform.position;           
		}
	}
	
	protected override void PlayHideAi()
	{
		if(curAnim == null)
		{
			return;
		}
		man.SetDestination(destination);
		if (Distance2Pos(transform.position, man.destination) <= REACHTARGETDISTANCE)
		{	ChangeRoleState(RoleState.ReadyFight);
			Debug.Log("PlayHideAi ChangeRoleState");
				}
		
	
		
		
		if (NoObstacle())
		{			
			Vector3 vec1 = transform.TransformDirection (Vector3.forward);		
			Vector3 vec2 = towardPlayer.position - transform.position;		
			
			// A positive dot product means the player is in front of the zombie's facing, so a
			// clear line while hiding sends it after the player.
			if(Vector3.Dot(vec1, vec2) > 0)
			{				
				ChangeRoleState(RoleState.FindingPlayer);
				RandomDestination();			
			}
			
		}			
	}
	
	protected override void PlayFightingAi()
	{
		
		if(curAnim == null)
		{
			return;
		}
		
		if (NearTarget(towardPlayer))
		{	
			
		}
		else
		{			
			ChangeRoleState(RoleState.FindingPlayer);
			
			// roleAi works as a percentage chance to head straight for the player. With roleAi 30,
			// Range(1,100) yields 1..99, so 30 of 99 rolls chase the player.
			if (UnityEngine.Random.Range(1,100) <= roleAi)
			{
				destination = RoleImp.playerObj.position;
			}
			else
			{
				RandomDestination();
			}		
		}		
	}
	
	public void ApplyDamagePlayer()
	{
		
			
		playerObj.SendMessage("ApplyDamage", this.attackforce, SendMessageOptions.DontRequireReceiver);
	}
	
	protected override void PlayReadyFightAi()
	{
		if(curAnim == null)
		{
			return;
		}
		man.Stop();

		if (CanSeeTarget(towardPlayer))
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
			ChangeRoleState(RoleState.FindingPlayer);
		}	
	}
	
	protected override void PlayFindingPlayerAi()
	{
		// starTime 0 means no search timer is running. The first call opens a 3 to 10 second
		// window; when it expires, the count rises and a random destination is picked.
		if (starTime == 0f)
		{
			starTime = Time.time;
			TIMELONG = UnityEngine.Random.Range(3f, 10f);
		}
		
		if (Time.time - starTime >= TIMELONG)
		{
				starTime = 0;				
				findingPlayerCount += 1;
				curAnim = null;
				RandomDestination();			
		}

		man.SetDestination(playerObj.position);
		
		if (NearTarget(towardPlayer))
		{
			findingPlayerCount = 0;
			ChangeRoleState(RoleState.Fighting);
			RandomDestination();
		}	
	
	}		
	
	protected override void PlayFightingDestroyAi()
	{		
		if(curAnim == null)
		{
			return;
		}	
		
		if (NearTarget(ZombieQModeManager.destroyObjPos.transform))
		{
			
		}
		else
		{			
			ChangeRoleState(RoleState.FindingDestroyObj);	

		}	
	}	
	
	public void ApplyDamageCrystal()
	{
		ZombieQModeManager.crystalBlood -= attackforce;	
	}
	
	protected override void PlayFightingEggAi()
	{
		
		if(curAnim == null)
		{
			return;
		}		

			bool towardedEgg = TowardTarget(Egg.eggTran);
				
            
			if (NearTarget(Egg.eggTran))
			{						
				
				
				if (towardedEgg )
				{
					if (beginAttackTime == 0f)
					{
						beginAttackTime = Time.time;
					}
					
					if (Time.time - beginAttackTime >= attackTimeInterval)
					{
						beginAttackTime = Time.time;						
					}
				}
			}
			else
			{	
				ChangeRoleState(RoleState.FindingEggObj);	

			}	
		
	}
	
	protected override void PlayFindingDestroyAi()
	{	
		
		man.SetDestination(ZombieQModeManager.destroyObjPos.transform.position);
		
		if (NearTarget(ZombieQModeManager.destroyObjPos.transform))
		{
			ChangeRoleState(RoleState.FightingDestroyObj);				
		}
		// This check runs last, so a player within 4 units pulls the zombie off the crystal even
		// right after it switched to fighting it.
		if (NearTarget(towardPlayer,4.0f))
		{			
			ChangeRoleState(RoleState.FindingPlayer);	

		}
	}
	
	protected override void PlayFindingEggAi()
	{	
		// eggTran is static and holds the last egg's transform. Unity's null check also catches an
		// egg that has already been destroyed.
		if (Egg.eggTran != null)
		{
			man.SetDestination(Egg.eggTran.position);
			
			if (NearTarget(Egg.eggTran))
			{
				ChangeRoleState(RoleState.FightingEggObj);				
			}
		}
	}	

	public void SetZType(ZType zt)
	{
		zType = zt;
	}
	
	public ZType GetZType()
	{
		return zType;
	}

	
	public void SetZmb(ZMB z)
	{
		zmb = z;
	}
	
	public ZMB GetZmb()
	{
		return zmb;
	}
	
	/// <summary>
	/// Damage is the selected weapon's attackPower times defense, doubled for a headshot; e.g. 10
	/// and 0.5 take 10 off for a headshot and 5 otherwise.
	/// </summary>
	protected override void Killed(bool bHitHead)
	{
		if (GameR.modeManager.curMode == GameMode.EliteMode)
		{
			KilledEliteMode(bHitHead);
		}
		else
		{
			KilledZombieMode(bHitHead);
		}
	}
	
	private void KilledZombieMode(bool bHitHead)
	{
		if (bHitHead)
		{
			blood -= 2.0f * GameR.weaponManager.GetCurSelectWeapon().attackPower * defense;
		}
		else
		{
			blood -= GameR.weaponManager.GetCurSelectWeapon().attackPower * defense;
		}
			
		zbSound.ZombieHitedSound();
		CheckPlayHitAnim();
		
		if (blood > 0)
		{			
			QDT.qdt.showEnemyBlood(blood / fullBlood);
		}
		else
		{
			RoleDIe();
			ChangeRoleState(RoleState.Die);
			blood = 0f;
			
			if (bHitHead)
			{
				QDT.qdt.ShowHeadShot();
				ZombieQModeManager.headshots ++;
				GameSoundResPlayR.gameSoundResPlayR.PlayNiceSound();
			}
			
			ZombieQModeManager.killedCount ++;
			
			QDT.qdt.showEnemyBlood(0f);

			// Retagging drops the corpse from Gangsters-tag searches such as the bomb's damage
			// sweep.
			gameObject.tag = "GangstersDeath";
			
			man.Stop();
			
			if (man)
			{
				Destroy(man);
				
				man = null;
			}
			
			ZombieQModeManager.zombieQModeManager.CheckQZombies();
			
			GamePlayR.effectsManager.PlayZombieDieExplosion(headObj.position);
		}
		
		
	}

	private void KilledEliteMode(bool bHitHead)
	{
		if (bHitHead)
		{
			blood -= 2.0f * GameR.weaponManager.GetCurSelectWeapon().attackPower * defense;
		}
		else
		{
			blood -= GameR.weaponManager.GetCurSelectWeapon().attackPower * defense;
		}
		
		zbSound.ZombieHitedSound();
		CheckPlayHitAnim();
		
		if (blood > 0)
		{			
			QDT.qdt.showEnemyBlood(blood / fullBlood);
		}
		else
		{
			RoleDIe();			
			ChangeRoleState(RoleState.Die);
			blood = 0f;	
			
			if (bHitHead)
			{
				QDT.qdt.ShowHeadShot();
				EliteQModeManager.headshots ++;
				GameSoundResPlayR.gameSoundResPlayR.PlayNiceSound();
			}
			QDT.qdt.showEnemyBlood(0f);
			gameObject.tag = "GangstersDeath";
			
			man.Stop();
			if (man)
			{
				Destroy(man);
				man = null;
			}
			EliteQModeManager.killedCount ++;
			
			EliteQModeManager.eliteQModeManager.CheckQAndC();				

			GamePlayR.effectsManager.PlayZombieDieExplosion(headObj.position);
		}	
	}
	
	
	void CheckPlayHitAnim()
	{
		
		// The interval is re-rolled to 0..2 seconds after each hit reaction, so hits stagger the
		// zombie at random spacing.
		if (Time.time - preHitTime > hitTimeInterval ) 
		{
			ChangeRoleState(RoleState.Hited);
			preHitTime = Time.time;
			hitTimeInterval = UnityEngine.Random.Range(0f, 2f);
		}
	}
	
	/// <summary>
	/// ZombieQAnim calls this when the hit clip ends; a zombie that died in the meantime stays in
	/// Die.
	/// </summary>
	public void HitedComplete()
	{
		if (roleState != RoleState.Die)
		{
			ChangeRoleState(RoleState.FindingPlayer);
		}		
	}
    public void SetRoarTime(int start, int end)
    {
        roarTime.x = start;
        roarTime.y = end;
    }
}
