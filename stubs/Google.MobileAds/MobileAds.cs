// Stand-in for Google.MobileAds.MobileAds (Google Mobile Ads iOS binding): starting the SDK completes at
// once, with no ad network adapters.
using Foundation;

namespace Google.MobileAds;

public class MobileAds : NSObject
{
    static readonly Lazy<MobileAds> shared = new(() => new MobileAds());

    MobileAds() : base(NSObjectFlag.Empty)
    {
    }

    public static MobileAds SharedInstance => shared.Value;

    public void Start(Action<InitializationStatus>? completionHandler)
    {
        completionHandler?.Invoke(new InitializationStatus());
    }
}
