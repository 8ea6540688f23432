/*
 * Keeps one interstitial ad ready: Start requests the first, and each show that finds an ad loaded
 * requests the next; a show while none is loaded does nothing.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdMob : MonoBehaviour
{
	public static AdMob Instance;

	public string interstitialId;
	private InterstitialAd interstitial;

	void Awake()
	{
		Instance = this;
	}

	void Start()
	{
		RequestInterstitial();
	}

	void RequestInterstitial()
	{
		interstitial = new InterstitialAd(interstitialId);
		interstitial.LoadAd(new AdRequest());
	}

	public void ShowInterstitialBanner()
	{
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
			RequestInterstitial();
		}
	}
}
