/*
 * iOS handler that connects the cross-platform INativeBannerView to a PlatformBannerView. The
 * property mapper extends the standard view mapper with AdSize, UnitId, AdManager and ViewItem,
 * and copies each one onto the native view. The command mapper adds nothing to the base.
 * CreatePlatformView attaches the current view controller and hands the native view back to the
 * virtual view.
 */
using Google.MobileAds;
using Microsoft.Maui;
using Microsoft.Maui.Handlers;
using LanvaNix.Platforms.iOS.Ads;
using LanvaNix.Platforms.Views;
using Platform = Microsoft.Maui.ApplicationModel.Platform;

namespace LanvaNix._Common.ViewHandler;

public class MauiBannerViewHandler : ViewHandler<INativeBannerView, PlatformBannerView>
{
    public static IPropertyMapper<INativeBannerView, MauiBannerViewHandler> PropertyMapper = new PropertyMapper<INativeBannerView, MauiBannerViewHandler>(Microsoft.Maui.Handlers.ViewHandler.ViewMapper)
    {
        [nameof(INativeBannerView.AdSize)] = MapAdSize,
        [nameof(INativeBannerView.UnitId)] = MapUnitId,
        [nameof(INativeBannerView.AdManager)] = MapAdManager,
        [nameof(INativeBannerView.ViewItem)] = MapViewItem
    };

    public static CommandMapper<INativeBannerView, MauiBannerViewHandler> CommandMapper = new CommandMapper<INativeBannerView, MauiBannerViewHandler>(Microsoft.Maui.Handlers.ViewHandler.ViewCommandMapper)
    {
    };

    public MauiBannerViewHandler() : base(PropertyMapper, CommandMapper)
    {
    }

    protected static void MapAdManager(MauiBannerViewHandler handler, INativeBannerView view)
    {
        handler.PlatformView.AdManager = view?.AdManager;
    }

    protected static void MapViewItem(MauiBannerViewHandler handler, INativeBannerView view)
    {
        handler.PlatformView.ViewItem = view?.ViewItem;
    }

    protected override PlatformBannerView CreatePlatformView()
    {
        // The current UIViewController becomes the banner's root view controller.
        var rootViewController = Platform.GetCurrentUIViewController();

        var bannerView = new PlatformBannerView
        {
            RootViewController = rootViewController,
        };

        VirtualView?.SetPlatformView(bannerView);

        return bannerView;
    }

    protected static void MapUnitId(MauiBannerViewHandler handler, INativeBannerView view)
    {
        // Applied only while the native view has no unit ID, so later UnitId changes are ignored
        // once one is set.
        if (string.IsNullOrEmpty(handler.PlatformView.AdUnitId))
        {
            handler.PlatformView.AdUnitId = view.UnitId;
        }
    }

    protected static void MapAdSize(MauiBannerViewHandler handler, INativeBannerView view)
    {
        // Skips the update when the handler or its native view is missing.
        if (handler?.PlatformView != null)
        {
            handler.PlatformView.AdSize = GetAdSize(view?.AdSize);
        }
    }

    public static AdSize GetAdSize(MauiAdSize? size)
    {
        // Returns null instead of throwing when reading a library size constant fails.
        AdSize? TryGetAdSize(Func<AdSize> getSizeFunc)
        {
            try
            {
                return getSizeFunc?.Invoke();
            }
            catch
            {
                return null;
            }
        }

        // Each case prefers the library's constant and falls back to an AdSize built by hand with
        // matching dimensions, for example 320 by 50 for Banner.
        return size switch
        {
            MauiAdSize.Fluid => TryGetAdSize(() => AdSizeCons.Fluid) ?? new AdSize() { Size = new CoreGraphics.CGSize(0, 0), Flags = 0x20 },
            MauiAdSize.Banner => TryGetAdSize(() => AdSizeCons.Banner) ?? new AdSize() { Size = new CoreGraphics.CGSize(320, 50), Flags = 0x0 },
            MauiAdSize.LargeBanner => TryGetAdSize(() => AdSizeCons.LargeBanner) ?? new AdSize() { Size = new CoreGraphics.CGSize(300, 100), Flags = 0x0 },
            MauiAdSize.MediumRectangle => TryGetAdSize(() => AdSizeCons.MediumRectangle) ?? new AdSize() { Size = new CoreGraphics.CGSize(300, 250), Flags = 0x0 },
        };
    }
}
