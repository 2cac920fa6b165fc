/*
 * Text editor appearance: adds prefix and suffix affix color, disabled color, indent (4) and font
 * size (16) defaults to the shared text editor values.
 */
using DevExpress.Maui.Controls;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    public class TextEditActualAppearance : TextEditBaseActualAppearance {
        internal TextEditActualAppearance(TextEdit owner) : base(owner) { }

        public Color AffixColor => GetValue(TextEdit.AffixColorProperty, ThemeManager.Theme.Scheme.Outline);
        /// <summary>
        /// Derived from OnSurface at alpha 0.38, like the other disabled colors, rather than from
        /// AffixColor.
        /// </summary>
        public Color DisabledAffixColor => GetValue(TextEdit.DisabledAffixColorProperty, ThemeManager.Theme.Scheme.OnSurface.OverrideAlpha(0.38));

        public double AffixIndent => GetValue(TextEdit.AffixIndentProperty, 4.0);
        public double AffixFontSize => GetValue(TextEdit.AffixFontSizeProperty, DefaultFontSize);

        protected override TextEdit Element => (TextEdit)base.Element;
    }
}
