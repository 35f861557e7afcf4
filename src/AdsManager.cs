/*
 * Keeps the first AdsManager to start as the shared Instance. It offers two ad calls: an AdMob
 * interstitial that is requested and then shown only if it already reports loaded, and a Unity ad
 * that falls back to a Chartboost interstitial when no Unity ad is ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using ChartboostSDK;
using GoogleMobileAds.Api;

public class AdsManager : MonoBehaviour 
{
	public static AdsManager Instance;

	// Use this for initialization
	void Start () {
		if (Instance == null) {
			Instance = this;
		}
	}

	public void Show_AdmobInterstitial(){
		InterstitialAd interstitial = new InterstitialAd ();
		interstitial.LoadAd (new AdRequest ());
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
		}
	}

	public void Show_Unity_Prority_ChartBoost(){
		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		} else {
			Chartboost.showInterstitial (CBLocation.Default);
		}
	}
}
