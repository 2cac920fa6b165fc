/*
 * Numeric editor appearance: adds affix and up/down icon values to the shared editor defaults. It
 * also switches two defaults: the clear icon is hidden unless set, and text aligns to the end. The
 * icon colors fall back to the resolved IconColor.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    public class NumericEditActualAppearance : EditBaseActualAppearance {
        internal NumericEditActualAppearance(NumericEdit owner) : base(owner) { }

        public Color DisabledAffixColor => GetValue(NumericEdit.DisabledAffixColorProperty, ThemeManager.Theme.Scheme.OnSurface.OverrideAlpha(0.38));

        public Color AffixColor => GetValue(NumericEdit.AffixColorProperty, ThemeManager.Theme.Scheme.Outline);
        public double AffixIndent => GetValue(NumericEdit.AffixIndentProperty, 4d);
        public double AffixFontSize => GetValue(NumericEdit.AffixFontSizeProperty, DefaultFontSize);

        public Color DownIconColor => GetValue(NumericEdit.DownIconColorProperty, IconColor);

        public Color UpIconColor => GetValue(NumericEdit.UpIconColorProperty, IconColor);

        /// <summary>
        /// Casts Owner directly, like the base class, rather than going through base.Element.
        /// </summary>
        protected override NumericEdit Element => (NumericEdit)Owner;

        protected override IconVisibility GetClearVisibilityDefaultValue() {
            return IconVisibility.Never;
        }
        /// <summary>
        /// Numbers right-align by default (End) instead of the base Start, and vertical alignment
        /// keeps the base default.
        /// </summary>
        protected override TextAlignment GetDefaultTextHorizontalAlignment() {
            return TextAlignment.End;
        }
    }
}
