/*
 * Maps a bool to a theme-dependent color for bindings: true yields the primary color, while false,
 * null or any non-bool yields the primary text color, each read from a Light or Dark resource
 * based on the app's requested theme.
 */
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using LanvaNix._Common.Utils;

namespace LanvaNix.Features.Schedules.Cells;

public class BooleanToColorConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        if (value is bool isCurrentUser && isCurrentUser) // Current user
        {
            return Application.Current.RequestedTheme == AppTheme.Dark
                ? ColorUtil.GetColorFromResource("PrimaryDark") : ColorUtil.GetColorFromResource("PrimaryLight");
        }

        // Non-current user
        return Application.Current.RequestedTheme == AppTheme.Dark
                ? ColorUtil.GetColorFromResource("TextPrimaryDark") : ColorUtil.GetColorFromResource("TextPrimaryLight");
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        if (value is Color color)
        {
            // Both primary variants count as true, so the result does not depend on which theme is
            // active.
            return color == ColorUtil.GetColorFromResource("PrimaryLight") ||
                   color == ColorUtil.GetColorFromResource("PrimaryDark");
        }

        return false;
    }
    
}
