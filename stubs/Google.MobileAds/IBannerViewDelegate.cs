// Stand-in for Google.MobileAds.IBannerViewDelegate (Google Mobile Ads iOS binding).
using Foundation;

namespace Google.MobileAds;

public interface IBannerViewDelegate
{
    void DidReceiveAd(BannerView view);
    void DidFailToReceiveAd(BannerView view, NSError error);
    void DidRecordImpression(BannerView view);
    void DidRecordClick(BannerView view);
    void WillPresentScreen(BannerView adView);
    void WillDismissScreen(BannerView adView);
    void DidDismissScreen(BannerView adView);
}
