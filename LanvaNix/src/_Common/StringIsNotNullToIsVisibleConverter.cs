/*
 * Returns true when the value is null, empty, whitespace-only or not a string, and false
 * otherwise.
 */
using System.Globalization;

namespace LanvaNix._Common;

public class StringIsNotNullToIsVisibleConverter : BaseValueConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        return value is string stringValue ? string.IsNullOrWhiteSpace(stringValue) : true;
    }
}
