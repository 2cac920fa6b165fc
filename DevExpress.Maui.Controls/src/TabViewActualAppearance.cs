/*
 * Resolves the values a TabView actually uses for its look, with one read-only property per
 * setting. The color, font, padding and spacing properties pass a fallback to the base GetValue.
 * Many of these fallbacks come from the current theme's scheme, which is read again on each
 * access. The size properties read the TabView's bindable property directly and cast it. The
 * header panel width and height turn a TabHeaderLength into a plain double, with -1 standing for
 * Auto.
 */
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Core;

namespace DevExpress.Maui.Controls;
public class TabViewActualAppearance : ActualAppearanceBase {
    /// <summary>
    /// Internal, so only this assembly creates an instance for a given TabView.
    /// </summary>
    internal TabViewActualAppearance(TabView owner) : base(owner) {
    }
    /// <summary>
    /// Narrows the base element to TabView so the direct GetValue reads further down can use it.
    /// </summary>
    protected override TabView Element {
        get { return (TabView)base.Element; }
    }
    public Color BackgroundColor =>
        GetValue<Color>(VisualElement.BackgroundColorProperty, DXColor.Transparent);
    public Color ItemHeaderTextColor =>
        GetValue<Color>(TabView.ItemHeaderTextColorProperty, ThemeManager.Theme.Scheme.OnSurface);
    public Color SelectedItemHeaderTextColor =>
        GetValue<Color>(TabView.SelectedItemHeaderTextColorProperty, ThemeManager.Theme.Scheme.OnSurface);
    public Color ItemHeaderIconColor =>
        GetValue<Color>(TabView.ItemHeaderIconColorProperty, ThemeManager.Theme.Scheme.OnSurfaceVariant);
    public FontAttributes ItemHeaderFontAttributes =>
        GetValue<FontAttributes>(TabView.ItemHeaderFontAttributesProperty, FontAttributes.None);
    public string? ItemHeaderFontFamily =>
        GetValue<string?>(TabView.ItemHeaderFontFamilyProperty, null);
    public double ItemHeaderFontSize =>
        GetValue<double>(TabView.ItemHeaderFontSizeProperty, 16);
    /// <summary>
    /// Thickness(16, 12) gives 16 on the left and right and 12 on the top and bottom.
    /// </summary>
    public Thickness ItemHeaderPadding =>
        GetValue<Thickness>(TabView.ItemHeaderPaddingProperty, new Thickness(16, 12));
    public double ItemHeaderIconSpacing =>
        GetValue<double>(TabView.ItemHeaderIconSpacingProperty, 0);
    public double HeaderPanelItemSpacing =>
        GetValue<double>(TabView.HeaderPanelItemSpacingProperty, 16);
    public Color SelectedItemHeaderIconColor =>
        GetValue<Color>(TabView.SelectedItemHeaderIconColorProperty, ThemeManager.Theme.Scheme.OnSurface);
    public Color SelectedItemHeaderBackgroundColor =>
        GetValue<Color>(TabView.SelectedItemHeaderBackgroundColorProperty, Colors.Transparent);
    public Color SelectedItemIndicatorColor =>
        GetValue<Color>(TabView.SelectedItemIndicatorColorProperty, ThemeManager.Theme.Scheme.Primary);
    public double HeaderPanelIndent =>
        GetValue<double>(TabView.HeaderPanelIndentProperty, 52);
    /// <summary>
    /// Thickness(0,2) gives no horizontal padding and 2 on the top and bottom.
    /// </summary>
    public Thickness HeaderPanelPadding =>
        GetValue<Thickness>(TabView.HeaderPanelPaddingProperty, new Thickness(0,2));
    public Color HeaderPanelBackgroundColor =>
        GetValue<Color>(TabView.HeaderPanelBackgroundColorProperty, ThemeManager.Theme.Scheme.SurfaceContainer);
    public double HeaderPanelShadowHeight =>
        GetValue<double>(TabView.HeaderPanelShadowHeightProperty, 1);
    public Color HeaderPanelShadowColor =>
        GetValue<Color>(TabView.HeaderPanelShadowColorProperty, ThemeManager.Theme.Scheme.OutlineVariant);
    public double HeaderPanelShadowRadius =>
        GetValue<double>(TabView.HeaderPanelShadowRadiusProperty, 0);
    /// <summary>
    /// From here on, no fallback is passed: each property returns whatever the TabView property
    /// holds, including its own default, cast to the expected type.
    /// </summary>
    public HeaderElements ItemHeaderVisibleElements =>
        (HeaderElements)Element.GetValue(TabView.ItemHeaderVisibleElementsProperty);
    public HeaderContentPosition ItemHeaderIconPosition =>
        (HeaderContentPosition)Element.GetValue(TabView.ItemHeaderIconPositionProperty);
	public TabItemLength ItemHeaderWidth =>
        (TabItemLength)Element.GetValue(TabView.ItemHeaderWidthProperty);
    public double ItemHeaderMaxWidth =>
        (double)Element.GetValue(TabView.ItemHeaderMaxWidthProperty);
    public double ItemHeaderMinWidth =>
        (double)Element.GetValue(TabView.ItemHeaderMinWidthProperty);
    public TabItemLength ItemHeaderHeight =>
        (TabItemLength)Element.GetValue(TabView.ItemHeaderHeightProperty);
    public double ItemHeaderMinHeight =>
        (double)Element.GetValue(TabView.ItemHeaderMinHeightProperty);
    public double ItemHeaderMaxHeight =>
        (double)Element.GetValue(TabView.ItemHeaderMaxHeightProperty);
    /// <summary>
    /// For example, an absolute length of 48 returns 48, while Auto returns -1 whatever its Value.
    /// Callers must therefore read -1 as Auto, not as a size.
    /// </summary>
    public double HeaderPanelHeight {
        get {
            var value = (TabHeaderLength)Element.GetValue(TabView.HeaderPanelHeightProperty);
            if (value.IsAuto)
                return -1;
            return value.Value;
        }
	}
    public double HeaderPanelMinHeight =>
        (double)Element.GetValue(TabView.HeaderPanelMinHeightProperty);
    public double HeaderPanelMaxHeight =>
        (double)Element.GetValue(TabView.HeaderPanelMaxHeightProperty);
    /// <summary>
    /// Uses the same mapping as HeaderPanelHeight: Auto becomes -1, otherwise the stored value is
    /// returned.
    /// </summary>
    public double HeaderPanelWidth {
		get {
			var value = (TabHeaderLength)Element.GetValue(TabView.HeaderPanelWidthProperty);
			if (value.IsAuto)
				return -1;
			return value.Value;
		}
	}
	public double HeaderPanelMinWidth =>
        (double)Element.GetValue(TabView.HeaderPanelMinWidthProperty);
    public double HeaderPanelMaxWidth =>
        (double)Element.GetValue(TabView.HeaderPanelMaxWidthProperty);
}
