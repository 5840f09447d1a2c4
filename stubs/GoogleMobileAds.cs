// Stand-in for Google's mobile ad SDK, which these machines lack: the banner and the interstitial
// say on the console what the player would see instead of calling the ad service.
using System;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId)
        {
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public enum AdPosition
    {
        Bottom
    }

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request) => Console.WriteLine($"[ads] banner {adUnitId} shown at {position}");

        public void Destroy() => Console.WriteLine($"[ads] banner {adUnitId} destroyed");
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            // Loaded turns true at once and no request is sent, whereas the real SDK loads the ad
            // asynchronously over the network and may fail.
            loaded = true;
            Console.WriteLine($"[ads] interstitial {adUnitId} loaded");
        }

        public bool IsLoaded() => loaded;

        public void Show() => Console.WriteLine($"[ads] interstitial {adUnitId} shown");

        public void Destroy() => loaded = false;
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
