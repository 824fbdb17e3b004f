// Stand-in for the game's ad wrapper TsAdsManager (AdMob, Chartboost, Unity Ads and the store's rating page): an ad service, so it only logs what it would show.
using UnityEngine;

public static class TsAdsManager
{
	public static void InitializeAdmobInterstitial() { Debug.Log("ads: AdMob interstitial requested"); }
	public static void ShowAdmobInterstitial() { Debug.Log("ads: AdMob interstitial shown"); }
	public static void ShowChartboost() { Debug.Log("ads: Chartboost interstitial shown"); }
	public static void ShowUnityAd() { Debug.Log("ads: Unity ad shown"); }
	public static void RateUs() { Debug.Log("ads: store rating page opened"); }
}
