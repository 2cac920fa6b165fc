namespace LanvaNix.Features.Roster.cells;

/// <summary>
/// A choice row of RosterPermissionSelectionPage: its text and, when selected, a check mark at the end.
/// The page's tap gesture does the choosing; the row only shows the state bound to IsSelected.
/// </summary>
public class SelectableCell : ContentView
{
    public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(SelectableCell));
    public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(SelectableCell));

    public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
    public bool IsSelected { get => (bool)GetValue(IsSelectedProperty); set => SetValue(IsSelectedProperty, value); }

    public SelectableCell()
    {
        var text = new Label { VerticalOptions = LayoutOptions.Center };
        text.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
        var check = new Label { Text = "\u2713", VerticalOptions = LayoutOptions.Center };
        check.SetBinding(IsVisibleProperty, new Binding(nameof(IsSelected), source: this));
        Grid.SetColumn(check, 1);
        Content = new Grid
        {
            Padding = new Thickness(16, 12),
            ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) },
            Children = { text, check }
        };
    }
}
