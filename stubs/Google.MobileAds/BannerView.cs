// Stand-in for Google.MobileAds.BannerView (Google Mobile Ads iOS binding): a banner that serves no ad. Each
// request is answered at once through the delegate's DidFailToReceiveAd with a "no fill" error.
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace Google.MobileAds;

public class BannerView : UIView
{
    /// <summary>The error domain and code of a request that got no ad.</summary>
    const string ErrorDomain = "com.google.admob";
    const int NoFillErrorCode = 1;

    string? adUnitId;

    public BannerView() : this(AdSizeCons.Banner)
    {
    }

    public BannerView(NSCoder coder) : this(AdSizeCons.Banner)
    {
    }

    public BannerView(AdSize size) : this(size, CGPoint.Empty)
    {
    }

    public BannerView(AdSize size, CGPoint origin) : base(new CGRect(origin, size.Size))
    {
        AdSize = size;
    }

    protected BannerView(NSObjectFlag t) : base(t)
    {
    }

    protected internal BannerView(NativeHandle handle) : base(handle)
    {
    }

    public IBannerViewDelegate? Delegate { get; set; }
    public IAppEventDelegate? AppEventDelegate { get; set; }
    public UIViewController? RootViewController { get; set; }

    public AdSize AdSize { get; set; }

    public string? AdUnitID
    {
        get => adUnitId;
        set => adUnitId = value;
    }

    /// <summary>The same as AdUnitID (both spellings are called).</summary>
    public string? AdUnitId
    {
        get => adUnitId;
        set => adUnitId = value;
    }

    public void LoadRequest(Request request)
    {
        ArgumentNullException.ThrowIfNull(request);
        var userInfo = new NSDictionary(NSError.LocalizedDescriptionKey, new NSString("Request Error: No ad to show."));
        Delegate?.DidFailToReceiveAd(this, new NSError(new NSString(ErrorDomain), NoFillErrorCode, userInfo));
    }
}
