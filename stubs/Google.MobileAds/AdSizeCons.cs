// Stand-in for Google.MobileAds.AdSizeCons (Google Mobile Ads iOS binding): the standard ad sizes.
using CoreGraphics;

namespace Google.MobileAds;

public static class AdSizeCons
{
    /// <summary>Marks a size whose height follows the ad's content.</summary>
    const nuint FluidFlag = 0x20;

    public static AdSize Banner => Make(320, 50);
    public static AdSize LargeBanner => Make(320, 100);
    public static AdSize MediumRectangle => Make(300, 250);
    public static AdSize FullBanner => Make(468, 60);
    public static AdSize Leaderboard => Make(728, 90);
    public static AdSize Fluid => new AdSize { Size = new CGSize(0, 0), Flags = FluidFlag };

    static AdSize Make(double width, double height) => new AdSize { Size = new CGSize(width, height), Flags = 0 };
}
