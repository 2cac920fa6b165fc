/*
 * True for null, non-string, empty or whitespace-only values; any visible character gives false.
 */
using System.Globalization;

namespace LanvaNix._Common;

public class StringIsNullOrEmptyConverter : BaseValueConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        return value is string stringValue ? string.IsNullOrWhiteSpace(stringValue) : true;
    }
}
