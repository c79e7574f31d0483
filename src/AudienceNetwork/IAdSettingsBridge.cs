namespace AudienceNetwork
{
    /// <summary>
    /// The interface for the AdSettings bridge.
    /// </summary>
    internal interface IAdSettingsBridge
    {
        /// <summary>
        /// Internal, so only code in this assembly can reach these settings.
        /// </summary>
        void addTestDevice(string deviceID);
        void setUrlPrefix(string urlPrefix);
    }
}
