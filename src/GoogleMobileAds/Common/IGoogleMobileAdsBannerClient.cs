using GoogleMobileAds.Api;
namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Provides hooks to a platform specific implementing class.
    /// </summary>
    interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Utility method to create a view for banner ads.
        /// <param name="adUnitId">Ad Unit identifier.</param>
        /// <param name="adSize">Ad size.</param>
        /// <param name="position">Banner position for placing the banner view on screen.</param>
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Utility method to load an ad into the bannerView.
        /// </summary>
        /// <param name="request">An ad request.</param>
        void LoadAd(Api.AdRequest request);

 	    /// <summary>
        /// Shows the banner view in the application.
        /// </summary>
        void ShowBannerView();

 	    /// <summary>
        /// Hides the banner view from the application.
        /// </summary>
        void HideBannerView();

 	    /// <summary>
        /// Removes the banner view in the application.
        /// </summary>
        void DestroyBannerView();
    }
}
