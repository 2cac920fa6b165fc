// Stand-in for Firebase.DynamicLinks.DynamicLinkComponents (Firebase iOS binding): builds a dynamic link. The
// long link carries the deep link and the app parameters in its query; shortening is done here, by keeping a
// short code for the long link, which DynamicLinks resolves when the short link is opened.
using Foundation;

namespace Firebase.DynamicLinks;

public class DynamicLinkComponents : NSObject
{
    readonly NSUrl link;
    readonly string domainUriPrefix;

    public DynamicLinkComponents(NSUrl link, string domainUriPrefix) : base(NSObjectFlag.Empty)
    {
        this.link = link ?? throw new ArgumentNullException(nameof(link));
        ArgumentException.ThrowIfNullOrWhiteSpace(domainUriPrefix);
        this.domainUriPrefix = domainUriPrefix.TrimEnd('/');
    }

    public DynamicLinkiOSParameters? IOSParameters { get; set; }
    public DynamicLinkAndroidParameters? AndroidParameters { get; set; }

    /// <summary>The long link, e.g. https://prefix/?link=https%3A%2F%2F...&amp;ibi=bundle&amp;isi=store-id&amp;apn=package.</summary>
    public NSUrl? Url
    {
        get
        {
            var query = new List<string> { "link=" + Uri.EscapeDataString(link.AbsoluteString) };
            if (IOSParameters is { } ios)
            {
                query.Add("ibi=" + Uri.EscapeDataString(ios.BundleId));
                if (!string.IsNullOrEmpty(ios.AppStoreId))
                    query.Add("isi=" + Uri.EscapeDataString(ios.AppStoreId));
            }
            if (AndroidParameters is { } android)
                query.Add("apn=" + Uri.EscapeDataString(android.PackageName));
            return NSUrl.FromString($"{domainUriPrefix}/?{string.Join('&', query)}");
        }
    }

    public Task<DynamicLinkComponentsShortenUrlResult> GetShortenUrlAsync()
    {
        var longUrl = Url ?? throw new InvalidOperationException("The dynamic link has no URL.");
        var code = DynamicLinks.SharedInstance.Shorten(longUrl);
        return Task.FromResult(new DynamicLinkComponentsShortenUrlResult(new NSUrl($"{domainUriPrefix}/{code}")));
    }
}
