/*
 * Sets up Google Mobile Ads for a Unity scene. When the component starts, it publishes itself
 * through the static ads field, then runs banner, interstitial and rewarded-video setup in that
 * order. Only loadAdMobRewardVideo sends an ad request.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
public class Ads : MonoBehaviour {

	public const string BANNERID = "YOUR_ADMOB_BANNER_UNIT_ID";
	public const string  INTERSID= "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";

	public static Ads ads;
	public static bool bFirst = true;
	public static bool HasPlayedGame = false;
	public static bool LoadingAdsShowed = false;
	public GoogleMobileAds.Api.RewardBasedVideoAd rewardBasedVideo;
	public static GoogleMobileAds.Api.BannerView _bannerView;
	static GoogleMobileAds.Api.InterstitialAd interstitial;
	static GoogleMobileAds.Api.InterstitialAd interstitial2;
	static GoogleMobileAds.Api.InterstitialAd interstitial0;
	public static int showAdsCount = 0;
	public static int rV = -1;
	static int show3Ads = -1; 
	void Start () {
		// This is set before the setup calls so that other code can reach this instance through
		// Ads.ads. A later Start on another instance would overwrite it.
		ads = this;
		showAdmob ();
		loadAdMobInterstitial ();
		loadAdMobRewardVideo ();
	}

	void Update () {
	}



	public void loadAdMobRewardVideo()
	{
		this.rewardBasedVideo = GoogleMobileAds.Api.RewardBasedVideoAd.Instance;
		// The instance is a shared singleton, so each call adds another subscription, and
		// HandleRewardBasedVideoClosed then runs once per call made.
		this.rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
		// The request uses default Builder settings, with no targeting added.
		GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
		this.rewardBasedVideo.LoadAd(request, "YOUR_ADMOB_REWARDED_UNIT_ID");
	}

	
	public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
	{

	}

	/// <summary>
	/// Logs and returns true without touching rewardBasedVideo, so callers get true whether or not
	/// a video loaded.
	/// </summary>
	public bool ShowAdMobRewardVideo()
	{
		Debug.Log("dev--Ads--ShowAdMobRewardVideo");
		return true;
	}

	public void showAdmob()
	{
	}

	public void loadAdMobInterstitial()
	{
	}

	public void loadAdMobInterstitial2()
	{
	}


	bool CheckInterstitialLoaded()
	{
		return false;
	}

	public void showAdMobInterstitial()
	{
	}


	public void HandleInterstitialLoaded2(object sender, EventArgs args)
	{


	}
	
	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{

	}

	

	public void showAllAds()
	{

	}

	public int getShowAdsIndex()
	{
		return 0;
	}

	public void ShowAllAdsByIndex(int index)
	{
		
	}

	public void showChartboostTest()
	{

	}

	public void showChartboost()
	{
		
	}

	public bool showAdMobInterstitialOnly()
	{
		return false;
	}

	public bool showChartboostOnly()
	{
		return false;
	}

	public void displayAdmob()
	{
	}
	
	public void hideAdmob()
	{
	}
}
