/*
 * Returns the ReactionSelected resource for a selected reaction and SurfaceLight otherwise, with
 * no theme check.
 */
using LanvaNix.Resources.Strings;
using System.Globalization;

namespace LanvaNix._Common;

public class ReactionSelectedColorConverter : BaseValueConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        // A value that is not a bool returns this placeholder object.
        object tabColor = new object();

        if (value is bool)
        {
            var isSelected = (bool)value;

            if (isSelected)
                Application.Current.Resources.TryGetValue("ReactionSelected", out tabColor);
            else
                Application.Current.Resources.TryGetValue("SurfaceLight", out tabColor);
        }

        return tabColor;
    }
}
