namespace GoogleMobileAds.Common
{
    /// <summary>
    /// FireAdFailedToLoad is the only event carrying data, a message string; the others report a
    /// state change alone.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// This method is called when the AdView earns a successful ad load.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// This method is called when the AdView fails to earn an ad.
        /// </summary>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// This method is called when the AdView opens a UIWebView.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// This method is called when the AdView declares an impending close.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// This method is called when the AdView closes as a UIWebView.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// This method is called when the user taps into a Google Mobile Ad
        /// which opens the phone's store or browser.
        /// </summary>
        void FireAdLeftApplication();
    }
}
