/*
 * Code-behind for a tag view whose colour and text are bindable properties that the XAML part can
 * bind to.
 */
using Color = Microsoft.Maui.Graphics.Color;

namespace LanvaNix._Common.Components;

/// <summary>
/// Chip is the general view to show a tag.
/// </summary>
public partial class Chip : ContentView
{
    /// <summary>
    /// No default value is given, so BadgeColor reads null until it is set or bound.
    /// </summary>
    public static BindableProperty BadgeColorProperty = BindableProperty.Create(nameof(BadgeColor),
        typeof(Color), typeof(Chip));

    public static BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string),
        typeof(Chip));

    public Chip()
    {
        // Builds the XAML half of this partial class; the bindings there depend on it.
        InitializeComponent();
    }

    public Color BadgeColor
    {
        get => (Color)GetValue(BadgeColorProperty);
        set => SetValue(BadgeColorProperty, value);
    }

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }
}
