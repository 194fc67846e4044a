// Stand-in for the Google Mobile Ads SDK: requests are logged and each load is recorded; no ad loads or
// shows here.
using System;
using System.Collections.Generic;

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

		/// <summary>The unit id of each load, in order.</summary>
		public static readonly List<string> loads = new List<string>();

		public static RewardBasedVideoAd Instance
		{
			get { return instance; }
		}

		public event EventHandler<EventArgs> OnAdClosed;

		public void LoadAd(AdRequest request, string adUnitId)
		{
			UnityEngine.Debug.Log("RewardBasedVideoAd.LoadAd " + adUnitId);
			loads.Add(adUnitId);
		}
	}

	public class BannerView { }

	public class InterstitialAd { }
}
