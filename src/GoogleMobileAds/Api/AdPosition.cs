namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enumerates the vertical positions of a banner ad view.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// The ad will appear at the top of the screen.
        /// </summary>
        Top = 0,

        /// <summary>
        /// The ad will appear at the bottom of the screen.
        /// </summary>
        Bottom = 1
    }
}
