namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// Interface to capture client communication of the generated banner view.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Creates the banner view to be rendered on the screen.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Sends the request to load an ad to the native codebase.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the generated banner view on the screen.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the generated banner view from the screen.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the banner view.
        /// </summary>
        void DestroyBannerView();
    }
}
