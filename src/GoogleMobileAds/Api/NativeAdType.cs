/*
 * Native ad kinds; CustomTemplate is the only value declared here.
 */
namespace GoogleMobileAds.Api {
    public enum NativeAdType {
        CustomTemplate,
    }
}
