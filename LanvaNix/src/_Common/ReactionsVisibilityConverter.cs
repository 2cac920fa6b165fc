/*
 * True only when the reactions item holds at least one reaction; a null list or a value of another
 * type gives false.
 */
using LanvaNix.Features.Chat.Models;
using System.Globalization;

namespace LanvaNix._Common;

public class ReactionsVisibilityConverter : BaseValueConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if (value is ReactionsViewItem reactionsViewItem)
        {
            if (reactionsViewItem.Value?.Count > 0)
            {
                return true;
            }

        }

        return false;
    }
}
