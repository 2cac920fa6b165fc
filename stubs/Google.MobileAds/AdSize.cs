// Stand-in for Google.MobileAds.AdSize (Google Mobile Ads iOS binding): an ad's size in points, with flags.
using CoreGraphics;

namespace Google.MobileAds;

public struct AdSize
{
    public CGSize Size;
    public nuint Flags;
}
