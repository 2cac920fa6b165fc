/*
 * Gives the toggle label for a reaction: the Unlike string once the user has reacted, Like
 * otherwise, and an empty string for non-bool values.
 */
using LanvaNix.Resources.Strings;
using System.Globalization;

namespace LanvaNix._Common;

public class ReactionTextConverter : BaseValueConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if (value is bool reactedTo)
        {
            if (reactedTo)
            {
                return AppRes.Unlike;
            }
            else
            {
                return AppRes.Like;
            }
        }

        return string.Empty;
    }
}
