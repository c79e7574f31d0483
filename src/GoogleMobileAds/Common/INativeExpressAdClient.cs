namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    /// <summary>
    /// Interface that defines all the calls to send from the game to the NativeExpress ad.
    /// </summary>
    public interface INativeExpressAdClient 
    {
        /// <summary>
        /// LoadAd is void, so a caller learns the load result only from OnAdLoaded or
        /// OnAdFailedToLoad.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// These three events report user interaction with an ad that is already on screen.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Create a native express ad.
        /// </summary>
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Create a native express ad.
        /// </summary>
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y);

        /// <summary>
        /// Load a native express ad.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Make a native express ad displayable.
        /// </summary>
        void ShowNativeExpressAdView();

        /// <summary>
        /// Hide the native express ad view.
        /// </summary>
        void HideNativeExpressAdView();

        /// <summary>
        /// Destroy the native express ad.
        /// </summary>
        void DestroyNativeExpressAdView();
    }
}
