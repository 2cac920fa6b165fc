/*
 * Shows the unread indicator only for a positive int count; zero, negative and non-int values give
 * false.
 */
using System.Globalization;

namespace LanvaNix._Common;

public class UnreadMessageVisibilityConverter : BaseValueConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if (value is int num)
        {
            if (num > 0)
            {
                return true;
            }
        }

        return false;
    }
}
