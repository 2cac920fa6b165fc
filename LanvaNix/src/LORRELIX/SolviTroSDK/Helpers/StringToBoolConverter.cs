/*
 * Binding converter that yields true for a non-empty string and false for null, empty or
 * non-string values; converting back always gives false.
 */
using System.Globalization;

namespace LORRELIX.SolviTroSDK.Helpers;

public class StringToBoolConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return !string.IsNullOrEmpty(value as string);

    }
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return false;
    }
}
