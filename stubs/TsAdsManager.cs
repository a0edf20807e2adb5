// Stand-in for the ad and store-page service: it shows no ad and opens no page, and prints one line a call.
using UnityEngine;

public static class TsAdsManager {
	public static void InitializeAdmobInterstitial () { Engine.Say("ads", "InitializeAdmobInterstitial"); }
	public static void ShowUnityAd () { Engine.Say("ads", "ShowUnityAd"); }
	public static void ShowChartboost () { Engine.Say("ads", "ShowChartboost"); }
	public static void RateUs () { Engine.Say("ads", "RateUs"); }
}
