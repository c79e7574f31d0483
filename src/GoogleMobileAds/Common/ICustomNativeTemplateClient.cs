/*
 * Contract for reading a loaded custom template native ad's assets by key, as text or image bytes,
 * and for reporting clicks and impressions.
 */
namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;

    public interface ICustomNativeTemplateClient
    {

        // Get the identifier for the underlying ad template.
        string GetTemplateId();

        byte[] GetImageByteArray(string key);

        List<string> GetAvailableAssetNames();

        string GetText(string key);

        void PerformClick(string assetName);

        void RecordImpression();
    }

}
