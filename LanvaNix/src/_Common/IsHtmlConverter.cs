/*
 * Reports whether the bound text type is Html; a null or non-TextType value gives false.
 */
using System.Globalization;

namespace LanvaNix._Common;

public class IsHtmlConverter : BaseValueConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if(value is TextType textType)
        {
            return textType == TextType.Html;
        }

        return false;
    }
}
