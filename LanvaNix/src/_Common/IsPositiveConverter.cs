using System.Globalization;

namespace LanvaNix._Common;

/// <summary>
/// True when the bound number is above zero (e.g. shows a reaction only once someone gave it);
/// null or a non-number gives false.
/// </summary>
public class IsPositiveConverter : BaseValueConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        return value switch
        {
            null => false,
            IConvertible number when value is not string => System.Convert.ToDouble(number, CultureInfo.InvariantCulture) > 0,
            _ => false
        };
    }
}
