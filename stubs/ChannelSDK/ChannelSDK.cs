// Stand-in for the publishing channel's SDK: its banner flag and inner ads show nothing here.
using UnityEngine;

public static class MyAdvertisementManager
{
	public static bool isShowBanner;

	public static void OnShowInnerAds(int type)
	{
		Debug.Log("MyAdvertisementManager.OnShowInnerAds " + type);
	}
}

public class MyGameManagerController
{
	static MyGameManagerController instance;

	public static MyGameManagerController GetInstance()
	{
		if (instance == null)
			instance = new MyGameManagerController();
		return instance;
	}
}
