namespace AudienceNetwork
{
    /// <summary>
    /// The ad size enum.
    /// </summary>
    public enum AdSize
    {
        /// <summary>
        /// This is the standard banner size.
        /// </summary>
        BANNER_HEIGHT_50 = 0,

        /// <summary>
        /// The is the large banner size.
        /// </summary>
        BANNER_HEIGHT_90 = 1,

        /// <summary>
        /// The is the medium rectangle banner size.
        /// </summary>
        RECTANGLE_HEIGHT_250 = 2,
    }

    /// <summary>
    /// Internal callbacks carry the ad's uniqueId; the public callbacks below carry no id.
    /// </summary>
    internal delegate void FBAdViewBridgeExternalCallback(int uniqueId);
    /// <summary>
    /// Same as above, plus the error message text.
    /// </summary>
    internal delegate void FBAdViewBridgeErrorExternalCallback(int uniqueId, string error);

    /// <summary>
    /// The callback delegate for ad loaded callbacks.
    /// </summary>
    public delegate void FBAdViewBridgeCallback();

    /// <summary>
    /// The callback delegate for ad loaded error callbacks.
    /// </summary>
    /// <param name="error">The error message.</param>
    public delegate void FBAdViewBridgeErrorCallback(string error);
}
