/*
 * Native ad kinds; CustomTemplate, with code zero, is the only member.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate = 0
    }
}
