/*
 * Sells fixed item bundles from shop buttons and shows or hides the shop panel. Awake publishes
 * the instance through a static field. ShopBtnResponse reads the last clicked button's name from
 * BtnClick and charges through Shop.Buy. On success it adds counts to props held by
 * GameR.propManager and selects the bought grenade, glove and armor index.
 */
using UnityEngine; 
using UnityEngine.Advertisements; 
using UnityEngine.UI;

public class ShopUI : MonoBehaviour {
	
	/// <summary>
	/// Set to the most recently awakened instance and cleared in OnDestroy, so it is null before
	/// any instance wakes and after it is destroyed.
	/// </summary>
	public static ShopUI shopUIScript;

	public GameObject shopObj;

	// Use this for initialization
	void Awake () {
		shopUIScript = this;
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void ShopBtnResponse()
	{
		string btnName = BtnClick.btnname;
		if (btnName.StartsWith("buy"))
		{
			// Replace strips every "buy" from the name and the rest must be a plain integer, e.g.
			// "buy3" gives 3; ids other than 1 to 4 match no case and change nothing.
			int buyId = int.Parse(btnName.Replace("buy",string.Empty));
			switch (buyId)
			{
			case 1:
				// Props change only when Buy returns a positive value; bundles 1, 2 and 3 cost
				// 20000, 15000 and 10000, use index 2, 1 and 0, and each add 10 grenades, 5
				// gloves, 5 armor, 5 decoys and 10 medical.
				if (Shop.Buy(1,20000)>0)
				{
					PropR tempProp = GameR.propManager.getGrenade(2);
					tempProp.setCount(tempProp.count + 10, false);
					GameR.propManager.setCurSelectedGrenade(2);
					
					tempProp = GameR.propManager.getGlove(2);
					tempProp.setCount(tempProp.count + 5, false);
					GameR.propManager.setCurSelectedGlove(2);
					
					tempProp = GameR.propManager.getArmor(2);
					tempProp.setCount(tempProp.count + 5, false);
					GameR.propManager.setCurSelectedArmor(2);
					
					// Decoy and medical items take no index and are only counted up, not selected.
					tempProp = GameR.propManager.getDecoy();
					tempProp.setCount(tempProp.count + 5, false);

					tempProp = GameR.propManager.getMedical();
					tempProp.setCount(tempProp.count + 10, false);
				}
				break;
			case 2:
				if (Shop.Buy(1,15000)>0)
				{
					PropR tempProp = GameR.propManager.getGrenade(1);
					tempProp.setCount(tempProp.count + 10, false);
					GameR.propManager.setCurSelectedGrenade(1);
					
					tempProp = GameR.propManager.getGlove(1);
					tempProp.setCount(tempProp.count + 5, false);
					GameR.propManager.setCurSelectedGlove(1);
					
					tempProp = GameR.propManager.getArmor(1);
					tempProp.setCount(tempProp.count + 5, false);
					GameR.propManager.setCurSelectedArmor(1);
					
					tempProp = GameR.propManager.getDecoy();
					tempProp.setCount(tempProp.count + 5, false);
					
					tempProp = GameR.propManager.getMedical();
					tempProp.setCount(tempProp.count + 10, false);
				}
				break;
			case 3:
				if (Shop.Buy(1,10000)>0)
				{
					PropR tempProp = GameR.propManager.getGrenade(0);
					tempProp.setCount(tempProp.count + 10, false);
					GameR.propManager.setCurSelectedGrenade(0);
					
					tempProp = GameR.propManager.getGlove(0);
					tempProp.setCount(tempProp.count + 5, false);
					GameR.propManager.setCurSelectedGlove(0);
					
					tempProp = GameR.propManager.getArmor(0);
					tempProp.setCount(tempProp.count + 5, false);
					GameR.propManager.setCurSelectedArmor(0);
					
					tempProp = GameR.propManager.getDecoy();
					tempProp.setCount(tempProp.count + 5, false);
					
					tempProp = GameR.propManager.getMedical();
					tempProp.setCount(tempProp.count + 10, false);
				}
				break;
			case 4:
				// Reuses index 0 like bundle 3 but adds less: 5 grenades, 2 gloves, 2 armor, 2
				// decoys and 5 medical.
				if (Shop.Buy(1,5000)>0)
				{
					PropR tempProp = GameR.propManager.getGrenade(0);
					tempProp.setCount(tempProp.count + 5, false);
					GameR.propManager.setCurSelectedGrenade(0);
					
					tempProp = GameR.propManager.getGlove(0);
					tempProp.setCount(tempProp.count + 2, false);
					GameR.propManager.setCurSelectedGlove(0);
					
					tempProp = GameR.propManager.getArmor(0);
					tempProp.setCount(tempProp.count + 2, false);
					GameR.propManager.setCurSelectedArmor(0);
					
					tempProp = GameR.propManager.getDecoy();
					tempProp.setCount(tempProp.count + 2, false);
					
					tempProp = GameR.propManager.getMedical();
					tempProp.setCount(tempProp.count + 5, false);
				}
				break;
			}
		}
	}


	public void ShowShop(bool bShow)
	{
		if (bShow)
		{
			shopObj.SetActive(true);
		}
		else
		{
			shopObj.SetActive(false);
		}
	}
	
	void OnDestroy()
	{
		shopUIScript = null;
		print ("Weapon UI Destroy");
	}
}
