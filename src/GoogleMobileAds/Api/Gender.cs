namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enumerates gender types.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Gender is unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Male gender.
        /// </summary>
        Male = 1,

        /// <summary>
        /// Female gender.
        /// </summary>
        Female = 2
    }
}
