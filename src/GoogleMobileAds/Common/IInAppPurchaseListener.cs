using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{

    /// <summary>
    /// Listener for IAP events
    /// </summary>
    interface IInAppPurchaseListener
    {

        void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);


        /// <summary>
        /// Returns whether a purchase of the given sku counts as valid.
        /// </summary>
        bool FireIsValidPurchase(String sku);
    }
}
