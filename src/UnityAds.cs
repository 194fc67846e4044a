using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Rewarded videos through Unity Ads: a video watched to the end gives the 5000 free coins the
/// WatchVideo buttons promise.
/// </summary>
public class UnityAds : MonoBehaviour {

    public static UnityAds unityads;

    void Awake()
    {
        unityads = this;
    }

    public void ShowRewordAds()
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;
        Advertisement.Show("rewardedVideo", options);
    }

    void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            PlayerRManager.player.setCoins(PlayerRManager.player.coins + 5000);
            // Before the hub first opens, the menu shows no coins to refresh.
            if (Application.loadedLevel != 0 || CommonUI.commonUIScript)
                ShopCoinsUI.shopCoinsUIScript.ShopCoinsRet();
        }
    }
}
