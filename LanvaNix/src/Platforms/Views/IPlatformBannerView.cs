using LanvaNix.Services.Ads;

namespace LanvaNix.Platforms.Views;

/// <summary>
/// The native banner as the cross-platform view sees it: it can be asked to load an ad.
/// </summary>
public interface IPlatformBannerView
{
    void PlatformLoadRequest(EventCategory category);
}
