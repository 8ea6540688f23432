namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Generic listener that different ad types can use to propagate events to the extensions.
    /// </summary>
    interface IAdListener
    {
        /// <summary>
        /// Called when an Ad is loaded and ready to be displayed.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Called each time a Ad fails to load. error is a descriptive message.
        /// </summary>
        /// <param name="message">Message.</param>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Called when an Ad is clicked (before the user proceeds to the clicked Ad).
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Called when an Ad is starting to close but is not closed yet.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Called when an Ad is closed (after clicking a Ad and closing it).
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Called when an ad leaves the application.
        /// </summary>
        void FireAdLeftApplication();
    }
}
