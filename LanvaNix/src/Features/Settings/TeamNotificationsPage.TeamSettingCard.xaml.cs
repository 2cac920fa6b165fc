/*
 * Builds, in code, the element tree for one team's notification card. The header shows an avatar,
 * team name and description, and below it come three separator-divided rows, each pairing fixed
 * text with a switch. The header binds to Avatar, TeamName and TeamDescription on the card's
 * binding context. Each switch binds two-way to its own path and takes its enabled state from
 * IsEnabled. Colors are application resources looked up by key, with light and dark variants
 * chosen through SetAppTheme.
 */
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Platform;

using LanvaNix._Common;
using LanvaNix._Common.Components;
using LanvaNix.Resources.Localizations;

namespace LanvaNix.Features.Settings;

public partial class TeamNotificationsPage : MauiContentPage<TeamNotificationsViewModel>
{
    /// <summary>
    /// Each call creates a new set of controls, and all bindings resolve against whatever binding
    /// context the card inherits.
    /// </summary>
    private static object LoadTeamSettingTemplate()
    {
        var card = new CardViewComponent();
        // Only the top gets extra space (32), so stacked cards are spaced apart while the bottom
        // stays flush.
        card.SetValue(Microsoft.Maui.Controls.Compatibility.Layout.PaddingProperty, new Thickness(16, 32, 16, 0));
        card.SetAppTheme(CardViewComponent.CardBackgroundColorProperty, FindResource("White"), FindResource("Gray900"));

        var teamGrid = new Grid
        {
            Margin = new Thickness(16, 12),
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Star),
            },
        };

        var avatar = new Avatar { Margin = new Thickness(0, 0, 10, 0) };
        // The avatar's own bindings then resolve against the Avatar sub-object rather than the
        // team item itself.
        avatar.SetBinding(BindableObject.BindingContextProperty, "Avatar");
        teamGrid.Children.Add(avatar);

        var teamText = new StackLayout { VerticalOptions = LayoutOptions.Center };
        // Column 1 is the Star column, so the text fills whatever width the Auto avatar column
        // leaves.
        Grid.SetColumn(teamText, 1);

        var teamName = new Label { FontSize = 17 };
        teamName.SetBinding(Label.TextProperty, "TeamName");
        teamName.SetAppTheme(Label.TextColorProperty, FindResource("TextPrimaryLight"), FindResource("TextPrimaryDark"));
        teamText.Children.Add(teamName);

        var teamDescription = new Label { MaxLines = 3, FontSize = 12 };
        teamDescription.SetBinding(Label.TextProperty, "TeamDescription");
        teamDescription.SetAppTheme(Label.TextColorProperty, FindResource("TextSecondaryLight"), FindResource("TextSecondaryDark"));
        teamText.Children.Add(teamDescription);

        teamGrid.Children.Add(teamText);
        card.CardContent.Add(teamGrid);

        // A separator goes before each row, so the three rows get three separators and none
        // follows the last row.
        card.CardContent.Add(CreateSeparator());
        card.CardContent.Add(CreateSettingRow("Game and Event Notifications", "New and updated games", "GameEventNotifications"));
        card.CardContent.Add(CreateSeparator());
        card.CardContent.Add(CreateSettingRow("Game and Event Reminders", "Sent 48 hours prior to your game or event", "GameEventReminders"));
        card.CardContent.Add(CreateSeparator());
        card.CardContent.Add(CreateSettingRow("Media", "News Articles, Videos, Photos and Posts", "MediaNotifications"));

        return card;
    }

    private static LineSeparatorComponent CreateSeparator() =>
        new LineSeparatorComponent { Margin = new Thickness(16, 0, 0, 0) };

    /// <summary>
    /// Title and subtitle are fixed text; only togglePath is bound, naming the boolean on the
    /// binding context.
    /// </summary>
    private static Grid CreateSettingRow(string title, string subtitle, string togglePath)
    {
        var row = new Grid
        {
            Margin = new Thickness(16, 12),
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto),
            },
        };

        var text = new StackLayout { VerticalOptions = LayoutOptions.Center };
        Grid.SetColumn(text, 0);

        var titleLabel = new Label { Text = title, FontSize = 17 };
        titleLabel.SetAppTheme(Label.TextColorProperty, FindResource("TextPrimaryLight"), FindResource("TextPrimaryDark"));
        text.Children.Add(titleLabel);

        var subtitleLabel = new Label { Text = subtitle, FontSize = 12 };
        subtitleLabel.SetAppTheme(Label.TextColorProperty, FindResource("TextSecondaryLight"), FindResource("TextSecondaryDark"));
        text.Children.Add(subtitleLabel);

        row.Children.Add(text);

        var toggle = new Switch();
        Grid.SetColumn(toggle, 1);
        // One-way, so a single IsEnabled value on the context can disable all three switches and
        // the switch never writes it back.
        toggle.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsEnabled", BindingMode.OneWay));
        toggle.SetBinding(Switch.IsToggledProperty, new Binding(togglePath, BindingMode.TwoWay));
        row.Children.Add(toggle);

        return row;
    }

    /// <summary>
    /// Yields null when there is no current application or the key is missing, so that theme
    /// variant simply gets null.
    /// </summary>
    private static object FindResource(string key) =>
        Application.Current?.Resources.TryGetValue(key, out var value) == true ? value : null;
}
