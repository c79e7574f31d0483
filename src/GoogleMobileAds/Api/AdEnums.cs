namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender of the end user.
    /// </summary>
    public enum Gender : int
    {
        /// <summary>
        /// Unknown gender of the end user.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Male gender of the end user.
        /// </summary>
        Male = 1,

        /// <summary>
        /// Female gender of the end user.
        /// </summary>
        Female = 2
    }

    /// <summary>
    /// Type of native ad.
    /// </summary>
    public enum NativeAdType : int
    {
        /// <summary>
        /// Custom template native ad.
        /// </summary>
        CustomTemplate = 0
    }
}
