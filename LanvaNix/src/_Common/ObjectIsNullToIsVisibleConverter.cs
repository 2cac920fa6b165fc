using System.Globalization;

namespace LanvaNix._Common;

/// <summary>
/// Visible only when the bound object is set; a null value hides the element.
/// </summary>
public class ObjectIsNullToIsVisibleConverter : BaseValueConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        return value is not null;
    }
}
