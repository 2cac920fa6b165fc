using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Platforms.Views;

/// <summary>
/// The cross-platform side of the ad banner, whose handler maps these onto the native banner.
/// </summary>
public interface INativeBannerView : IView
{
    string UnitId { get; set; }

    MauiAdSize AdSize { get; set; }

    IAdManager AdManager { get; set; }

    BaseAdViewItem ViewItem { get; set; }

    /// <summary>Hands the view its native banner once the handler has made it.</summary>
    void SetPlatformView(Platforms.iOS.Ads.PlatformBannerView view);
}
