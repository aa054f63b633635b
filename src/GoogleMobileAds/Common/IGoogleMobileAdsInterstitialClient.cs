using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// IsLoaded is the only query here; every other call acts on the InterstitialAd that
    /// CreateInterstitialAd makes, so it comes first.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Creates an InterstitialAd.
        /// </summary>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Loads an ad into the InterstitialAd.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Returns whether the InterstitialAd is loaded.
        /// </summary>
        Boolean IsLoaded();

        /// <summary>
        /// Presents the InterstitialAd on the top-most view controller.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys the InterstitialAd.
        /// </summary>
        void DestroyInterstitial();
    }
}
