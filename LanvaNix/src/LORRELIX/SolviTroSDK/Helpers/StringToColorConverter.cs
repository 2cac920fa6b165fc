/*
 * Binding converter that maps a non-empty color string through ColorHelper.GetColorFromString and
 * returns null for null or empty input; converting back gives the value's ToString().
 */
using MAUI_With_UI.SolviTroSDK.Helpers;
using System.Globalization;

namespace LORRELIX.SolviTroSDK.Helpers;

public class StringToColorConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value == null)
        {
            return null;
        }

        // A non-null value that isn't a string throws InvalidCastException here.
        var colorString = (string)value;

        if (string.IsNullOrEmpty(colorString))
        {
            return null;
        }

        return ColorHelper.GetColorFromString(colorString);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value.ToString();
    }
}
