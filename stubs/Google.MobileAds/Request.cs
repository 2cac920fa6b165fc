// Stand-in for Google.MobileAds.Request (Google Mobile Ads iOS binding): what an ad is asked for with.
using Foundation;

namespace Google.MobileAds;

public class Request : NSObject
{
    public Request() : base(NSObjectFlag.Empty)
    {
    }

    public static Request GetDefaultRequest() => new Request();

    /// <summary>Key/value targeting sent with the request.</summary>
    public NSDictionary<NSString, NSString>? CustomTargeting { get; set; }
}
