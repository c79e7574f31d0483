namespace AudienceNetwork
{
    /// <summary>
    /// Internal callbacks carry the ad's uniqueId; the public callbacks below take no id.
    /// </summary>
    internal delegate void FBRewardedVideoAdBridgeExternalCallback(int uniqueId);
    internal delegate void FBRewardedVideoAdBridgeErrorExternalCallback(int uniqueId, string error);

    /// <summary>
    /// The callback delegate for ad loaded callbacks.
    /// </summary>
    public delegate void FBRewardedVideoAdBridgeCallback();

    /// <summary>
    /// The callback delegate for ad loaded error callbacks.
    /// </summary>
    /// <param name="error">The error message.</param>
    public delegate void FBRewardedVideoAdBridgeErrorCallback(string error);
}
