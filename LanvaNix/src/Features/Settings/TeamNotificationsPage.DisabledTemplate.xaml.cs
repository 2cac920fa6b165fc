/*
 * Builds, entirely in code, a card that tells the user notifications are off and offers a button
 * to open settings. The static method creates the icon, title, message and button, gives each
 * light and dark theme colors from the application resources, stacks them vertically inside the
 * card and returns it.
 */
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using LanvaNix._Common;
using LanvaNix._Common.Components;

namespace LanvaNix.Features.Settings;

public partial class TeamNotificationsPage : MauiContentPage<TeamNotificationsViewModel>
{
    /// <summary>
    /// Being static, it reads no page state, and each call builds a new set of controls.
    /// </summary>
    private static object LoadNotificationsDisabledTemplate()
    {
        // Thickness(16, 32, 16, 0) means left 16, top 32, right 16 and bottom 0, so the card has
        // no bottom padding.
        var card = new CardViewComponent
        {
            Padding = new Thickness(16, 32, 16, 0)
        };
        // The first color applies in the light theme and the second in dark; each resource lookup
        // with its Color cast fails at runtime if the key is missing or holds another type.
        card.SetAppThemeColor(CardViewComponent.CardBackgroundColorProperty,
            (Color)Application.Current.Resources["White"],
            (Color)Application.Current.Resources["Gray900"]);

        var icon = new Image
        {
            Source = ImageSource.FromFile("ic_notification_mute.png"),
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            HeightRequest = 48,
            WidthRequest = 48
        };
        // The tint recolors the PNG's pixels, so one image asset serves both themes.
        var tintBehavior = new IconTintColorBehavior();
        tintBehavior.SetAppThemeColor(IconTintColorBehavior.TintColorProperty,
            (Color)Application.Current.Resources["Gray800"],
            (Color)Application.Current.Resources["Gray250"]);
        icon.Behaviors.Add(tintBehavior);

        var title = new Label
        {
            Text = "Notifications Disabled",
            FontSize = 20,
            FontAttributes = FontAttributes.Bold,
            HorizontalTextAlignment = TextAlignment.Center
        };
        title.SetAppThemeColor(Label.TextColorProperty,
            (Color)Application.Current.Resources["TextPrimaryLight"],
            (Color)Application.Current.Resources["TextPrimaryDark"]);

        var message = new Label
        {
            Text = "LanvaNix notifications are disabled on your device. Enable notifications from settings.",
            FontSize = 17,
            HorizontalTextAlignment = TextAlignment.Center
        };
        message.SetAppThemeColor(Label.TextColorProperty,
            (Color)Application.Current.Resources["TextPrimaryLight"],
            (Color)Application.Current.Resources["TextPrimaryDark"]);

        var settingsButton = new Button
        {
            Text = "Open Settings"
        };
        // nameof only fixes the path string; the binding resolves TapCommand on whatever
        // BindingContext the button inherits, and without that property the button has no command.
        settingsButton.SetBinding(Button.CommandProperty, nameof(NotificationsDisabledItem.TapCommand));

        // Margin (16, 12) gives 16 horizontally and 12 vertically, and the child order sets the
        // top-to-bottom order.
        card.CardContent.Add(new VerticalStackLayout
        {
            Margin = new Thickness(16, 12),
            Padding = 16,
            Spacing = 16,
            Children =
            {
                icon,
                title,
                message,
                settingsButton
            }
        });

        return card;
    }
}
