/*
 * Adds the appearance of the text entry field inside an input chip group on top of the shared chip
 * group appearance. Each editor property falls back to a scheme color or a fixed size through
 * GetValue. Remove icons default to visible. Highlighted-chip colors are not overridable and are
 * chosen by box mode.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    public class InputChipGroupActualAppearance : ChipGroupActualAppearance {
        internal InputChipGroupActualAppearance(InputChipGroup owner) : base(owner) { }
        public Color EditorTextColor => GetValue(InputChipGroup.EditorTextColorProperty, ThemeManager.Theme.Scheme.OnSurface);
        public Color EditorCursorColor => GetValue(InputChipGroup.EditorCursorColorProperty, ThemeManager.Theme.Scheme.Primary);
        public Color EditorBorderColor => GetValue(InputChipGroup.EditorBorderColorProperty, ThemeManager.Theme.Scheme.OnSurfaceVariant);
        public Color EditorFocusedBorderColor => GetValue(InputChipGroup.EditorFocusedBorderColorProperty, ThemeManager.Theme.Scheme.Primary);

        public double EditorBorderThickness => GetValue(InputChipGroup.EditorBorderThicknessProperty, 2.0);
        /// <summary>
        /// DefaultChipFontSize comes from the chip group base, so the entry text matches the chips
        /// unless it is set.
        /// </summary>
        public double EditorFontSize => GetValue(InputChipGroup.EditorFontSizeProperty, DefaultChipFontSize);
        public double EditorMinimumWidth => GetValue(InputChipGroup.EditorMinimumWidthProperty, 125d);
        public double EditorMinimumHeight => GetValue(InputChipGroup.EditorMinimumHeightProperty, 32d);
        public FontAttributes EditorFontAttributes => GetValue(InputChipGroup.EditorFontAttributesProperty, FontAttributes.None);
        /// <summary>
        /// With no font family set, the fallback is null.
        /// </summary>
        public string EditorFontFamily => GetValue<string>(InputChipGroup.EditorFontFamilyProperty, null);

        /// <summary>
        /// Internal and computed on every read, with no bindable property to override them. The
        /// casts are needed because the helpers return object.
        /// </summary>
        internal Color HighlightedChipBackgroundColor => (Color)GetHighlightedChipBackgroundColor();
        internal Color HighlightedChipTextColor => (Color)GetHighlightedChipTextColor();

        /// <summary>
        /// Returns a boxed true, so every chip in an input group gets a remove icon by default.
        /// </summary>
        protected override object GetChipIsRemoveIconVisible() {
            return true;
        }

        protected override InputChipGroup Element => (InputChipGroup)base.Element;

        /// <summary>
        /// Passes two tints to the base GetBoxModeValue: OnSecondaryContainer at alpha 0.16 first
        /// and OnSurface at alpha 0.12 second.
        /// </summary>
        object GetHighlightedChipBackgroundColor() {
            return GetBoxModeValue(
                ThemeManager.Theme.Scheme.OnSecondaryContainer.OverrideAlpha(0.16),
                ThemeManager.Theme.Scheme.OnSurface.OverrideAlpha(0.12)
            );
        }
        object GetHighlightedChipTextColor() {
            return GetBoxModeValue(ThemeManager.Theme.Scheme.OnSecondaryContainer, ThemeManager.Theme.Scheme.OnSurfaceVariant);
        }
    }
}
