/*
 * Extension method that turns a color string into a MAUI Color: null or empty input gives null,
 * any text containing '#' is parsed as hex through Color.FromArgb, and other text goes through
 * ColorTypeConverter's invariant-string conversion.
 */
using System;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Graphics.Converters;

namespace MAUI_With_UI.SolviTroSDK.Helpers
{
    public static class ColorHelper
    {
        // Returns the Color represented by the supplied string name or hex value.
        public static Microsoft.Maui.Graphics.Color GetColorFromString(this string colorName)
        {
            if (string.IsNullOrEmpty(colorName))
                return (Microsoft.Maui.Graphics.Color)null;
            var converter = new ColorTypeConverter();

            if (colorName.Contains("#"))
            {
                Microsoft.Maui.Graphics.Color.FromArgb(colorName);
                return Microsoft.Maui.Graphics.Color.FromArgb(colorName);
            }

            return (Microsoft.Maui.Graphics.Color)converter.ConvertFromInvariantString(colorName);
        }
    }
}
