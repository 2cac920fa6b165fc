// Stand-in for the result of Firebase.DynamicLinks.DynamicLinkComponents.GetShortenUrlAsync (Firebase iOS binding).
using Foundation;

namespace Firebase.DynamicLinks;

public class DynamicLinkComponentsShortenUrlResult
{
    internal DynamicLinkComponentsShortenUrlResult(NSUrl shortUrl) => ShortUrl = shortUrl;

    public NSUrl ShortUrl { get; }
}
