// Stand-in for Firebase.DynamicLinks.DynamicLinkiOSParameters (Firebase iOS binding): the iOS app a link opens.
using Foundation;

namespace Firebase.DynamicLinks;

public class DynamicLinkiOSParameters : NSObject
{
    public DynamicLinkiOSParameters(string bundleId) : base(NSObjectFlag.Empty)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(bundleId);
        BundleId = bundleId;
    }

    public string BundleId { get; }
    public string? AppStoreId { get; set; }
}
