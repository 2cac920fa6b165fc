/*
 * Exposes three string bindable properties so a parent can set or bind each image URL of this view
 * separately.
 */
namespace LanvaNix.Features.Chat.Controls;

// Horizontal row of up to 3 images, each bound to its own URL.
public partial class ChatImageRow : ContentView
{
    /// <summary>
    /// Registered with no default value or change callback, so each URL starts as null and this
    /// class runs no code of its own when it changes.
    /// </summary>
    public static readonly BindableProperty ImageUrl1Property =
        BindableProperty.Create(nameof(ImageUrl1), typeof(string), typeof(ChatImageRow));
    public static readonly BindableProperty ImageUrl2Property =
        BindableProperty.Create(nameof(ImageUrl2), typeof(string), typeof(ChatImageRow));
    public static readonly BindableProperty ImageUrl3Property =
        BindableProperty.Create(nameof(ImageUrl3), typeof(string), typeof(ChatImageRow));

    public string ImageUrl1
    {
        // Reads through GetValue rather than a backing field, so a bound or styled value is what
        // the property returns.
        get => (string)GetValue(ImageUrl1Property);
        set => SetValue(ImageUrl1Property, value);
    }

    public string ImageUrl2
    {
        get => (string)GetValue(ImageUrl2Property);
        set => SetValue(ImageUrl2Property, value);
    }

    public string ImageUrl3
    {
        get => (string)GetValue(ImageUrl3Property);
        set => SetValue(ImageUrl3Property, value);
    }

    public ChatImageRow()
    {
        // Builds the child elements declared in the paired markup file.
        InitializeComponent();
    }
}
