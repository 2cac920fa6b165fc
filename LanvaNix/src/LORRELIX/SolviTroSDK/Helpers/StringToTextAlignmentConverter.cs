/*
 * Binding converter mapping "center" to Center, "right" to End, and anything else, including
 * "left", null or non-strings, to Start, ignoring case; converting back always returns true.
 */
using System.Globalization;

namespace LORRELIX.SolviTroSDK.Helpers;

public class StringToTextAlignmentConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is string textAlignment)
        {
            if (textAlignment.ToLower() == "center")
            {
                return TextAlignment.Center;
            }
            else if (textAlignment.ToLower() == "right")
            {
                return TextAlignment.End;
            }
        }

        return TextAlignment.Start;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return true;
    }
}
