/*
 * Builds a MAUI Font from label-style settings: a named family when fontFamily is non-null,
 * otherwise the system font, both at regular weight and default slant before fontAttributes are
 * applied.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Font = Microsoft.Maui.Font;

namespace DevExpress.Maui.Core.Internal {
    public static class FontBuilder {
        public static Font CreateFont(FontAttributes fontAttributes, string fontFamily, double fontSize, bool fontAutoScalingEnabled = true) {
            // Only null is checked, so an empty family string still takes the named-family route.
            if (fontFamily is not null)
                return Font.OfSize(fontFamily, fontSize, FontWeight.Regular, FontSlant.Default, fontAutoScalingEnabled).WithAttributes(fontAttributes);
            else
                return Font.SystemFontOfSize(fontSize, FontWeight.Regular, FontSlant.Default, fontAutoScalingEnabled).WithAttributes(fontAttributes);
        }
    }
}
