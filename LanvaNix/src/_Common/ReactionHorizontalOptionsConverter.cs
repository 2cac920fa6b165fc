/*
 * Aligns the reaction row by message ownership: own messages at Start, others at End, and non-bool
 * values at Start.
 */
using System.Globalization;

namespace LanvaNix._Common;

public class ReactionHorizontalOptionsConverter : BaseValueConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if (value is bool isMyMessage)
        {
            if (isMyMessage)
            {
                return LayoutOptions.Start;
            }
            else
            {
                return LayoutOptions.End;
            }
        }

        return LayoutOptions.Start;
    }
}
