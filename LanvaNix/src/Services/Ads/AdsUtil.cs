/*
 * Creates ad placeholder items for view lists, sized and tagged per screen, with the ad unit taken
 * from the current remote configuration. TryAddAdViewItem appends at most one such item to a
 * non-empty list and delegates construction to CreateAdViewItem.
 */
using LanvaNix._Common;
using LanvaNix._Common.Cells.Models;
using LanvaNix.Platforms.Views;

namespace LanvaNix.Services.Ads;

public static class AdsUtil
{
    public static void TryAddAdViewItem(this List<ViewItem> items, Screen screen, bool isSponsorsAd = false, IAdManager adManager = null)
    {
        if (items?.Count > 0)
        {
            var hasAd = items.Any(x => x is AdViewItem);
            if (!hasAd)
            {
                var remoteConfig = RemoteConfig.Current;
                // Sponsor ads need both the sponsor flag and the general ads flag, while ordinary
                // ads need only the general flag.
                var canShowAd = (!isSponsorsAd || remoteConfig.AppSponsorAdsEnabled) && remoteConfig.AppAdsEnabled;
                if (canShowAd)
                {
                    items.Add(CreateAdViewItem(screen, isSponsorsAd, adManager));
                }
            }
        }
    }

    public static AdViewItem CreateAdViewItem(Screen screen, bool isSponsorsAd = false, IAdManager adManager = null)
    {
        var remoteConfig = RemoteConfig.Current;

        var (adHeight, adWidth) = CalculateAdViewSize(screen);

        return new AdViewItem
        {
            UnitId = isSponsorsAd ? remoteConfig.AppSponsorAdsUnitId : remoteConfig.AppAdsBannerUnitId,
            Height = adHeight,
            Width = adWidth,
            AdManager = adManager,
            IsLoading = true,
            EventCategory = GetEventCategory(screen)
        };
    }

    /// <summary>
    /// Sizes are (height, width): EventDetails and GameDetails get 250x395, TeamsList gets 150x395,
    /// and every other screen gets the 50x320 default.
    /// </summary>
    private static (int adHeight, int adWidth) CalculateAdViewSize(Screen screen) =>
        screen switch
        {
            Screen.EventDetails => (250, 395),
            Screen.GameDetails => (250, 395),
            Screen.TeamsList => (150, 395),
            _ => (50, 320),
        };

    /// <summary>
    /// Screens without a case are reported as TeamsList.
    /// </summary>
    private static EventCategory GetEventCategory(Screen screen) =>
        screen switch
        {
            Screen.EventDetails => EventCategory.EventDetails,
            Screen.GameDetails => EventCategory.GameDetails,
            Screen.TeamsList => EventCategory.TeamsList,
            _ => EventCategory.TeamsList,
        };
}
