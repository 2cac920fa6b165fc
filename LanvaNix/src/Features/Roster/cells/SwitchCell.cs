/*
 * Shows a permission row, a title and subtitle beside a switch, and settles what the switch shows
 * after the user flips it. IsToggled is mirrored into the inner Switch by its property callback,
 * and user flips come back through OnSwitchToggled. That handler updates IsToggled only when
 * CanToggle is true, runs ToggleCommand, and when CanToggle is false sets the switch back to
 * IsToggled. The Toggled events that the mirroring itself raises are recognised and ignored.
 */
using System.Windows.Input;

namespace LanvaNix.Features.Roster.cells;

/// <summary>
/// A permission row of RosterPermissionSelectionPage: title and subtitle beside a switch. Flipping the
/// switch runs ToggleCommand with ToggleCommandParameter; with CanToggle false the switch then keeps
/// showing IsToggled (bound one way from the view model), so only the command changes the state.
/// </summary>
public class SwitchCell : ContentView
{
    public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(SwitchCell));
    public static readonly BindableProperty SubtitleProperty = BindableProperty.Create(nameof(Subtitle), typeof(string), typeof(SwitchCell));
    /// <summary>
    /// Every change of IsToggled is copied into the Switch. The callback runs only when the value
    /// actually changes, and the default of false matches a new Switch.
    /// </summary>
    public static readonly BindableProperty IsToggledProperty = BindableProperty.Create(nameof(IsToggled), typeof(bool), typeof(SwitchCell), false, BindingMode.TwoWay,
        propertyChanged: (cell, _, value) => ((SwitchCell)cell).toggle.IsToggled = (bool)value);
    public static readonly BindableProperty CanToggleProperty = BindableProperty.Create(nameof(CanToggle), typeof(bool), typeof(SwitchCell), true);
    public static readonly BindableProperty IsSwitchEnabledProperty = BindableProperty.Create(nameof(IsSwitchEnabled), typeof(bool), typeof(SwitchCell), true);
    public static readonly BindableProperty ToggleCommandProperty = BindableProperty.Create(nameof(ToggleCommand), typeof(ICommand), typeof(SwitchCell));
    public static readonly BindableProperty ToggleCommandParameterProperty = BindableProperty.Create(nameof(ToggleCommandParameter), typeof(object), typeof(SwitchCell));

    public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
    public string Subtitle { get => (string)GetValue(SubtitleProperty); set => SetValue(SubtitleProperty, value); }
    public bool IsToggled { get => (bool)GetValue(IsToggledProperty); set => SetValue(IsToggledProperty, value); }
    public bool CanToggle { get => (bool)GetValue(CanToggleProperty); set => SetValue(CanToggleProperty, value); }
    public bool IsSwitchEnabled { get => (bool)GetValue(IsSwitchEnabledProperty); set => SetValue(IsSwitchEnabledProperty, value); }
    public ICommand ToggleCommand { get => (ICommand)GetValue(ToggleCommandProperty); set => SetValue(ToggleCommandProperty, value); }
    public object ToggleCommandParameter { get => GetValue(ToggleCommandParameterProperty); set => SetValue(ToggleCommandParameterProperty, value); }

    /// <summary>
    /// Field initializers run before the constructor, so the Switch already exists whenever the
    /// IsToggled callback fires.
    /// </summary>
    private readonly Switch toggle = new() { VerticalOptions = LayoutOptions.Center };

    public SwitchCell()
    {
        var title = new Label();
        title.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: this));
        var subtitle = new Label { FontSize = 12 };
        subtitle.SetBinding(Label.TextProperty, new Binding(nameof(Subtitle), source: this));
        // IsSwitchEnabled stops the user from flipping the switch at all. CanToggle still lets a
        // flip through, to run the command, but then sets the switch back.
        toggle.SetBinding(IsEnabledProperty, new Binding(nameof(IsSwitchEnabled), source: this));
        toggle.Toggled += OnSwitchToggled;
        Grid.SetColumn(toggle, 1);
        Content = new Grid
        {
            Padding = new Thickness(16, 8),
            ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) },
            Children = { new VerticalStackLayout { Children = { title, subtitle } }, toggle }
        };
    }

    /// <summary>
    /// Worked example: IsToggled is false and the user flips the switch on, so e.Value is true.
    /// With CanToggle true, IsToggled becomes true before the command runs. With CanToggle false,
    /// IsToggled stays false, the command runs, and the switch is set back off unless the command
    /// itself set IsToggled to true.
    /// </summary>
    private void OnSwitchToggled(object sender, ToggledEventArgs e)
    {
        // Echoes of IsToggled itself being set are not user flips.
        if (e.Value == IsToggled)
            return;

        if (CanToggle)
            IsToggled = e.Value;

        // The command runs after IsToggled is updated, so a two-way bound view model already holds
        // the new state when the command executes.
        if (ToggleCommand?.CanExecute(ToggleCommandParameter) == true)
            ToggleCommand.Execute(ToggleCommandParameter);

        // Setting the switch back after the command lets a synchronous change of IsToggled decide
        // the final state. The Toggled event this raises carries the value of IsToggled, so the
        // early return ignores it.
        if (!CanToggle)
            toggle.IsToggled = IsToggled;
    }
}
