/*
 * Picks the chat bubble background resource based on whether the message is the user's own and on
 * the current app theme.
 */
using System.Globalization;

namespace LanvaNix._Common;

public class ChatBubbleColorConverter : BaseValueConverter
{
    public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        // A value that is not a bool returns this placeholder object unchanged.
        object selectedColor = new object();

        if (value is bool)
        {
            var isMyMessage = (bool)value;

            // Any theme other than Light, including an unspecified one, falls through to the dark
            // resource keys.
            var appTheme = Application.Current.RequestedTheme;

            if(isMyMessage)
            {
                if (appTheme == AppTheme.Light)
                    Application.Current.Resources.TryGetValue("MyChatBubbleLight", out selectedColor);
                else
                    Application.Current.Resources.TryGetValue("MyChatBubbleDark", out selectedColor);
            }
            else
            {
                if (appTheme == AppTheme.Light)
                    Application.Current.Resources.TryGetValue("ChatBubbleLight", out selectedColor);
                else
                    Application.Current.Resources.TryGetValue("ChatBubbleDark", out selectedColor);
            }
        }

        return selectedColor;
    }
}
