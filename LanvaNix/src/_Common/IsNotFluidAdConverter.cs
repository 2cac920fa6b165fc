/*
 * Complement of the fluid-ad check: true for any ad size other than Fluid and for values that are
 * not ad sizes.
 */
using LanvaNix.Platforms.Views;
using System.Globalization;

namespace LanvaNix._Common;

public class IsNotFluidAdConverter : BaseValueConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if (value is MauiAdSize maui)
        {
            return maui != MauiAdSize.Fluid;
        }

        return true;
    }
}
