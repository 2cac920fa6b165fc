// Stand-in for Google.MobileAds.BannerViewDelegate (Google Mobile Ads iOS binding): the banner's events,
// each doing nothing unless overridden.
using Foundation;

namespace Google.MobileAds;

public class BannerViewDelegate : NSObject, IBannerViewDelegate
{
    public BannerViewDelegate() : base(NSObjectFlag.Empty)
    {
    }

    public virtual void DidReceiveAd(BannerView view) { }
    public virtual void DidFailToReceiveAd(BannerView view, NSError error) { }
    public virtual void DidRecordImpression(BannerView view) { }
    public virtual void DidRecordClick(BannerView view) { }
    public virtual void WillPresentScreen(BannerView adView) { }
    public virtual void WillDismissScreen(BannerView adView) { }
    public virtual void DidDismissScreen(BannerView adView) { }
}
