// Stand-in for the ads and rating service: it shows and opens nothing, and logs what it would.
using UnityEngine;

public class TsAdsManager {
	public static void ShowAdmobInterstitial () {
		Debug.Log("ads: an AdMob interstitial would show here");
	}

	public static void ShowChartboost () {
		Debug.Log("ads: a Chartboost ad would show here");
	}

	public static void RateUs () {
		Debug.Log("rating: the store page to rate the game would open here");
	}
}
