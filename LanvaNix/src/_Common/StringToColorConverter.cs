/*
 * Parses a hex color string, adding a leading '#' when it is missing, so "FF0000" becomes
 * "#FF0000".
 */
using System.Globalization;

namespace LanvaNix._Common;

public class StringToColorConverter : BaseValueConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        var color = new Microsoft.Maui.Graphics.Color();

        if (value is string stringValue)
        {
            stringValue = stringValue.StartsWith('#') ? stringValue : "#" + stringValue;

            Microsoft.Maui.Graphics.Color.TryParse(stringValue, out color);

            // Replaces a null parse result with a default Color, so the converter never returns
            // null.
            if (color == null)
            {
                color = new Microsoft.Maui.Graphics.Color();
            }
        }

        return color;
    }
}
