/*
 * Works out the effective look of a Chip for each state it can be drawn in: normal, disabled,
 * pressed, selected and selected-disabled. Each state has its own background, border, text and
 * remove-icon color. Every getter passes one Chip bindable property to the inherited GetValue with
 * a fallback taken from the theme scheme or a fixed number. Padding is the one value whose
 * fallback depends on the chip's state: GetPadding checks which icons are shown and picks one of
 * four preset Thickness values.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    public class ChipActualAppearance : EditorsActualAppearance {

        internal ChipActualAppearance(Chip owner) : base(owner)
        { }

        /// <summary>
        /// Expression-bodied getters build their fallback on each read, including the theme
        /// lookups, even when the property has a value.
        /// </summary>
        public double BorderThickness => GetValue(Chip.BorderThicknessProperty, 1.0);
        public CornerRadius CornerRadius => GetValue(Chip.CornerRadiusProperty, new CornerRadius(8.0));
        public Color BackgroundColor => GetValue(Chip.BackgroundColorProperty, Colors.Transparent);
        public Color BorderColor => GetValue(Chip.BorderColorProperty, ThemeManager.Theme.Scheme.Outline);
        public Color TextColor => GetValue(Chip.TextColorProperty, ThemeManager.Theme.Scheme.OnSurfaceVariant);
        public Color RemoveIconColor => GetValue(Chip.RemoveIconColorProperty, ThemeManager.Theme.Scheme.OnSurfaceVariant);
        
        public Color DisabledBackgroundColor => GetValue(Chip.DisabledBackgroundColorProperty, Colors.Transparent);
        /// <summary>
        /// The disabled fallbacks reuse the normal scheme colors passed through
        /// OverrideAlpha(0.38), except the background, which stays transparent.
        /// </summary>
        public Color DisabledBorderColor => GetValue(Chip.DisabledBorderColorProperty, ThemeManager.Theme.Scheme.Outline.OverrideAlpha(0.38));
        public Color DisabledTextColor => GetValue(Chip.DisabledTextColorProperty, ThemeManager.Theme.Scheme.OnSurfaceVariant.OverrideAlpha(0.38));
        public Color DisabledRemoveIconColor => GetValue(Chip.DisabledRemoveIconColorProperty, ThemeManager.Theme.Scheme.OnSurfaceVariant.OverrideAlpha(0.38));

        /// <summary>
        /// Pressed and selected share the same fallbacks: an OnSurface background at 0.12 alpha, an
        /// Outline border, and OnSurfaceVariant text and remove icon.
        /// </summary>
        public Color PressedBackgroundColor => GetValue(Chip.PressedBackgroundColorProperty, ThemeManager.Theme.Scheme.OnSurface.OverrideAlpha(0.12));
        public Color PressedBorderColor => GetValue(Chip.PressedBorderColorProperty, ThemeManager.Theme.Scheme.Outline);
        public Color PressedTextColor => GetValue(Chip.PressedTextColorProperty, ThemeManager.Theme.Scheme.OnSurfaceVariant);
        public Color PressedRemoveIconColor => GetValue(Chip.PressedRemoveIconColorProperty, ThemeManager.Theme.Scheme.OnSurfaceVariant);
        
        public Color SelectedBackgroundColor => GetValue(Chip.SelectedBackgroundColorProperty, ThemeManager.Theme.Scheme.OnSurface.OverrideAlpha(0.12));
        public Color SelectedBorderColor => GetValue(Chip.SelectedBorderColorProperty, ThemeManager.Theme.Scheme.Outline);
        public Color SelectedTextColor => GetValue(Chip.SelectedTextColorProperty, ThemeManager.Theme.Scheme.OnSurfaceVariant);
        public Color SelectedRemoveIconColor => GetValue(Chip.SelectedRemoveIconColorProperty, ThemeManager.Theme.Scheme.OnSurfaceVariant);

        public Color SelectedDisabledBackgroundColor => GetValue(Chip.SelectedDisabledBackgroundColorProperty, ThemeManager.Theme.Scheme.OnSurface.OverrideAlpha(0.0456));
        public Color SelectedDisabledBorderColor => GetValue(Chip.SelectedDisabledBorderColorProperty, ThemeManager.Theme.Scheme.Outline.OverrideAlpha(0.38));
        public Color SelectedDisabledTextColor => GetValue(Chip.SelectedDisabledTextColorProperty, ThemeManager.Theme.Scheme.OnSurfaceVariant.OverrideAlpha(0.38));
        public Color SelectedDisabledRemoveIconColor => GetValue(Chip.SelectedDisabledRemoveIconColorProperty, ThemeManager.Theme.Scheme.OnSurfaceVariant.OverrideAlpha(0.38));

        public double FontSize => GetValue(Chip.FontSizeProperty, DefaultChipFontSize);
        public bool UseRippleEffect => GetValue(Chip.UseRippleEffectProperty, true);
        /// <summary>
        /// NullThickness is passed as a sentinel so that an unset Padding can be told apart from a
        /// set one, and the state-dependent default is computed only when needed. A Padding set
        /// equal to NullThickness is therefore treated as unset and replaced by GetPadding's
        /// result.
        /// </summary>
        public Thickness Padding {
            get {
                var val = GetValue(Chip.PaddingProperty, DXThickness.NullThickness);
                if (val != DXThickness.NullThickness)
                    return val;
                return (Thickness)GetPadding();
            }
        }
        public double IconIndent => GetValue(Chip.IconIndentProperty, 8.0);
        public Size IconSize => GetValue(Chip.IconSizeProperty, new Size(18, 18));
        /// <summary>
        /// All icon and check-icon colors fall back to DXColor.Default rather than a scheme color.
        /// </summary>
        public Color IconColor => GetValue(Chip.IconColorProperty, DXColor.Default);
        public Color CheckIconColor => GetValue(Chip.CheckIconColorProperty, DXColor.Default);
        public Color DisabledIconColor => GetValue(Chip.DisabledIconColorProperty, DXColor.Default);

        public Color DisabledCheckIconColor => GetValue(Chip.DisabledCheckIconColorProperty, DXColor.Default);

        public Color PressedIconColor => GetValue(Chip.PressedIconColorProperty, DXColor.Default);
        public Color PressedCheckIconColor => GetValue(Chip.PressedCheckIconColorProperty, DXColor.Default);

        public Color SelectedIconColor => GetValue(Chip.SelectedIconColorProperty, DXColor.Default);
        public Color SelectedDisabledIconColor => GetValue(Chip.SelectedDisabledIconColorProperty, DXColor.Default);

        public string FontFamily => GetValue(Chip.FontFamilyProperty,(string)null);
        public FontAttributes FontAttributes => GetValue(Chip.FontAttributesProperty,FontAttributes.Bold);

        /// <summary>
        /// Thickness takes left, top, right, bottom. A leading check or icon narrows the left edge
        /// to 4, and a remove icon narrows the right edge to 8.
        /// </summary>
        Thickness PaddingWithBothIcons => new Thickness(4, 6, 8, 6);
        Thickness PaddingWithRemoveIcon => new Thickness(8, 6, 8, 6);
        Thickness PaddingWithoutIcons => new Thickness(12, 6, 12, 6);
        Thickness PaddingWithCheckIcon => new Thickness(4, 6, 12, 6);
        object GetPadding() {
            if (!Element.IsRemoveIconVisible && !(Element.IsCheckIconVisible && Element.IsSelected)
                && !(Element.IsIconVisible && Element.Icon != null && !Element.Icon.IsEmpty))
                return PaddingWithoutIcons;
            if (Element.IsRemoveIconVisible && !(Element.IsCheckIconVisible && Element.IsSelected)
                && !(Element.IsIconVisible && Element.Icon != null && !Element.Icon.IsEmpty))
                return PaddingWithRemoveIcon;
            if (!Element.IsRemoveIconVisible && ((Element.IsCheckIconVisible && Element.IsSelected) || (Element.IsIconVisible && Element.Icon != null && !Element.Icon.IsEmpty))) {
                return PaddingWithCheckIcon;
            }
            return PaddingWithBothIcons;
        }
        /// <summary>
        /// Narrows base.Element to Chip, the owner type that the internal constructor accepts, so
        /// the state flags in GetPadding can be read from it.
        /// </summary>
        protected override Chip Element {
            get { return (Chip) base.Element; }
        }
    }
}
