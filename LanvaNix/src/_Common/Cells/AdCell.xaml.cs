/*
 * Hosts a native banner ad as a bindable MAUI cell. Bindings or layout code supply the ad unit,
 * the size, the manager and a BaseAdViewItem. Setting IsLoading to true asks the platform view to
 * load an ad for that item's event category. All state is kept in bindable properties registered
 * as two-way. Only IsLoading has a change handler.
 */
using LanvaNix._Common.Cells.Models;
using LanvaNix.Platforms.Views;
using LanvaNix.Services.Ads;

namespace LanvaNix._Common.Cells;
public partial class AdCell : ContentView
{
    /// <summary>
    /// Every property here defaults to two-way binding, so a value set on the cell flows back to a
    /// bound source. AdHeight and AdWidth start at 0, and AdSize starts at null.
    /// </summary>
    public static global::Microsoft.Maui.Controls.BindableProperty AdUnitIdProperty = global::Microsoft.Maui.Controls.BindableProperty.Create("AdUnitId", typeof(global::System.String), typeof(global::LanvaNix._Common.Cells.AdCell), (global::System.String?)default, global::Microsoft.Maui.Controls.BindingMode.TwoWay);
    public static global::Microsoft.Maui.Controls.BindableProperty AdHeightProperty = global::Microsoft.Maui.Controls.BindableProperty.Create("AdHeight", typeof(global::System.Int32), typeof(global::LanvaNix._Common.Cells.AdCell), (global::System.Int32?)default, global::Microsoft.Maui.Controls.BindingMode.TwoWay);
    public static global::Microsoft.Maui.Controls.BindableProperty AdWidthProperty = global::Microsoft.Maui.Controls.BindableProperty.Create("AdWidth", typeof(global::System.Int32), typeof(global::LanvaNix._Common.Cells.AdCell), (global::System.Int32?)default, global::Microsoft.Maui.Controls.BindingMode.TwoWay);
    public static global::Microsoft.Maui.Controls.BindableProperty AdSizeProperty = global::Microsoft.Maui.Controls.BindableProperty.Create("AdSize", typeof(global::LanvaNix.Platforms.Views.MauiAdSize), typeof(global::LanvaNix._Common.Cells.AdCell), null, global::Microsoft.Maui.Controls.BindingMode.TwoWay);
    public static global::Microsoft.Maui.Controls.BindableProperty AdManagerProperty = global::Microsoft.Maui.Controls.BindableProperty.Create("AdManager", typeof(global::LanvaNix.Platforms.Views.IAdManager), typeof(global::LanvaNix._Common.Cells.AdCell), (global::LanvaNix.Platforms.Views.IAdManager?)default, global::Microsoft.Maui.Controls.BindingMode.TwoWay);
    /// <summary>
    /// The handler ignores false. MAUI calls propertyChanged only when the value actually changes,
    /// so a second load request needs IsLoading set back to false before it is set to true again.
    /// </summary>
    public static global::Microsoft.Maui.Controls.BindableProperty IsLoadingProperty = global::Microsoft.Maui.Controls.BindableProperty.Create("IsLoading", typeof(global::System.Boolean), typeof(global::LanvaNix._Common.Cells.AdCell), false, global::Microsoft.Maui.Controls.BindingMode.TwoWay, propertyChanged: (bindable, value, newValue) =>
                    {
                        if (newValue is bool boolval && boolval)
                        {
                            // A null AdView or PlatformView skips the request entirely. A null
                            // ViewItem still sends a request, but with the default EventCategory.
                            if (bindable is AdCell cell)
                                cell.AdView?.PlatformView?.PlatformLoadRequest(cell?.ViewItem?.EventCategory??default(LanvaNix.Services.Ads.EventCategory));
                        }
                    }

    );
    public static global::Microsoft.Maui.Controls.BindableProperty ViewItemProperty = global::Microsoft.Maui.Controls.BindableProperty.Create("ViewItem", typeof(global::LanvaNix._Common.Cells.Models.BaseAdViewItem), typeof(global::LanvaNix._Common.Cells.AdCell), (global::LanvaNix._Common.Cells.Models.BaseAdViewItem?)default, global::Microsoft.Maui.Controls.BindingMode.TwoWay);
    /// <summary>
    /// ViewItem is read only when a load is requested, to pick the EventCategory passed to the
    /// platform view.
    /// </summary>
    public global::LanvaNix._Common.Cells.Models.BaseAdViewItem ViewItem { get => (global::LanvaNix._Common.Cells.Models.BaseAdViewItem)GetValue(ViewItemProperty);  set => SetValue(ViewItemProperty, value); }
    public bool IsLoading { get => (bool)GetValue(IsLoadingProperty);  set => SetValue(IsLoadingProperty, value); }
    public string AdUnitId { get => (string)GetValue(AdUnitIdProperty);  set => SetValue(AdUnitIdProperty, value); }
    public int AdHeight { get => (int)GetValue(AdHeightProperty);  set => SetValue(AdHeightProperty, value); }
    public int AdWidth { get => (int)GetValue(AdWidthProperty);  set => SetValue(AdWidthProperty, value); }
    public LanvaNix.Platforms.Views.MauiAdSize AdSize { get => (LanvaNix.Platforms.Views.MauiAdSize)GetValue(AdSizeProperty);  set => SetValue(AdSizeProperty, value); }
    public LanvaNix.Platforms.Views.IAdManager AdManager { get => (LanvaNix.Platforms.Views.IAdManager)GetValue(AdManagerProperty);  set => SetValue(AdManagerProperty, value); }

    /// <summary>
    /// Returns the AdViewiOS element with no platform check, and it stays null until
    /// InitializeComponent has run.
    /// </summary>
    public NativeBannerView AdView => AdViewiOS;

    public AdCell()
    {
        InitializeComponent();
    }

}
