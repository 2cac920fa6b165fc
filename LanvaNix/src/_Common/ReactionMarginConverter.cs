/*
 * Own messages get an 8 left margin and others an 8 right margin, both with a -20 bottom so the
 * row overlaps below; non-bool values get no margin.
 */
using System.Globalization;

namespace LanvaNix._Common;

public class ReactionMarginConverter : BaseValueConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if (value is bool isMyMessage)
        {
            if (isMyMessage)
            {
                return new Thickness(8, 0, 0, -20);
            }
            else
            {
                return new Thickness(0, 0, 8, -20);
            }
        }

        return new Thickness(0);
    }
}
