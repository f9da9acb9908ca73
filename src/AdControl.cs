/*
 * Creates a smart banner at the bottom of the screen once at start. The ad unit is chosen by
 * platform and by whether the device counts as a tablet, and then one ad request is sent. On any
 * other platform, no banner is created or loaded.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdControl : MonoBehaviour
{
    BannerView bannerView;
    // Use this for initialization
    void Start ()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // On iOS, a tablet is detected only from the device model string.
            if (SystemInfo.deviceModel.Contains("iPad"))
            { 
            bannerView = new BannerView("YOUR_IOS_TABLET_BANNER_AD_UNIT_ID", AdSize.SmartBanner, AdPosition.Bottom);
            } else {
                bannerView = new BannerView("YOUR_IOS_PHONE_BANNER_AD_UNIT_ID", AdSize.SmartBanner, AdPosition.Bottom);
            }
        } else if (Application.platform == RuntimePlatform.Android)
        {
            // Converts the pixel width to density-independent units. For example, 1080 px at 480
            // dpi gives 360, which is not above 468, so the phone unit is used.
            int dp = (int)(Screen.width * (160f / Screen.dpi));
            if (dp > 468)
            {
                bannerView = new BannerView("YOUR_ANDROID_TABLET_BANNER_AD_UNIT_ID", AdSize.SmartBanner, AdPosition.Bottom);
            } else {
                bannerView = new BannerView("YOUR_ANDROID_PHONE_BANNER_AD_UNIT_ID", AdSize.SmartBanner, AdPosition.Bottom);
            }
        }
    
        // This repeats the platform test above, because bannerView is assigned only in those
        // branches.
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            AdRequest request = new AdRequest.Builder().Build();
            bannerView.LoadAd(request);
        }
    }
    
    // Update is called once per frame
    void Update ()
    {
    }
}
