using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Provides hooks to a platform specific implementing class.
    /// </summary>
    interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Utility method to create an interstitial ad.
        /// </summary>
        /// <param name="adUnitId">Ad Unit identifier.</param>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Utility method to load an ad to the interstitial ad.
        /// </summary>
        /// <param name="request">An ad request.</param>
        void LoadAd(Api.AdRequest request); 

        /// <summary>
        /// Checks whether an ad has loaded.
        /// </summary>
        bool IsLoaded();

        /// <summary>
        /// Shows the interstitial ad.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Removes the interstitial ad.
        /// </summary>
        void DestroyInterstitial();

        /// <summary>
        /// Registers a listener for in-app purchase events together with the public key used on
        /// Android. Both come from the caller, and nothing here checks either one.
        /// </summary>
        void SetInAppPurchaseParams(IInAppPurchaseListener listener, String androidPublicKey);

    }
}
