using System.Collections.Generic;

namespace GoogleMobileAds.Common {
    using GoogleMobileAds.Api;

    /// <summary>
    /// Exposes the assets of a loaded custom template ad and reports clicks and impressions back to
    /// the SDK.
    /// </summary>
    public interface ICustomNativeTemplateClient {
        // Returns the template id.
        string GetTemplateId();

        // Returns the image associated with the key.
        byte[] GetImageByteArray(string key);

        // Returns a list of available asset names.
        List<string> GetAvailableAssetNames();

        // Returns the string asset associated with the key.
        string GetText(string key);

        // Notifies the underlying SDK object that a click has happened in the asset view.
        void PerformClick(string assetName);

        // Notifies the underlying SDK object that impression has happened, and the ad native custom
        // template view is onscreen.
        void RecordImpression();
    }
}
