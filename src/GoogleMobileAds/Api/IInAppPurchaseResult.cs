using System;
namespace GoogleMobileAds.Api
{

    /// <summary>
    /// Represents a completed purchase event.
    /// </summary>
    public interface IInAppPurchaseResult
    {

        /// <summary>
        /// To be called when an in-app purchase is successful.
        /// </summary>
        void FinishPurchase();


        /// <summary>
        /// Returns product identifier.
        /// </summary>
        /// <value>The product identifier.</value>
        String ProductId { get; }

    }
}
