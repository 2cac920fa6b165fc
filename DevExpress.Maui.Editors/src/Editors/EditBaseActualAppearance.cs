/*
 * Computes the effective look of an editor: each public property passes one of the editor's
 * bindable properties to GetValue along with a fallback. The fallbacks come from the current theme
 * scheme, fixed sizes, or other resolved properties of this class. Because every property is
 * expression-bodied, its fallback, including the ThemeManager.Theme lookup, is evaluated again on
 * each read, so a theme change shows up on the next access. Some fallbacks depend on the editor's
 * BoxMode and go through GetBoxModeValue. Subclasses override the virtual default hooks and narrow
 * Element to their own editor type.
 */
using DevExpress.Maui.Controls;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    /// <summary>
    /// Base for the appearance classes of the individual editors. It is constructed with the owning
    /// EditBase, which Element later casts back from Owner.
    /// </summary>
    public abstract class EditBaseActualAppearance : EditorsActualAppearance {
        /// <summary>
        /// The 16 unit base size also feeds BoxMinHeight, IconIndent, IconSpacing, the outlined
        /// vertical padding and the numeric and text affix font sizes.
        /// </summary>
        protected const double DefaultFontSize = 16;
        /// <summary>
        /// The 12 unit size is used for label and bottom-text fonts and for the horizontal box
        /// padding in both box modes.
        /// </summary>
        const double MicroFontSize = 12;
        protected EditBaseActualAppearance(EditBase owner) : base(owner) { }

        /// <summary>
        /// The color fallbacks are scheme roles read from the active theme at the moment the
        /// property is read, not cached values.
        /// </summary>
        public Color TextColor => GetValue(EditBase.TextColorProperty, ThemeManager.Theme.Scheme.OnSurface);
        public Color LabelColor => GetValue(EditBase.LabelColorProperty, ThemeManager.Theme.Scheme.OnSurfaceVariant);
        public Color IconColor => GetValue(EditBase.IconColorProperty, ThemeManager.Theme.Scheme.OnSurfaceVariant);
        public Color PlaceholderColor => GetValue(EditBase.PlaceholderColorProperty, ThemeManager.Theme.Scheme.OnSurfaceVariant);
        public Color HelpTextColor => GetValue(EditBase.HelpTextColorProperty, ThemeManager.Theme.Scheme.OnSurfaceVariant);
        public Color ErrorColor => GetValue(EditBase.ErrorColorProperty, ThemeManager.Theme.Scheme.Error);

        public Color FocusedLabelColor => GetValue(EditBase.FocusedLabelColorProperty, ThemeManager.Theme.Scheme.Primary);

        public Color BorderColor => GetValue(EditBase.BorderColorProperty, ThemeManager.Theme.Scheme.Outline);

        public Color FocusedBorderColor => GetValue(EditBase.FocusedBorderColorProperty, ThemeManager.Theme.Scheme.Primary);

        /// <summary>
        /// Disabled defaults reuse the enabled scheme color with its alpha replaced by 0.38, so
        /// they follow the theme's hue.
        /// </summary>
        public Color DisabledTextColor => GetValue(EditBase.DisabledTextColorProperty, ThemeManager.Theme.Scheme.OnSurface.OverrideAlpha(0.38));
        public Color DisabledLabelColor => GetValue(EditBase.DisabledLabelColorProperty, ThemeManager.Theme.Scheme.OnSurfaceVariant.OverrideAlpha(0.38));
        public Color DisabledIconColor => GetValue(EditBase.DisabledIconColorProperty, ThemeManager.Theme.Scheme.OnSurfaceVariant.OverrideAlpha(0.38));
        public Color DisabledHelpTextColor => GetValue(EditBase.DisabledHelpTextColorProperty, ThemeManager.Theme.Scheme.OnSurfaceVariant.OverrideAlpha(0.38));
        public Color DisabledBorderColor => GetValue(EditBase.DisabledBorderColorProperty, ThemeManager.Theme.Scheme.Outline.OverrideAlpha(0.38));

        public Color CursorColor => GetValue(EditBase.CursorColorProperty, ThemeManager.Theme.Scheme.Primary);

        /// <summary>
        /// These icon fallbacks chain to other resolved properties. An explicit IconColor on the
        /// editor therefore also recolors the start, clear and end icons unless each of those is
        /// set itself, and ErrorIconColor follows ErrorColor.
        /// </summary>
        public Color StartIconColor => GetValue(EditBase.StartIconColorProperty, IconColor);
        public Color ErrorIconColor => GetValue(EditBase.ErrorIconColorProperty, ErrorColor);
        public Color ClearIconColor => GetValue(EditBase.ClearIconColorProperty, IconColor);
        public Color EndIconColor => GetValue(EditBase.EndIconColorProperty, IconColor);

        /// <summary>
        /// GetDefaultPadding returns object, so the cast is needed here. With BoxMode.Filled the
        /// result is Thickness(12, 8), meaning 12 left and right and 8 top and bottom; any other
        /// mode gives Thickness(12, 16).
        /// </summary>
        public Thickness BoxPadding => (Thickness)GetValue(EditBase.BoxPaddingProperty, GetDefaultPadding());
        /// <summary>
        /// Default minimum height is 16 × 3.5 = 56.
        /// </summary>
        public double BoxMinHeight => GetValue(EditBase.BoxMinHeightProperty, DefaultFontSize * 3.5);

        public double BorderThickness => GetValue(EditBase.BorderThicknessProperty, 1.0);
        public double FocusedBorderThickness => GetValue(EditBase.FocusedBorderThicknessProperty, 2.0);

        public CornerRadius CornerRadius => GetValue(EditBase.CornerRadiusProperty, new CornerRadius(4));

        public double IconIndent => GetValue(EditBase.IconIndentProperty, DefaultFontSize);

        public double IconSpacing => GetValue(EditBase.IconSpacingProperty, DefaultFontSize);

        public IconVisibility ClearIconVisibility => GetValue(EditBase.ClearIconVisibilityProperty, GetClearVisibilityDefaultValue());

        public double BottomTextTopIndent => GetValue(EditBase.BottomTextTopIndentProperty, 2.0);
        public double BottomTextFontSize => GetValue(EditBase.BottomTextFontSizeProperty, MicroFontSize);

        public double TextFontSize => GetValue(EditBase.TextFontSizeProperty, DefaultFontSize);

        public double LabelFontSize => GetValue(EditBase.LabelFontSizeProperty, MicroFontSize);

        public LayoutOptions VerticalOptions => GetValue(View.VerticalOptionsProperty, LayoutOptions.Start);

        public LayoutOptions HorizontalOptions => GetValue(View.HorizontalOptionsProperty, LayoutOptions.Fill);

        /// <summary>
        /// The box-mode default arrives boxed as a double (0 when filled, 1 otherwise), so the cast
        /// back to double unboxes it without conversion.
        /// </summary>
        public double DisabledBorderThickness => GetValue(EditBase.DisabledBorderThicknessProperty, (double)GetDefaultDisabledBorderThickness());

        public Color DisabledBackgroundColor => (Color)GetValue(EditBase.DisabledBackgroundColorProperty, GetDefaultDisabledBackgroundColor());

        public Color BackgroundColor => (Color)GetValue(VisualElement.BackgroundColorProperty, GetDefaultBackgroundColor());

        public TextAlignment TextHorizontalAlignment => GetValue(EditBase.TextHorizontalAlignmentProperty, GetDefaultTextHorizontalAlignment());
        public TextAlignment TextVerticalAlignment => GetValue(EditBase.TextVerticalAlignmentProperty, GetDefaultTextVerticalAlignment());

        /// <summary>
        /// Private mode-specific defaults that GetBoxModeValue chooses between. They are exposed to
        /// tests through the internal accessors at the end of the class.
        /// </summary>
        double FilledDisabledBorderThickness => 0;
        double OutlinedDisabledBorderThickness => 1;

        Color FilledDisabledBackgroundColor => ThemeManager.Theme.Scheme.SurfaceContainerHigh.OverrideAlpha(0.38);
        Color OutlinedDisabledBackgroundColor => Colors.Transparent;

        Color FilledBackgroundColor => ThemeManager.Theme.Scheme.SurfaceContainerHigh;
        Color OutlinedBackgroundColor => Colors.Transparent;


        /// <summary>
        /// Subclasses override this with a narrower cast so that their own properties can reach
        /// editor-specific members.
        /// </summary>
        protected override EditBase Element => (EditBase)Owner;
        /// <summary>
        /// Virtual hooks for per-editor defaults. The numeric, password and time editors change the
        /// clear icon to Never, and the numeric editor aligns text to End.
        /// </summary>
        protected virtual IconVisibility GetClearVisibilityDefaultValue() {
            return IconVisibility.OnFocusAndText;
        }
        protected virtual TextAlignment GetDefaultTextHorizontalAlignment() {
            return TextAlignment.Start;
        }
        protected virtual TextAlignment GetDefaultTextVerticalAlignment() {
            return TextAlignment.Start;
        }
        object GetDefaultDisabledBorderThickness() {
            return GetBoxModeValue(FilledDisabledBorderThickness, OutlinedDisabledBorderThickness);
        }
        object GetDefaultPadding() {
            return GetBoxModeValue(new Thickness(MicroFontSize, 8), new Thickness(MicroFontSize, DefaultFontSize));
        }
        object GetDefaultDisabledBackgroundColor() {
            return GetBoxModeValue(FilledDisabledBackgroundColor, OutlinedDisabledBackgroundColor);
        }
        object GetDefaultBackgroundColor() {
            return GetBoxModeValue(FilledBackgroundColor, OutlinedBackgroundColor);
        }

        /// <summary>
        /// Only BoxMode.Filled selects the first argument; every other BoxMode value falls to the
        /// outlined value. The result is object, so each caller casts it to the expected type.
        /// </summary>
        object GetBoxModeValue(object filledValue, object outlinedValue) {
            return Element.BoxMode == BoxMode.Filled ? filledValue : outlinedValue;
        }

        #region for tests
        /// <summary>
        /// Internal read-only mirrors of the private box-mode defaults, so tests can check them
        /// without setting BoxMode.
        /// </summary>
        internal double TestFilledDisabledBorderThicknessTest => FilledDisabledBorderThickness;
        internal double TestOutlinedDisabledBorderThicknessTest => OutlinedDisabledBorderThickness;

        internal Color TestFilledDisabledBackgroundColorTest => FilledDisabledBackgroundColor;
        internal Color TestOutlinedDisabledBackgroundColorTest => OutlinedDisabledBackgroundColor;

        internal Color TestFilledBackgroundColorTest => FilledBackgroundColor;
        internal Color TestOutlinedBackgroundColorTest => OutlinedBackgroundColor;
        #endregion
    }
}
