/*
 * Runs the coin shop panel. Opening records the game state and switches to SHOPCOINS; Close
 * restores that state and then shows the new-player gift screen. ShopCoinsRet refreshes the
 * currency display, which lives in CommonUI in scene 0 and in PlayUI in any other scene.
 */
using UnityEngine;

public class ShopCoinsUI : MonoBehaviour {

    public static ShopCoinsUI shopCoinsUIScript;

    public GameObject shopCoinsUI;

    public GameState preState;

	// Use this for initialization
	void Start () {
        shopCoinsUIScript = this;
        shopCoinsUI.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void ShowShopCoins()
    {
        shopCoinsUI.SetActive(true);
        preState = GameR.gameState;
        GameR.SetGameState(GameState.SHOPCOINS);
    }

    public void ShopCoinsBtnResponse()
    {
        string btnname = BtnClick.btnname;

        if (btnname.Equals("buy"))
        {
            string itemName = UIButton.current.transform.parent.name;
            // The item number comes from the parent name; for example, "item2" gives 2. int.Parse
            // throws if the rest of the name is not an integer.
            int itemIndex = int.Parse(itemName.Replace("item", string.Empty));
        }
        else if (btnname.Equals("Close"))
        {
            // The state saved by ShowShopCoins is restored here, so Close must follow a
            // ShowShopCoins call to restore a meaningful state.
            GameR.SetGameState(preState);
            shopCoinsUI.SetActive(false);

            NewPGiftUI.newpGiftUIScript.ShowNewPGiftUI(true);
        }
    }

    public void ShopCoinsRet()
    {
        // loadedLevel is the build index of the current scene; index 0 selects the common UI
        // refresh.
        if (Application.loadedLevel == 0)
        {
            CommonUI.commonUIScript.UpdateCommon();
        }
        else
        {
            PlayUI.playUIScript.updatePlayData();
        }
    }
}
