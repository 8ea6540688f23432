// A plain stand-in for the Google Mobile Ads SDK, an ad service that is not rebuilt here. There is no
// network: a load marks the ad loaded at once, and showing it prints one line.
using System;

namespace GoogleMobileAds.Api
{
	public class InterstitialAd
	{
		string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			loaded = false;
			Console.WriteLine("Interstitial " + adUnitId + " shown");
		}
	}
}
