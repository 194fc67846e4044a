/*
 * Plays the shared firing particle effect at a muzzle transform and spawns hit, blood and
 * death-explosion prefabs at world points, rotated to match the main camera. Hit-wall and blood
 * spawns are throttled with separate timestamps.
 */
using UnityEngine;

public class EffectsManagerR : MonoBehaviour {

	/// <summary>
	/// These hold the time of the last spawn of each kind. Starting at 0, the first call passes
	/// once more than 0.2 s of game time has elapsed, and later calls within 0.2 s are dropped.
	/// </summary>
	float preHitWallEffect;
	float prebloodOutEffect;
		
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}	

	public void PlayFireEffect(Transform point)
	{

		GamePlayR.gameRes.fireEffect.transform.position = point.position;
		GamePlayR.gameRes.fireEffect.transform.rotation = point.rotation; 
		
		// Play firing particle effect
		GamePlayR.gameRes.fireEffect.Play();		
	}
	
	public void PlayHitWallEffect(Vector3 point)
	{
		
		if (Time.time - preHitWallEffect > 0.2f)
		{
				
			Instantiate(GamePlayR.gameRes.hitWallEffect, point, Camera.main.transform.rotation);
						
			preHitWallEffect = Time.time;
		}
	}
	
	public void PlayZombieDieExplosion(Vector3 point)
	{
			Instantiate(GamePlayR.gameRes.zombieDieExplosion, point, Camera.main.transform.rotation);
		
		
	}
	
				
	public void PlayBloodOutEffect(Vector3 point)
	{
		
		Debug.Log("dev--EffectsManagerR--PlayBloodOutEffect:"+GameR.modeManager.curMode);
		
		if (Time.time - prebloodOutEffect > 0.2f)
		{
				// Zombie mode uses the green blood prefab; any other mode uses the red one.
				if (GameR.modeManager.curMode == GameMode.ZombieMode)
				{
					Instantiate(GamePlayR.gameRes.bloodOutEffectGreen, point, Camera.main.transform.rotation);
				}
				else
				{
					Instantiate(GamePlayR.gameRes.bloodOutEffectRed, point, Camera.main.transform.rotation);
				}
						
				prebloodOutEffect = Time.time;
		}
		
	}
}
