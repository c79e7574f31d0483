namespace AudienceNetwork
{
    /// <summary>
    /// The callback delegate for native ad validation.
    /// </summary>
    /// <param name="success">The success state.</param>
    public delegate void FBNativeAdHandlerValidationCallback(bool success);

    /// <summary>
    /// Internal callbacks carry the native ad's uniqueId; the public FBNativeAdBridge callbacks
    /// below drop it, and the validation callback only reports success.
    /// </summary>
    internal delegate void FBNativeAdBridgeExternalCallback(int uniqueId);
    internal delegate void FBNativeAdBridgeErrorExternalCallback(int uniqueId, string error);

    /// <summary>
    /// The callback delegate for ad loaded callbacks.
    /// </summary>
    public delegate void FBNativeAdBridgeCallback();

    /// <summary>
    /// The callback delegate for ad loaded error callbacks.
    /// </summary>
    /// <param name="error">The error message.</param>
    public delegate void FBNativeAdBridgeErrorCallback(string error);
}
