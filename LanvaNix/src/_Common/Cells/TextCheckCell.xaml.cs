/*
 * Reusable MAUI cell view that shows bound text and an optional check mark, and turns a tap into a
 * bound command call. Four bindable properties hold its state, each defaulting to one-way binding.
 * When Cell_Tapped runs, it passes the current parameter value to the current command.
 */
using CommunityToolkit.Maui.Behaviors;
using LanvaNix.Services;
using System.Windows.Input;

namespace LanvaNix._Common.Cells;

public partial class TextCheckCell : ContentView
{
    public static BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(TextCheckCell), default(string), BindingMode.OneWay);
    public static BindableProperty IsCheckVisibleProperty = BindableProperty.Create(nameof(IsCheckVisible), typeof(bool), typeof(TextCheckCell), null, BindingMode.OneWay);
    /// <summary>
    /// Consumers bind an ICommand here; if it is left unset, taps are ignored.
    /// </summary>
    public static BindableProperty CellTappedCommandProperty = BindableProperty.Create(nameof(CellTappedCommand), typeof(ICommand), typeof(TextCheckCell), default(ICommand), BindingMode.OneWay);
    public static BindableProperty CellTappedCommandParameterProperty = BindableProperty.Create(nameof(CellTappedCommandParameter), typeof(object), typeof(TextCheckCell), default(object), BindingMode.OneWay);

    public TextCheckCell()
    {
        // Builds the children declared in the paired XAML, including whatever raises Cell_Tapped.
        InitializeComponent();
    }

    //Text
    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    //IsCheckVisible
    public bool IsCheckVisible
    {
        get => (bool)GetValue(IsCheckVisibleProperty);
        set => SetValue(IsCheckVisibleProperty, value);
    }

    //CellTappedCommand
    public ICommand CellTappedCommand
    {
        get => (ICommand)GetValue(CellTappedCommandProperty);
        set => SetValue(CellTappedCommandProperty, value);
    }

    //CellTappedCommandParameter
    public object CellTappedCommandParameter
    {
        get => GetValue(CellTappedCommandParameterProperty);
        set => SetValue(CellTappedCommandParameterProperty, value);
    }

    private void Cell_Tapped(object sender, TappedEventArgs e)
    {
        // Reads both properties at tap time, so rebinding either one takes effect on the next tap.
        // CanExecute is not checked before Execute.
        CellTappedCommand?.Execute(CellTappedCommandParameter);
    }
}
