/*
 * Tracks in a static flag whether the upgrade button is held; pressing sets it, while releasing or
 * clicking clears it.
 */
using UnityEngine; 
using UnityEngine.UI;

public class UpgradeBtnClick : MonoBehaviour {
	public static bool bUpgradeBtnPressed;

	// Use this for initialization
	void Start () {
	
	}

	public void OnPress(bool isPressed){
		if (isPressed)
		{
			bUpgradeBtnPressed = true;
		}
		else
		{
			bUpgradeBtnPressed = false;
		}
	}

	public void OnClick(){
		bUpgradeBtnPressed = false;
	}
}
