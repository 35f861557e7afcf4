// Stand-in for the ad networks (Unity Ads, Chartboost, AdMob): no ad network is reached here, so no ad is ever ready;
// each request prints one line and the game goes on.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool IsReady () => false;
		public static void Show () { }
	}
}

namespace ChartboostSDK
{
	public enum CBLocation { Default }

	public static class Chartboost
	{
		public static void showInterstitial (CBLocation location) => Console.WriteLine ("Chartboost: interstitial requested at " + location + ", no ad network here");
	}
}

namespace GoogleMobileAds.Api
{
	public class AdRequest { }

	public class InterstitialAd
	{
		public void LoadAd (AdRequest request) => Console.WriteLine ("AdMob: interstitial requested, no ad network here");
		public bool IsLoaded () => false;
		public void Show () { }
	}
}
