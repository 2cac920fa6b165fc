using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Components;

namespace LanvaNix._Common;

/// <summary>
/// One-line text field of a form (event name, team name, e-mail, ...): the single-line form of
/// GenericEntryCell. Its BindingContext is a GenericEntryViewItem: the entry edits Value, the title
/// shows above it once a value is there, and the item's error message shows below.
/// </summary>
public class SingleLineTextEditView : ContentView
{
    public SingleLineTextEditView()
    {
        var title = new Label { FontSize = 12, Margin = new Thickness(0, -8, 0, 0) };
        title.SetBinding(Label.TextProperty, nameof(GenericEntryViewItem.Title), BindingMode.OneTime);
        title.SetBinding(IsVisibleProperty, new Binding(nameof(GenericEntryViewItem.Value), converter: new StringIsNullToIsVisibleConverter()));

        var entry = new Entry
        {
            FontSize = 17,
            IsSpellCheckEnabled = false,
            IsTextPredictionEnabled = false,
            Margin = new Thickness(-5, 0, 0, 8)
        };
        entry.SetBinding(Entry.TextProperty, nameof(GenericEntryViewItem.Value), BindingMode.TwoWay);
        entry.SetBinding(Entry.PlaceholderProperty, nameof(GenericEntryViewItem.Placeholder), BindingMode.OneTime);
        entry.SetBinding(InputView.KeyboardProperty, nameof(GenericEntryViewItem.KeyboardType), BindingMode.OneWay);
        entry.SetBinding(InputView.MaxLengthProperty, nameof(GenericEntryViewItem.MaxLength), BindingMode.OneTime);

        var error = new Label { FontSize = 12, TextColor = Colors.Red };
        error.SetBinding(Label.TextProperty, nameof(GenericEntryViewItem.MessageError), BindingMode.OneWay);
        error.SetBinding(IsVisibleProperty, nameof(GenericEntryViewItem.ShowMessageError), BindingMode.OneWay);

        var separator = new LineSeparatorComponent { Margin = new Thickness(0, 0, -16, 0) };
        separator.SetBinding(IsVisibleProperty, nameof(GenericEntryViewItem.ShowSeparator), BindingMode.OneWay);

        var grid = new Grid
        {
            RowDefinitions = { new RowDefinition(6), new RowDefinition(GridLength.Auto) },
            Padding = new Thickness(16, 16, 16, 0)
        };
        grid.Add(title);
        grid.Add(new VerticalStackLayout { entry, error, separator }, 0, 1);
        Content = grid;
    }
}
