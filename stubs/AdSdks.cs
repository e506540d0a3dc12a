// Stand-in for the ad plug-ins: Amazon's mobile ads (EasyAmazonAdsManager), AdMob for Android, and
// the Chartboost and AppLovin persistent objects that the game messages by object name. No ad is
// fetched or shown: each writes a line of what it was asked to show or hide.
using System;
using UnityEngine;

public enum AmazonBannerSize { AAdSize_320x50 }

public enum AmazonBannerPlacement { BOTTOM }

public static class EasyAmazonAdsManager
{
	public static bool isFixedSize;

	public static void Init(string appKey, AmazonBannerSize size, AmazonBannerPlacement placement, bool testMode, bool logging)
	{
		Console.WriteLine("Amazon ads: set up a " + size + " banner at " + placement);
	}

	public static void ShowBanner()
	{
		Console.WriteLine("Amazon ads: banner shown");
	}

	public static void HideBanner()
	{
		Console.WriteLine("Amazon ads: banner hidden");
	}
}

public static class AdMobAndroid
{
	public static void destroyBanner()
	{
		Console.WriteLine("AdMob: banner destroyed");
	}
}

public class ChartboostPersistentObject : MonoBehaviour
{
	void Start()
	{
		DontDestroyOnLoad(gameObject);
	}

	void ShowChartboostAd()
	{
		Console.WriteLine("Chartboost: interstitial shown");
	}
}

public class ApplovinPersistentObject : MonoBehaviour
{
	void Start()
	{
		DontDestroyOnLoad(gameObject);
	}

	void ShowAd()
	{
		Console.WriteLine("AppLovin: ad shown");
	}
}
