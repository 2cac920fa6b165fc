/*
 * Builds one tappable option row in code: a 24-point icon and a label side by side in a grid, with
 * a separator below. The inner views reach the cell's bindable properties through bindings whose
 * source is the cell itself. The icon tint is the exception: the ImageColor change callback pushes
 * it into the behaviour. The tap recognizer is on the whole cell, so both columns and the padding
 * answer a tap.
 */
using System.Windows.Input;
using CommunityToolkit.Maui.Behaviors;
using LanvaNix._Common.Components;

namespace LanvaNix._Common.Cells;

/// <summary>
/// A row with an icon tinted with ImageColor beside a text, and a separator below it (the chat
/// message options: react, copy, hide, delete). A tap anywhere on the row runs Command.
/// </summary>
public class TextImageCell : ContentView
{
    public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(TextImageCell));
    public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(TextImageCell));
    public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create(nameof(ImageSource), typeof(ImageSource), typeof(TextImageCell));
    /// <summary>
    /// TintColor on the behaviour is not bound, so this callback copies each new colour into it.
    /// Because there is no default, the icon stays untinted until ImageColor is set.
    /// </summary>
    public static readonly BindableProperty ImageColorProperty = BindableProperty.Create(nameof(ImageColor), typeof(Color), typeof(TextImageCell),
        propertyChanged: (cell, _, value) => ((TextImageCell)cell).tint.TintColor = (Color)value);
    public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(TextImageCell));
    /// <summary>
    /// This defaults to true, so a row shows its separator unless a caller sets it to false.
    /// </summary>
    public static readonly BindableProperty IsSeparatorVisibleProperty = BindableProperty.Create(nameof(IsSeparatorVisible), typeof(bool), typeof(TextImageCell), true);

    public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
    public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
    public ImageSource ImageSource { get => (ImageSource)GetValue(ImageSourceProperty); set => SetValue(ImageSourceProperty, value); }
    public Color ImageColor { get => (Color)GetValue(ImageColorProperty); set => SetValue(ImageColorProperty, value); }
    public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
    public bool IsSeparatorVisible { get => (bool)GetValue(IsSeparatorVisibleProperty); set => SetValue(IsSeparatorVisibleProperty, value); }

    /// <summary>
    /// There is one behaviour instance per cell, attached to the icon in the constructor. It is a
    /// field initializer, so it already exists if ImageColor is set during construction.
    /// </summary>
    private readonly IconTintColorBehavior tint = new();

    public TextImageCell()
    {
        var image = new Image { HeightRequest = 24, WidthRequest = 24, VerticalOptions = LayoutOptions.Center };
        image.SetBinding(Image.SourceProperty, new Binding(nameof(ImageSource), source: this));
        image.Behaviors.Add(tint);
        var text = new Label { VerticalOptions = LayoutOptions.Center, FontSize = 17 };
        text.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
        text.SetBinding(Label.TextColorProperty, new Binding(nameof(TextColor), source: this));
        // Column 1 is the Star column, so the label takes the width left after the Auto-sized
        // icon.
        Grid.SetColumn(text, 1);
        var separator = new LineSeparatorComponent();
        separator.SetBinding(IsVisibleProperty, new Binding(nameof(IsSeparatorVisible), source: this));

        var tap = new TapGestureRecognizer();
        // Because the recognizer's Command is bound to the cell's Command, replacing Command later
        // reaches the tap without rewiring.
        tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(Command), source: this));
        GestureRecognizers.Add(tap);
        Content = new VerticalStackLayout
        {
            Children =
            {
                new Grid
                {
                    // The vertical padding sits inside the tappable area, so the gap above and
                    // below the text also triggers the command.
                    Padding = new Thickness(0, 14),
                    ColumnSpacing = 12,
                    ColumnDefinitions = { new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Star) },
                    Children = { image, text }
                },
                separator
            }
        };
    }
}
