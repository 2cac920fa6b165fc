using System.Globalization;

namespace LanvaNix._Common;

public class BooleanToGridLengthConverter : BaseValueConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        // Anything other than a bool true collapses the row.
        bool isVisible = value is bool boolValue && boolValue;

        if (!isVisible)
        {
            return new GridLength(0); // Height = 0 when false
        }

        // If a ConverterParameter is provided, parse and use it for height (e.g., "50" for 50 pixels)
        if (parameter != null && double.TryParse(parameter.ToString(), out var height))
        {
            // The parameter is parsed with the current culture. Text that cannot be parsed falls
            // through to star sizing.
            return new GridLength(height, GridUnitType.Absolute);
        }

        // Default to fill available space if no specific height is specified
        return new GridLength(1, GridUnitType.Star);
    }
}
