namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// Interface to capture client communication of the generated interstitial ad.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Creates the interstitial ad to be rendered on the screen based on
        /// the provided adUnitId.
        /// </summary>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Sends the request to load an ad to the native codebase.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Returns a bool indicating whether or not an ad has been loaded.
        /// </summary>
        bool IsLoaded();

        /// <summary>
        /// Shows the interstitial ad on the screen.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys the interstitial ad.
        /// </summary>
        void DestroyInterstitial();
    }
}
