// Plain stand-in for the Google Mobile Ads service, which can't be had here: a banner keeps its
// ad unit and the request it was given; no ad is ever served.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public enum AdPosition { Bottom }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class BannerView
    {
        public readonly string adUnitId;
        public AdRequest request;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request) => this.request = request;
    }
}
