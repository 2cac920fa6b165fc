/*
 * Resolves each drawing value of a SimpleButton the same way: GetValue returns the button's own
 * setting for that bindable property, or else the given fallback. Several fallbacks are themselves
 * other resolved values, so one user setting carries into related states.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Controls {
    /// <summary>
    /// The values a SimpleButton is drawn with: what the user set, else a Material filled
    /// button's look from the current theme (Primary background, OnPrimary text and icon, 20
    /// corner radius, 24/10 padding, 14 font).
    /// </summary>
    public class SimpleButtonActualAppearance : ActualAppearanceBase {
        internal SimpleButtonActualAppearance(SimpleButton owner) : base(owner) { }
        protected override SimpleButton Element => (SimpleButton)base.Element;
        public Color BackgroundColor => GetValue(VisualElement.BackgroundColorProperty, ThemeManager.Theme.Scheme.Primary);
        /// <summary>
        /// The disabled colours are OnSurface at alpha 0.12 for the fill and at alpha 0.38 for the
        /// text, whatever the button's own colours are.
        /// </summary>
        public Color DisabledBackgroundColor => GetValue(SimpleButton.DisabledBackgroundColorProperty, ThemeManager.Theme.Scheme.OnSurface.WithAlpha(0.12f));
        public Color TextColor => GetValue(SimpleButton.TextColorProperty, ThemeManager.Theme.Scheme.OnPrimary);
        /// <summary>
        /// Falls back to the resolved TextColor, so setting only TextColor also colours the pressed
        /// text and, below, the icon.
        /// </summary>
        public Color PressedTextColor => GetValue(SimpleButton.PressedTextColorProperty, TextColor);
        public Color DisabledTextColor => GetValue(SimpleButton.DisabledTextColorProperty, ThemeManager.Theme.Scheme.OnSurface.WithAlpha(0.38f));
        public Color IconColor => GetValue(SimpleButton.IconColorProperty, TextColor);
        public Color BorderColor => GetValue(SimpleButton.BorderColorProperty, Colors.Transparent);
        /// <summary>
        /// The pressed and disabled borders follow BorderColor, which itself defaults to
        /// Transparent.
        /// </summary>
        public Color PressedBorderColor => GetValue(SimpleButton.PressedBorderColorProperty, BorderColor);
        public Color DisabledBorderColor => GetValue(SimpleButton.DisabledBorderColorProperty, BorderColor);
        public CornerRadius CornerRadius => GetValue(SimpleButton.CornerRadiusProperty, new CornerRadius(20));
        public double BorderThickness => GetValue(SimpleButton.BorderThicknessProperty, 0.0);
        public Thickness Padding => GetValue(SimpleButton.PaddingProperty, new Thickness(24, 10));
        public double IconIndent => GetValue(SimpleButton.IconIndentProperty, 8.0);
        public bool ShowShadow => GetValue(SimpleButton.ShowShadowProperty, false);
        public FontAttributes FontAttributes => GetValue(SimpleButton.FontAttributesProperty, FontAttributes.None);
        /// <summary>
        /// The type argument is written out because a null fallback gives the compiler nothing to
        /// infer it from.
        /// </summary>
        public string FontFamily => GetValue<string>(SimpleButton.FontFamilyProperty, null);
        public double FontSize => GetValue(SimpleButton.FontSizeProperty, 14.0);
    }
}
