using System.Windows.Input;

namespace LanvaNix._Common.Cells;

/// <summary>
/// A row with a text beside a switch (the game form's "Opponent TBD"). Flipping the switch runs
/// ToggledChangedCommand, which flips the bound value itself, so the cell leaves IsToggled to the
/// binding.
/// </summary>
public class SwitchCell : ContentView
{
    public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(SwitchCell));
    public static readonly BindableProperty IsToggledProperty = BindableProperty.Create(nameof(IsToggled), typeof(bool), typeof(SwitchCell), false, BindingMode.TwoWay,
        propertyChanged: (cell, _, value) => ((SwitchCell)cell).toggle.IsToggled = (bool)value);
    public static readonly BindableProperty ToggledChangedCommandProperty = BindableProperty.Create(nameof(ToggledChangedCommand), typeof(ICommand), typeof(SwitchCell));

    public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
    public bool IsToggled { get => (bool)GetValue(IsToggledProperty); set => SetValue(IsToggledProperty, value); }
    public ICommand ToggledChangedCommand { get => (ICommand)GetValue(ToggledChangedCommandProperty); set => SetValue(ToggledChangedCommandProperty, value); }

    private readonly Switch toggle = new() { VerticalOptions = LayoutOptions.Center };

    public SwitchCell()
    {
        var text = new Label { VerticalOptions = LayoutOptions.Center, FontSize = 17 };
        text.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
        toggle.Toggled += OnSwitchToggled;
        Grid.SetColumn(toggle, 1);
        Content = new Grid
        {
            Padding = new Thickness(16, 8),
            ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) },
            Children = { text, toggle }
        };
    }

    private void OnSwitchToggled(object sender, ToggledEventArgs e)
    {
        // Echoes of IsToggled itself being set are not user flips.
        if (e.Value == IsToggled)
            return;

        if (ToggledChangedCommand?.CanExecute(null) == true)
            ToggledChangedCommand.Execute(null);
    }
}
