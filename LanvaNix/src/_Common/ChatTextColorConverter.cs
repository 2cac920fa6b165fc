/*
 * Chooses the chat text color resource from message ownership and the current app theme.
 */
using LanvaNix.Resources.Strings;
using System.Globalization;

namespace LanvaNix._Common;

public class ChatTextColorConverter : BaseValueConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        object selectedColor = new object();

        if (value is bool)
        {
            var isMyMessage = (bool)value;

            var appTheme = Application.Current.RequestedTheme;

            // Own messages in Light theme and others' messages in Dark theme get TextPrimaryDark;
            // every other combination, including an unspecified theme, gets TextPrimaryLight.
            if ((isMyMessage && appTheme == AppTheme.Light) || (!isMyMessage && appTheme == AppTheme.Dark))
                Application.Current.Resources.TryGetValue("TextPrimaryDark", out selectedColor);
            else
                Application.Current.Resources.TryGetValue("TextPrimaryLight", out selectedColor);
        }

        return selectedColor;
    }
}
