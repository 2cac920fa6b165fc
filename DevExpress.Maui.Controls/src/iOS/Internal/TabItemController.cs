/*
 * Keeps an iOS native tab header and its content in step with a TabItem's appearance and content
 * properties. On initialization, ApplySettings gives the cached native header a fresh
 * DisplaySettings and replays every appearance property name. After that, each property change is
 * routed by name through the content, layout, size, appearance and selected-appearance groups, and
 * the first group that recognizes the name applies it. Content and header-content changes drop the
 * cached native view or header and raise change notifications. Dispose releases both cached native
 * objects.
 */
using System.ComponentModel;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Core.iOS.Internal;
using Foundation;
using Microsoft.Maui.Controls;
using UIKit;

namespace DevExpress.Maui.Controls.iOS.Internal
{
    public class TabItemController : DevExpress.Maui.Controls.Internal.TabItemController<DevExpress.iOS.Navigation.DXTabItemViewInfo, UIKit.UIView>
    {
        /// <summary>
        /// Keeps the cached native view and header from being disposed twice.
        /// </summary>
        private bool disposedValue;

        internal TabItemController(TabItem tabItem) : base(tabItem)
        {
        }

        /// <summary>
        /// Does nothing until a native header exists and the TabItem has a parent. Each setting is
        /// then rebuilt from the TabItem's ActualAppearance into the new DisplaySettings. Passing
        /// isInit as true stops Content and HeaderContent from resetting the caches during this
        /// replay.
        /// </summary>
        protected override void ApplySettings(DevExpress.iOS.Navigation.DXTabItemViewInfo cachedNativeHeader)
        {
            if (cachedNativeHeader == null || xfTabItem == null || xfTabItem.Parent == null)
                return;
            cachedNativeHeader.DisplaySettings = new DevExpress.iOS.Navigation.DXTabItemDisplaySettings();
            foreach (string name in TabViewItem.AppearancePropertyNames)
                ApplySettings(xfTabItem, name, true);
        }

        protected override void TabItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is not TabItem tabItem) return;
            ApplySettings(tabItem, e.PropertyName, false);
        }

        /// <summary>
        /// Content passes the header check because it only affects the cached view. A recognized
        /// name ends the chain. Names that no group knows reach ApplySelectedAppearanceProperties,
        /// whose false result is ignored, so they change nothing.
        /// </summary>
        void ApplySettings(TabItem tabItem, string propertyName, bool isInit)
        {
            if (CachedNativeHeader == null && propertyName != "Content")
                return;
            if (ApplyContentProperties(tabItem, propertyName, isInit))
                return;
            if (ApplyLayoutProperties(tabItem, propertyName))
                return;
            if (ApplySizeProperties(tabItem, propertyName))
                return;
            if (ApplySizeProperties(tabItem, propertyName))
                return;
            if (ApplyAppearanceProperties(tabItem, propertyName))
                return;
            ApplySelectedAppearanceProperties(tabItem, propertyName);
        }

        bool ApplyLayoutProperties(TabItem tabItem, string propertyName)
        {
            switch (propertyName)
            {
                case "ItemHeaderVisibleElements":
                case "HeaderVisibleElements":
                    // The enum converts by numeric value through byte, so the MAUI and native
                    // enums must keep matching member values; the icon position cast below relies
                    // on the same rule.
                    CachedNativeHeader.DisplaySettings.DisplayMode = (DevExpress.iOS.Navigation.TabControlItemDisplayMode)(ulong)(byte)tabItem.ActualAppearance.HeaderVisibleElements;
                    break;
                case "CornerRadius":
                    CachedNativeHeader.DisplaySettings.CornerRadius = tabItem.ActualAppearance.CornerRadius;
                    break;
                case "ItemHeaderIconPosition":
                case "HeaderIconPosition":
                    CachedNativeHeader.DisplaySettings.IconPosition = (DevExpress.iOS.Navigation.TabIconPosition)(int)(byte)tabItem.ActualAppearance.HeaderIconPosition;
                    break;
                case "ItemHeaderIconSpacing":
                case "HeaderIconSpacing":
                    CachedNativeHeader.DisplaySettings.Spacing = tabItem.ActualAppearance.HeaderIconSpacing;
                    break;
                default:
                    return false;
            }
            return true;
        }

        bool ApplySizeProperties(TabItem tabItem, string propertyName)
        {
            switch (propertyName)
            {
                case "ItemHeaderHeight":
                case "HeaderHeight":
                case "ItemHeaderMaxHeight":
                case "ItemHeaderMinHeight":
                case "HeaderMaxHeight":
                case "HeaderMinHeight":
                    // Any of the three height values recomputes HeightInfo from all three, because
                    // the native side takes height, minimum and maximum as a single value; widths
                    // work the same way.
                    CachedNativeHeader.DisplaySettings.HeightInfo = NativeConverters.GetSize(tabItem.ActualAppearance.HeaderHeight, tabItem.ActualAppearance.HeaderMinHeight, tabItem.ActualAppearance.HeaderMaxHeight);
                    break;
                case "ItemHeaderWidth":
                case "HeaderWidth":
                case "ItemHeaderMinWidth":
                case "ItemHeaderMaxWidth":
                case "HeaderMinWidth":
                case "HeaderMaxWidth":
                    CachedNativeHeader.DisplaySettings.WidthInfo = NativeConverters.GetSize(tabItem.ActualAppearance.HeaderWidth, tabItem.ActualAppearance.HeaderMinWidth, tabItem.ActualAppearance.HeaderMaxWidth);
                    break;
                default:
                    return false;
            }
            return true;
        }

        bool ApplyAppearanceProperties(TabItem tabItem, string propertyName)
        {
            switch (propertyName)
            {
                case "ItemHeaderTextColor":
                case "HeaderTextColor":
                    CachedNativeHeader.DisplaySettings.TextColor = tabItem.ActualAppearance.HeaderTextColor.ToUIColorDX();
                    break;
                case "ItemHeaderIconColor":
                case "HeaderIconColor":
                    CachedNativeHeader.DisplaySettings.IconColor = tabItem.ActualAppearance.HeaderIconColor.ToUIColorDX();
                    break;
                case "ItemHeaderFontSize":
                case "ItemHeaderFontFamily":
                case "HeaderFontAttributes":
                case "ItemHeaderFontAttributes":
                case "HeaderFontSize":
                case "HeaderFontFamily":
                    // A change to family, size or attributes rebuilds the whole font, taking the
                    // other two values from the current appearance.
                    CachedNativeHeader.DisplaySettings.Font = Microsoft.Maui.Font.OfSize(tabItem.ActualAppearance.HeaderFontFamily, tabItem.ActualAppearance.HeaderFontSize)
                        .WithAttributes(tabItem.ActualAppearance.HeaderFontAttributes).ConvertToUIFont(tabItem);
                    break;
                case "ItemHeaderPadding":
                case "HeaderPadding":
                    CachedNativeHeader.DisplaySettings.Paddings = tabItem.ActualAppearance.HeaderPadding.ToUIEdgeInsets();
                    break;
                default:
                    return false;
            }
            return true;
        }

        bool ApplySelectedAppearanceProperties(TabItem tabItem, string propertyName)
        {
            switch (propertyName)
            {
                case "SelectedItemHeaderIconColor":
                case "SelectedHeaderIconColor":
                    CachedNativeHeader.DisplaySettings.SelectedIconColor = tabItem.ActualAppearance.SelectedHeaderIconColor.ToUIColorDX();
                    break;
                case "SelectedItemHeaderTextColor":
                case "SelectedHeaderTextColor":
                    CachedNativeHeader.DisplaySettings.SelectedTextColor = tabItem.ActualAppearance.SelectedHeaderTextColor.ToUIColorDX();
                    break;
                case "SelectedItemHeaderBackgroundColor":
                case "SelectedHeaderBackgroundColor":
                    CachedNativeHeader.DisplaySettings.SelectedBackgroundColor = tabItem.ActualAppearance.SelectedHeaderBackgroundColor.ToUIColorDX();
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true for all four names even when it does nothing. So during the init replay,
        /// Content and HeaderContent stop later groups from handling them.
        /// </summary>
        bool ApplyContentProperties(TabItem tabItem, string propertyName, bool isInit)
        {
            switch (propertyName)
            {
                case "Content":
                    if (!isInit)
                    {
                        CachedNativeView = null;
                        RaiseItemContentChanged();
                    }
                    break;
                case "HeaderContent":
                    if (!isInit)
                    {
                        RaiseItemHeaderContentChanged();
                        CachedNativeHeader = null;
                    }
                    break;
                case "HeaderText":
                    if (CachedNativeHeader != null)
                        CachedNativeHeader.ViewData.Title = tabItem.GetHeaderText() ?? string.Empty;
                    break;
                case "HeaderIcon":
                    // The icon loads asynchronously through the item's dispatcher and is not
                    // awaited. The callback reads CachedNativeHeader when the image arrives, so it
                    // assigns the icon to whichever header is cached at that moment.
                    ImageConverter.SetPlatformImageAsync(tabItem.Dispatcher, xfTabItem.GetHeaderIcon(), (UIImage icon) => CachedNativeHeader.ViewData.Icon = icon).ConfigureAwait(false);
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The native objects are disposed only once, but base.Dispose runs on every call.
        /// </summary>
        public override void Dispose()
        {
            if (!disposedValue)
            {
                CachedNativeView?.Dispose();
                CachedNativeHeader?.Dispose();
                disposedValue = true;
            }
            base.Dispose();
        }
    }

}
