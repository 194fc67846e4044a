/*
 * Watches the crystal health each frame. Once it drops below zero, the game ends as a loss exactly
 * once; otherwise the health fraction for a slider is republished whenever it changes.
 */
using UnityEngine;
using UnityEngine.UI;


public class TargetCamera : MonoBehaviour {
	float preBlood;
	public static float sliderValue;
	float rotationSpeed = 30f;
	bool bLive = true;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{			
		if (ZombieQModeManager.crystalBlood < 0f && bLive)
		{
			bLive = false;
			GameR.gameManager.SetbGameOver(true);
			PlayerRManager.player.setBlood(0f);
			GameR.gameManager.SetbWin(false);			
			OverUI.overUIScript.ShowGameOver(1);
		}				
		else if (ZombieQModeManager.crystalBlood != preBlood)
		{
			sliderValue =  ZombieQModeManager.crystalBlood / ZombieQModeManager.fullCrystalBlood;
			preBlood = ZombieQModeManager.crystalBlood;		
		}
		
	}
}
