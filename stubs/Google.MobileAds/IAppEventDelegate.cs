// Stand-in for Google.MobileAds.IAppEventDelegate (Google Mobile Ads iOS binding).
namespace Google.MobileAds;

public interface IAppEventDelegate
{
    void AdViewDidReceiveAppEvent(BannerView banner, string name, string info);
}
