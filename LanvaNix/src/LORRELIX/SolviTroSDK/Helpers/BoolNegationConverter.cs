/*
 * Inverts bool values for binding in both directions, so Convert and ConvertBack do the same thing
 * and a round trip returns the original value.
 */
using System;
using System.Globalization;
using Microsoft.Maui.Controls;

namespace LORRELIX.SolviTroSDK.Helpers
{
    public class BoolNegationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool booleanValue)
            {
                return !booleanValue;
            }
            // Non-bool input, null included, is passed through unchanged.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool booleanValue)
            {
                return !booleanValue;
            }
            return value;
        }
    }
}
