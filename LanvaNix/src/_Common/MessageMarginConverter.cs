/*
 * Sets chat bubble margins: own messages get a 140 left inset that pushes them right, while others
 * and non-bool values get a 96 right inset.
 */
using System.Globalization;

namespace LanvaNix._Common;

public class MessageMarginConverter : BaseValueConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if (value is bool isMyMessage)
        {
            if (isMyMessage)
            {
                return new Thickness(140, 20, 16, 36);
            }
        }

        return new Thickness(60, 20, 96, 36);
    }
}
