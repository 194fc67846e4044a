/*
 * Gives each zombie three AudioSources, for roars, attacks and hit reactions, and schedules roars
 * at random intervals through Invoke. It plays the death sound and explosion when ZombieQ reports
 * death, and destroys non-boss zombies at that point.
 */
using UnityEngine;

public class ZBSound : MonoBehaviour 
{		
	AudioSource zombieAudio;
	AudioSource zombieAttackAudio;
	AudioSource zombieHitedAudio;
	
    public AudioClip[] zombieSound;
    public AudioClip[] zombieDie;
    public AudioClip[] zombieAttack;
	public AudioClip hited;
	ZombieQ zombieQ;
	bool bDeath;
	void Awake()
	{
		
		zombieAudio = gameObject.AddComponent<AudioSource>();
		zombieAudio.loop = false;
		zombieAudio.playOnAwake = false;
		zombieAudio.volume = 1.0f;
		zombieAudio.rolloffMode = AudioRolloffMode.Linear;
		
		zombieAttackAudio = gameObject.AddComponent<AudioSource>();
		zombieAttackAudio.loop = false;
		zombieAttackAudio.playOnAwake = false;
		zombieAttackAudio.volume = 1.0f;
		zombieAttackAudio.rolloffMode = AudioRolloffMode.Linear;
		
		zombieHitedAudio = gameObject.AddComponent<AudioSource>();
		zombieHitedAudio.loop = false;
		zombieHitedAudio.playOnAwake = false;
		zombieHitedAudio.volume = 1.0f;
		zombieHitedAudio.rolloffMode = AudioRolloffMode.Linear;
		
		zombieQ = GetComponent<ZombieQ>();
		
		// The first roar uses the roarTime range as it stands in Awake; ZombieQ.Start later sets
		// it to 1..4 seconds, and that range applies to every roar that follows.
		Invoke("ZombieSound", UnityEngine.Random.Range(zombieQ.roarTime.x, zombieQ.roarTime.y));
	}
	
	void Update()
	{
		// Death is detected by polling ZombieQ's state each frame; bDeath is set inside
		// ZombieDieSound.
		if( ! bDeath && zombieQ.roleState == RoleState.Die)		
		{
			ZombieDieSound();
			
			GamePlayR.gameSoundResPlay.PlayZExplosion();
			
			if (zombieQ.GetZmb() != ZMB.Boss)
				DestroyObject(gameObject);
		}
	}	
	
	public void ZombieSound()
	{			
		// With sound off this roar is skipped, but the next one is still scheduled, so roaring goes
		// on once sound is turned back on.
		if (GameR.bSound && !zombieAudio.isPlaying)
		{
			// Random.Range with int bounds excludes the upper bound, so any index from 0 to
			// Length-1 can be picked.
			zombieAudio.clip = zombieSound[UnityEngine.Random.Range(0, zombieSound.Length)];
			
			zombieAudio.Play();	
		}
		
		Invoke("ZombieSound", UnityEngine.Random.Range(zombieQ.roarTime.x, zombieQ.roarTime.y));
	}
	
	public void ZombieAttackSound()
	{		
		if (! GameR.bSound)
			return;
		
		// A clip that is already playing is not interrupted, so attacks made during it stay
		// silent.
		if (!zombieAttackAudio.isPlaying)
		{
			zombieAttackAudio.clip = zombieAttack[UnityEngine.Random.Range(0, zombieAttack.Length)];
			
			zombieAttackAudio.Play();
		}
	}
	
	public void ZombieDieSound()
	{		
		if (! GameR.bSound)
			return;
		
		GamePlayR.gameSoundResPlay.PlayZDie(zombieDie[UnityEngine.Random.Range(0, zombieDie.Length)]);	

		bDeath = true;
	}
	
	public void ZombieHitedSound()
	{	
		if (! GameR.bSound)
			return;
		
		if (!zombieHitedAudio.isPlaying)
		{		
			zombieHitedAudio.clip = hited;
			
			zombieHitedAudio.Play();
		}
	}
}
