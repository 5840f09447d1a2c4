/*
 * Gender values Unknown, Male and Female for the ads API.
 */
namespace GoogleMobileAds.Api {
    public enum Gender {
        Unknown,
        Male,
        Female,
    }
}
