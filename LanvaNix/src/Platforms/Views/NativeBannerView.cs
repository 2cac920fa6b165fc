/*
 * A MAUI view that describes a banner ad through bindable properties for unit id, size, ad manager
 * and the item it shows. The platform side hands its native banner in through SetPlatformView. On
 * the first call, that method stores the banner and asks it to load an ad for the item's event
 * category. It then flags the item so the request is made once.
 */
using CommunityToolkit.Maui.Views;

using Microsoft.Maui.Controls;

using LanvaNix._Common.Cells.Models;
using LanvaNix.Resources.Strings;
using LanvaNix.Services.Ads;

namespace LanvaNix.Platforms.Views
{
    public class NativeBannerView : View, INativeBannerView
    {
        public IPlatformBannerView PlatformView { get; set; }

        /// <summary>
        /// Only the first view passed in is kept; later calls are ignored, along with any load
        /// request they could have made.
        /// </summary>
        public void SetPlatformView(Platforms.iOS.Ads.PlatformBannerView view)
        {
            if (PlatformView == null)
            {
                PlatformView = view;

                // A load needs both a category and an item not yet requested. If ViewItem is set
                // only after the platform view arrives, this method issues no load.
                if (ViewItem?.EventCategory != null)
                {
                    if (ViewItem?.AdRequested == false)
                    {
                        PlatformView?.PlatformLoadRequest(ViewItem.EventCategory);
                        ViewItem.AdRequested = true;
                    }
                }
            }
        }

        public NativeBannerView()
        {
        }

        public string UnitId
        {
            get => (string)GetValue(UnitIdProperty);
            set => SetValue(UnitIdProperty, value);
        }

        public MauiAdSize AdSize
        {
            get => (MauiAdSize)GetValue(AdSizeProperty);
            set => SetValue(AdSizeProperty, value);
        }

        public IAdManager AdManager
        {
            get => (IAdManager)GetValue(AdManagerProperty);
            set => SetValue(AdManagerProperty, value);
        }

        /// <summary>
        /// Supplies the event category and the AdRequested flag that SetPlatformView reads and
        /// sets.
        /// </summary>
        public BaseAdViewItem ViewItem
        {
            get => (BaseAdViewItem)GetValue(ViewItemProperty);
            set => SetValue(ViewItemProperty, value);
        }

        /// <summary>
        /// All four properties default to null and bind two-way by default.
        /// </summary>
        public static BindableProperty UnitIdProperty = BindableProperty.Create(
            nameof(UnitId),
            typeof(string),
            typeof(NativeBannerView),
            null,
            defaultBindingMode: BindingMode.TwoWay);

        public static BindableProperty AdSizeProperty = BindableProperty.Create(
            nameof(AdSize),
            typeof(MauiAdSize),
            typeof(NativeBannerView),
            null,
            defaultBindingMode: BindingMode.TwoWay);

        public static BindableProperty AdManagerProperty = BindableProperty.Create(
            nameof(AdManager),
            typeof(IAdManager),
            typeof(NativeBannerView),
            null,
            defaultBindingMode: BindingMode.TwoWay);

        public static BindableProperty ViewItemProperty = BindableProperty.Create(
            nameof(ViewItem),
            typeof(BaseAdViewItem),
            typeof(NativeBannerView),
            null,
            defaultBindingMode: BindingMode.TwoWay);
    }
}
