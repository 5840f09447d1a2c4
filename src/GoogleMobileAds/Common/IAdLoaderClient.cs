using System;

namespace GoogleMobileAds.Common {
    using GoogleMobileAds.Api;

    /// <summary>
    /// Loads native ads and reports the outcome through the events listed here.
    /// </summary>
    public interface IAdLoaderClient {
        // Raised when a Native ad has failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when a native custom template ad is loaded.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }
}
