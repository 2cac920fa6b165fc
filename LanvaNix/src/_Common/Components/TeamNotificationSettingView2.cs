/*
 * The card is built in code as a vertical stack: a header grid holding the avatar and text, then
 * three switch rows made by Row. Every value comes from a binding on a property name of the
 * BindingContext, such as "TeamName" or "GameEventReminders". The compiler does not check these
 * names, so each must match the item's property exactly.
 */
namespace LanvaNix._Common.Components;

/// <summary>
/// One team's card on the team notifications page, bound to a TeamNotificationSettingItem: avatar, name
/// and description, then a switch each for game and event notifications, reminders and media.
/// </summary>
public class TeamNotificationSettingView2 : ContentView
{
    public TeamNotificationSettingView2()
    {
        var avatar = new AvatarView { Margin = new Thickness(0, 0, 10, 0) };
        avatar.SetBinding(AvatarView.AvatarProperty, "Avatar");
        var name = new Label { FontSize = 17 };
        name.SetBinding(Label.TextProperty, "TeamName");
        var description = new Label { FontSize = 12, MaxLines = 3 };
        description.SetBinding(Label.TextProperty, "TeamDescription");
        // The Auto column takes the avatar's own width, and the Star column gives the text all the
        // space left.
        var team = new Grid
        {
            Margin = new Thickness(16, 12),
            ColumnDefinitions = { new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Star) },
        };
        var text = new VerticalStackLayout { VerticalOptions = LayoutOptions.Center, Children = { name, description } };
        // Only the text needs a column set, because the avatar stays in the default column 0.
        Grid.SetColumn(text, 1);
        team.Children.Add(avatar);
        team.Children.Add(text);

        Content = new VerticalStackLayout
        {
            team,
            Row("Game and Event Notifications", "New and updated games", "GameEventNotifications"),
            Row("Game and Event Reminders", "Sent 48 hours prior to your game or event", "GameEventReminders"),
            Row("Media", "News Articles, Videos, Photos and Posts", "MediaNotifications")
        };
    }

    /// <summary>
    /// Each row puts a fixed title and subtitle in the Star column and the switch in the Auto
    /// column at the right.
    /// </summary>
    private static Grid Row(string title, string subtitle, string togglePath)
    {
        var toggle = new Switch();
        Grid.SetColumn(toggle, 1);
        // This one-way binding lets the item turn the switch on or off for use without the switch
        // writing anything back.
        toggle.SetBinding(IsEnabledProperty, new Binding("IsEnabled", BindingMode.OneWay));
        // This two-way binding writes the user's choice back to the property named by togglePath,
        // for example "MediaNotifications".
        toggle.SetBinding(Switch.IsToggledProperty, new Binding(togglePath, BindingMode.TwoWay));
        return new Grid
        {
            Margin = new Thickness(16, 12),
            ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) },
            Children =
            {
                new VerticalStackLayout { VerticalOptions = LayoutOptions.Center, Children = { new Label { Text = title, FontSize = 17 }, new Label { Text = subtitle, FontSize = 12 } } },
                toggle
            }
        };
    }
}
