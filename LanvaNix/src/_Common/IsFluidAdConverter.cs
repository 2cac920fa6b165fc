/*
 * Yields true only when the bound value is an ad size equal to Fluid; anything else, including
 * null, gives false.
 */
using LanvaNix.Platforms.Views;
using System.Globalization;

namespace LanvaNix._Common;

public class IsFluidAdConverter : BaseValueConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if(value is MauiAdSize maui)
        {
            return maui == MauiAdSize.Fluid;
        }

        return false;
    }
}
