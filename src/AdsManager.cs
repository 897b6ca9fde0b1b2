/*
 * Wraps the ad networks' Show calls behind Instance, which Awake sets to the newest AdsManager and
 * which is null before any has woken. In the three four-network chains StartApp comes last and its
 * result is not checked. The splash chain falls back to an AppLovin interstitial, and the last two
 * methods each call one network with no fallback.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using StartApp;

/// <summary>
/// Each Show method asks the networks its name lists, in that order, and stops at the first that
/// shows an ad.
/// </summary>
public class AdsManager : MonoBehaviour {
	private static AdsManager instance;

	public static AdsManager Instance{
		get{
			return instance;
		}
	} 
	void Awake(){
		instance = this;
	}

	public void ShowUnityHeyzappAddmobStartapp(){
		if (Advertisement.Show ("interstitial"))
			return;
		if (Heyzap.Show ("interstitial"))
			return;
		if (AdMob.Show ("interstitial"))
			return;
		StartAppWrapper.showAd ("interstitial");
	}

	public void ShowUnityAdmobApplovinStartapp(){
		if (Advertisement.Show ("interstitial"))
			return;
		if (AdMob.Show ("interstitial"))
			return;
		if (AppLovin.Show ("interstitial"))
			return;
		StartAppWrapper.showAd ("interstitial");
	}

	public void ShowHeyzappAddmobUnityStartapp(){
		if (Heyzap.Show ("interstitial"))
			return;
		if (AdMob.Show ("interstitial"))
			return;
		if (Advertisement.Show ("interstitial"))
			return;
		StartAppWrapper.showAd ("interstitial");
	}

	public void ShowStartappSplashApplovin(){
		if (StartAppWrapper.showAd ("splash"))
			return;
		AppLovin.Show ("interstitial");
	}

	public void ShowApLovinRewardedVideo(){
		AppLovin.Show ("rewarded video");
	}

	public void ShowInterstitial(){
		AdMob.Show ("interstitial");
	}
}
