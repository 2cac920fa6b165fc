using LanvaNix.Resources.Strings;
using System.Globalization;

namespace LanvaNix._Common;

/// <summary>
/// Colors a tab by selection state and app theme: selected tabs use the primary resource and
/// unselected tabs the secondary text resource.
/// </summary>
public class TabSelectedColorConverter : BaseValueConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {

        object selectedColor;
        // PrimaryLight is the fallback returned when the value is not a bool.
        Application.Current.Resources.TryGetValue("PrimaryLight", out selectedColor);

        bool isSelected;
        if (value is bool)
        {
            isSelected = (bool)value;
        }
        else
        {
            return selectedColor;
        }

        // Only the Light theme selects the light keys; Dark and an unspecified theme both use the
        // dark ones.
        var appTheme = Application.Current.RequestedTheme;
        if (isSelected)
        {
            if (appTheme == AppTheme.Light)
                Application.Current.Resources.TryGetValue("PrimaryLight", out selectedColor);
            else
                Application.Current.Resources.TryGetValue("PrimaryDark", out selectedColor);
        }
        else
        {
            if (appTheme == AppTheme.Light)
                Application.Current.Resources.TryGetValue("TextSecondaryLight", out selectedColor);
            else
                Application.Current.Resources.TryGetValue("TextSecondaryDark", out selectedColor);
        }

        return selectedColor;
    }
}
