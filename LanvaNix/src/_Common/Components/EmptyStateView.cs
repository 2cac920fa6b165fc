/*
 * Builds a centred vertical stack of icon, title, description and button in code. Property-changed
 * callbacks write straight into those children instead of using bindings. Each bindable property
 * pushes its new value into the matching child as soon as it changes, so the order in which a page
 * sets them does not matter. The description and button start hidden and appear only when their
 * text has visible content. The title is always present, even when empty.
 */
using CommunityToolkit.Maui.Behaviors;

namespace LanvaNix._Common.Components;

/// <summary>
/// What a list shows when it has nothing (no chats, no access): an image tinted with ImageColor,
/// a title and, when given, a description and a button below it.
/// </summary>
public class EmptyStateView : ContentView
{
    public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create(
        nameof(ImageSource), typeof(ImageSource), typeof(EmptyStateView),
        propertyChanged: (b, _, n) => ((EmptyStateView)b).image.Source = (ImageSource)n);

    /// <summary>
    /// The behaviour's TintColor is not bound, so each new colour is copied in here. Until
    /// ImageColor is set, the image keeps its own colours.
    /// </summary>
    public static readonly BindableProperty ImageColorProperty = BindableProperty.Create(
        nameof(ImageColor), typeof(Color), typeof(EmptyStateView),
        propertyChanged: (b, _, n) => ((EmptyStateView)b).tint.TintColor = (Color)n);

    public static readonly BindableProperty TitleTextProperty = BindableProperty.Create(
        nameof(TitleText), typeof(string), typeof(EmptyStateView),
        propertyChanged: (b, _, n) => ((EmptyStateView)b).title.Text = (string)n);

    public static readonly BindableProperty DescriptionTextProperty = BindableProperty.Create(
        nameof(DescriptionText), typeof(string), typeof(EmptyStateView),
        propertyChanged: (b, _, n) =>
        {
            var view = (EmptyStateView)b;
            view.description.Text = (string)n;
            // Visibility follows the text. Null, empty or whitespace-only text hides the label, so
            // a cleared description leaves no extra 8-point gap in the stack.
            view.description.IsVisible = !string.IsNullOrWhiteSpace((string)n);
        });

    public static readonly BindableProperty ButtonTextProperty = BindableProperty.Create(
        nameof(ButtonText), typeof(string), typeof(EmptyStateView),
        propertyChanged: (b, _, n) =>
        {
            var view = (EmptyStateView)b;
            view.button.Text = (string)n;
            // The button follows the same rule: it shows only with visible text, whatever
            // ButtonCommand holds. A command set without text is never reachable.
            view.button.IsVisible = !string.IsNullOrWhiteSpace((string)n);
        });

    /// <summary>
    /// The command is copied onto the button; setting it does not change whether the button is
    /// visible.
    /// </summary>
    public static readonly BindableProperty ButtonCommandProperty = BindableProperty.Create(
        nameof(ButtonCommand), typeof(System.Windows.Input.ICommand), typeof(EmptyStateView),
        propertyChanged: (b, _, n) => ((EmptyStateView)b).button.Command = (System.Windows.Input.ICommand)n);

    /// <summary>
    /// The children are field initializers, so they exist before the constructor runs and before
    /// any callback above can write to them.
    /// </summary>
    readonly Image image = new() { HeightRequest = 64, WidthRequest = 64, HorizontalOptions = LayoutOptions.Center };
    readonly IconTintColorBehavior tint = new();
    readonly Label title = new() { FontSize = 17, FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = TextAlignment.Center };
    readonly Label description = new() { FontSize = 15, HorizontalTextAlignment = TextAlignment.Center, IsVisible = false };
    readonly Button button = new() { HorizontalOptions = LayoutOptions.Center, IsVisible = false };

    public EmptyStateView()
    {
        // ImageColor only has an effect because this behaviour is attached to the image.
        image.Behaviors.Add(tint);
        Content = new VerticalStackLayout
        {
            Spacing = 8,
            Padding = new Thickness(32, 0),
            VerticalOptions = LayoutOptions.Center,
            Children = { image, title, description, button }
        };
    }

    public ImageSource ImageSource { get => (ImageSource)GetValue(ImageSourceProperty); set => SetValue(ImageSourceProperty, value); }

    public Color ImageColor { get => (Color)GetValue(ImageColorProperty); set => SetValue(ImageColorProperty, value); }

    public string TitleText { get => (string)GetValue(TitleTextProperty); set => SetValue(TitleTextProperty, value); }

    public string DescriptionText { get => (string)GetValue(DescriptionTextProperty); set => SetValue(DescriptionTextProperty, value); }

    public string ButtonText { get => (string)GetValue(ButtonTextProperty); set => SetValue(ButtonTextProperty, value); }

    public System.Windows.Input.ICommand ButtonCommand { get => (System.Windows.Input.ICommand)GetValue(ButtonCommandProperty); set => SetValue(ButtonCommandProperty, value); }
}
