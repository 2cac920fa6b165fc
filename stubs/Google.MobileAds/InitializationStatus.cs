// Stand-in for Google.MobileAds.InitializationStatus (Google Mobile Ads iOS binding): no ad network adapters
// are started here.
using Foundation;

namespace Google.MobileAds;

public class InitializationStatus : NSObject
{
    public InitializationStatus() : base(NSObjectFlag.Empty)
    {
    }
}
