/*
 * Plays ZombieQ's animations by name through a callback registered in Awake. It keeps a hit
 * reaction from being interrupted and ties attack damage and sound to the start of each attack
 * clip. When the hit clip ends, it sends HitedComplete back.
 */
using UnityEngine;


public class ZombieQAnim : MonoBehaviour {


	AnimationState shoot;

	float shootTime;

	string preAnimName = string.Empty;
	
	bool bHited;
	
	ZombieQ zombieQ;
	
	ZBSound zbSound;
	
	float fTime = 0.0F;
	// Use this for initialization
	void Awake () 
	{
		GetComponent<Animation>().Stop();
		
		GetComponent<Animation>().wrapMode = WrapMode.Once;
		
		zombieQ = GetComponent<ZombieQ>();
		
		zbSound = GetComponent<ZBSound>();
		
		zombieQ.callback = new CallbackNoRet<string>(playAnimByName);
	}
	
	// Update is called once per frame
	void Update () 
	{	
		if (bHited)
		{
			if ( ! GetComponent<Animation>().isPlaying)
			{
				SendMessage("HitedComplete", SendMessageOptions.DontRequireReceiver);
				bHited = false;
			}
		}	
	}
	
	
	
	public void playAnimByName(string animName)
	{	
		// While a hit clip plays, every request is dropped, including death, and preAnimName is
		// not updated.
		if (bHited)
		{
			return;
		}

		if (animName.StartsWith("hited"))
		{
			GetComponent<Animation>()[animName].wrapMode = WrapMode.Once;
			
			GetComponent<Animation>().Play(animName);
			
			bHited = true;
		}
		else if(animName.StartsWith("death"))
		{	

			if (!animName.Equals(preAnimName))
			{								
				GetComponent<Animation>().CrossFade(animName);
				
			}
		}
		else if (zombieQ.roleState == RoleState.Fighting
			|| zombieQ.roleState == RoleState.FightingDestroyObj
				|| zombieQ.roleState == RoleState.FightingEggObj)
		{
			// Damage lands once per attack cycle: only when the clip changes or the previous
			// one-shot attack has finished. A fighting zombie asked for attack every frame hits
			// again only after each clip ends.
			if (!animName.Equals(preAnimName)
				|| ! GetComponent<Animation>().isPlaying)
			{
				if (zombieQ.roleState == RoleState.Fighting)
				{
					zombieQ.ApplyDamagePlayer();
				}
				if (zombieQ.roleState == RoleState.FightingDestroyObj)
				{
					zombieQ.ApplyDamageCrystal();	
				}
				
				GetComponent<Animation>()[animName].wrapMode = WrapMode.Once;
				
				GetComponent<Animation>().CrossFade(animName);	
				
				zbSound.ZombieAttackSound();
				
				
				
				fTime = Time.time;
			}
		}
		else if (!animName.Equals(preAnimName)
			|| ! GetComponent<Animation>().isPlaying)
		{
			Debug.Log(gameObject.name +", "+ animName);		
			GetComponent<Animation>()[animName].wrapMode = WrapMode.Loop;			
			GetComponent<Animation>().CrossFade(animName);						
		}

			preAnimName = animName;
			

	}

}
