/*
 * Builds the reaction label from a count and a names string passed as the parameter.
 */
using System.Globalization;

namespace LanvaNix._Common;

public class ReactionCountConverter : BaseValueConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if(value is int count)
        {
            var namesString = parameter as string;
            if(namesString != null)
            {
                // With names "X", a count of 1 returns "X" and a count of 3 returns "X 3"; zero,
                // negative counts or missing names return an empty string.
                if(count == 1)
                {
                    return namesString;
                }
                else if(count > 1)
                {
                    return $"{namesString} {count}";
                }
            }
        }

        return string.Empty;
    }
}
