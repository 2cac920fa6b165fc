/*
 * Passes the bound value through unchanged; the parameter is never consulted.
 */
using System.Globalization;

namespace LanvaNix._Common;

public class StringMatchToBoolConverter : BaseValueConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        return value;
    }
}
