using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{

    /// <summary>
    /// Handler that allows the plugin to make IAP defintiions and act on IAP events
    /// </summary>
    public interface IInAppPurchaseHandler
    {

        /// <summary>
        /// Called with each finished purchase result.
        /// </summary>
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);


        /// <summary>
        /// Return true when the given sku is one this app accepts.
        /// </summary>
        bool IsValidPurchase(String sku);


        // Android specific properties

        /// <summary>
        /// Android public key.
        /// </summary>
        string AndroidPublicKey { get; }

    }
}
