/*
 * Hosts a native banner ad view for the cross-platform INativeBannerView inside a transparent
 * UIView container. CreatePlatformView builds the container and the banner from the virtual view's
 * size and unit id, and pins the banner to all four container edges. The property mapper then
 * routes AdSize, UnitId, AdManager and ViewItem changes through small Apply methods that write
 * onto the banner. ConnectHandler hands the banner itself to the virtual view, and
 * DisconnectHandler disposes it and clears both fields. GetAdSize maps MauiAdSize values to
 * AdSize, preferring library constants and falling back to hand-built sizes.
 */
using Google.MobileAds;
using Microsoft.Maui.Handlers;
using UIKit;
using IPropertyMapper = Microsoft.Maui.IPropertyMapper<LanvaNix.Platforms.Views.INativeBannerView, LanvaNix.Platforms.Handlers.MauiBannerViewHandleriOS>;
using PropertyMapper = Microsoft.Maui.PropertyMapper<LanvaNix.Platforms.Views.INativeBannerView, LanvaNix.Platforms.Handlers.MauiBannerViewHandleriOS>;
using CommandMapper = Microsoft.Maui.CommandMapper<LanvaNix.Platforms.Views.INativeBannerView, LanvaNix.Platforms.Handlers.MauiBannerViewHandleriOS>;
using Microsoft.Maui.Platform;
using CoreGraphics;
using LanvaNix.Platforms.Views;

namespace LanvaNix.Platforms.Handlers;

public class MauiBannerViewHandleriOS : ViewHandler<INativeBannerView, UIView>
{
    /// <summary>
    /// Set in CreatePlatformView and cleared in DisconnectHandler; outside that span it is null.
    /// </summary>
    private iOS.Ads.PlatformBannerView _bannerView;
    private UIView _containerView;

    /// <summary>
    /// Builds on ViewHandler.ViewMapper, so the standard view properties are still mapped alongside
    /// the four ad properties.
    /// </summary>
    public static IPropertyMapper PropertyMapper = new PropertyMapper(ViewHandler.ViewMapper)
    {
        [nameof(INativeBannerView.AdSize)] = MapAdSize,
        [nameof(INativeBannerView.UnitId)] = MapUnitId,
        [nameof(INativeBannerView.AdManager)] = MapAdManager,
        [nameof(INativeBannerView.ViewItem)] = MapViewItem
    };

    public static CommandMapper CommandMapper = new CommandMapper(ViewHandler.ViewCommandMapper);

    public MauiBannerViewHandleriOS() : base(PropertyMapper, CommandMapper)
    {
    }

    protected override UIView CreatePlatformView()
    {
        _containerView = new UIView
        {
            TranslatesAutoresizingMaskIntoConstraints = false,
            BackgroundColor = UIColor.Clear
        };

        // The banner starts at the size requested at creation; later AdSize changes go through
        // ApplyAdSize.
        var kind = VirtualView.AdSize;
        var size = GetAdSize(kind);
        _bannerView = new iOS.Ads.PlatformBannerView(size)
        {
            AdUnitID = VirtualView.UnitId,
            RootViewController = Microsoft.Maui.ApplicationModel.Platform.GetCurrentUIViewController()
        };

        // The four edge constraints below make the banner fill the container.
        _bannerView.TranslatesAutoresizingMaskIntoConstraints = false;
        _containerView.AddSubview(_bannerView);

        NSLayoutConstraint.ActivateConstraints(new NSLayoutConstraint[]
        {
            _bannerView.LeadingAnchor.ConstraintEqualTo(_containerView.LeadingAnchor),
            _bannerView.TrailingAnchor.ConstraintEqualTo(_containerView.TrailingAnchor),
            _bannerView.TopAnchor.ConstraintEqualTo(_containerView.TopAnchor),
            _bannerView.BottomAnchor.ConstraintEqualTo(_containerView.BottomAnchor)
        });

        return _containerView;
    }

    static void MapUnitId(MauiBannerViewHandleriOS handler, INativeBannerView view)
    {
        handler.ApplyAdUnitId();
    }

    static void MapAdSize(MauiBannerViewHandleriOS handler, INativeBannerView view)
    {
        handler.ApplyAdSize();
    }

    static void MapAdManager(MauiBannerViewHandleriOS handler, INativeBannerView view)
    {
        handler.ApplyAdManager();
    }

    static void MapViewItem(MauiBannerViewHandleriOS handler, INativeBannerView view)
    {
        handler.ApplyViewItem();
    }

    void ApplyAdSize()
    {
        // Each Apply method checks the banner first, so mapper calls made before
        // CreatePlatformView or after disconnect are ignored.
        if (_bannerView is not null)
        {
            var size = GetAdSize(VirtualView.AdSize);
            // A zero width or height, as in the 0×0 fluid fallback, switches the container to
            // autoresizing-mask constraints.
            if (size.Size.Height == 0 || size.Size.Width == 0)
            {
                _containerView.TranslatesAutoresizingMaskIntoConstraints = true;
            }

            _bannerView.AdSize = size;
        }
    }

    void ApplyAdUnitId()
    {
        if (_bannerView is not null)
        {
            _bannerView.AdUnitID = VirtualView.UnitId;
        }
    }

    void ApplyAdManager()
    {
        if (_bannerView is not null)
        {
            _bannerView.AdManager = VirtualView.AdManager;
        }
    }

    void ApplyViewItem()
    {
        if (_bannerView is not null)
        {
            _bannerView.ViewItem = VirtualView.ViewItem;
        }
    }

    //
    // Summary:
    //     Called after `NativeViewHandler.PlatformView` is connected to the `NativeViewHandler.VirtualView`.
    //
    // Parameters:
    //
    //   platformView:
    //     The `PlatformView` instance.
    protected override void ConnectHandler(UIView platformView)
    {
        base.ConnectHandler(platformView);

        // The virtual view receives the banner, not the container that serves as PlatformView.
        VirtualView.SetPlatformView(_bannerView);
    }

    protected override void DisconnectHandler(UIView platformView)
    {
        base.DisconnectHandler(platformView);

        // Once the banner is nulled, later Apply calls do nothing; the container is only dropped,
        // not disposed.
        _bannerView?.Dispose();
        _bannerView = null;
        _containerView = null;
    }

    static AdSize GetAdSize(MauiAdSize? size)
    {
        // A null size, or a value with no case here, falls through to the Banner size below.
        if (size.HasValue)
        {
            switch (size.Value)
            {
                case MauiAdSize.Fluid:
                    var fluidSize = TryGetAdSize(() => AdSizeCons.Fluid);
                    var fluid = fluidSize ?? new AdSize
                    {
                        Size = new CGSize(0, 0),
                        Flags = 32
                    };

                    return fluid;
                case MauiAdSize.Banner:
                    var bannerSize = TryGetAdSize(() => AdSizeCons.Banner);
                    var banner = bannerSize ?? new AdSize
                    {
                        Size = new CGSize(320, 50),
                        Flags = 0
                    };

                    return banner;
                case MauiAdSize.LargeBanner:
                    // LargeBanner is always built by hand at 320×100 rather than read from a
                    // library constant.
                    var large = new AdSize
                    {
                        Size = new CGSize(320, 100),
                        Flags = 1
                    };

                    return large;
                case MauiAdSize.MediumRectangle:
                    var rectangleSize = TryGetAdSize(() => AdSizeCons.MediumRectangle);
                    var rectangle = rectangleSize ?? new AdSize
                    {
                        Size = new CGSize(300, 250),
                        Flags = 0
                    };

                    return rectangle;
            }
        }
        
        var fallbackSize = TryGetAdSize(() => AdSizeCons.Banner);
        var size1 = fallbackSize ?? new AdSize
        {
            Size = new CGSize(320, 50),
            Flags = 0
        };

        return size1;
    }

    static AdSize? TryGetAdSize(Func<AdSize> getSizeFunc)
    {
        // Any exception from the getter is swallowed and reported as null, so the caller uses its
        // hand-built size; a null delegate also gives null.
        try
        {
            return getSizeFunc?.Invoke();
        }
        catch
        {
            return null;
        }
    }
}
