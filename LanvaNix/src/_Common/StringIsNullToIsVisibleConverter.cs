/*
 * True only for a string holding at least one non-whitespace character; null and non-string values
 * give false.
 */
using System.Globalization;

namespace LanvaNix._Common;

public class StringIsNullToIsVisibleConverter : BaseValueConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        return value is string stringValue ? !string.IsNullOrWhiteSpace(stringValue) : false;
    }
}
