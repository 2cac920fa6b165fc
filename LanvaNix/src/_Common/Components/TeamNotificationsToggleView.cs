namespace LanvaNix._Common.Components;

/// <summary>
/// The master switch row of the team notifications page, bound to a TeamNotificationsToggleItem:
/// IsEnabled greys it out, NotificationsEnabled is the switch (two-way).
/// </summary>
public class TeamNotificationsToggleView : ContentView
{
    public TeamNotificationsToggleView()
    {
        var toggle = new Switch();
        Grid.SetColumn(toggle, 1);
        toggle.SetBinding(IsEnabledProperty, new Binding("IsEnabled", BindingMode.OneWay));
        toggle.SetBinding(Switch.IsToggledProperty, new Binding("NotificationsEnabled", BindingMode.TwoWay));

        Content = new Grid
        {
            Margin = new Thickness(16, 12),
            ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) },
            Children = { new Label { Text = "Team Notifications", FontSize = 17, VerticalOptions = LayoutOptions.Center }, toggle }
        };
    }
}
