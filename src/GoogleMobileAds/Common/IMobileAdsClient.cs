namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface for the IMobileAdsClient. Responsible for Initializing the Mobile Ads SDK.
    /// </summary>
    public interface IMobileAdsClient
    {      
        /// <summary>
        /// Takes the application ID, not an ad unit ID.
        /// </summary>
        void Initialize(string appId);
    }
}
