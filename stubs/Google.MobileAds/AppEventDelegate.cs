// Stand-in for Google.MobileAds.AppEventDelegate (Google Mobile Ads iOS binding): app events sent by an ad,
// doing nothing unless overridden.
using Foundation;

namespace Google.MobileAds;

public class AppEventDelegate : NSObject, IAppEventDelegate
{
    public AppEventDelegate() : base(NSObjectFlag.Empty)
    {
    }

    public virtual void AdViewDidReceiveAppEvent(BannerView banner, string name, string info) { }
}
