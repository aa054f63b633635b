using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Per the summaries, LoadAd, show, hide and destroy act on the BannerView that
    /// CreateBannerView makes, so it comes first.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Creates a BannerView.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Loads an ad into the BannerView.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary> 
        /// Shows a BannerView on the screen. 
        /// </summary>
        void ShowBannerView();

        /// <summary> 
        /// Hides a BannerView from the screen.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys a BannerView.
        /// </summary>
        void DestroyBannerView();
    }
}
