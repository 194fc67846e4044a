// Stand-in for the Google Mobile Ads SDK: requests are logged; no ad loads or shows here.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class RewardBasedVideoAd
	{
		static readonly RewardBasedVideoAd instance = new RewardBasedVideoAd();

		public static RewardBasedVideoAd Instance
		{
			get { return instance; }
		}

		public event EventHandler<EventArgs> OnAdClosed;

		public void LoadAd(AdRequest request, string adUnitId)
		{
			UnityEngine.Debug.Log("RewardBasedVideoAd.LoadAd " + adUnitId);
		}
	}

	public class BannerView { }

	public class InterstitialAd { }
}
