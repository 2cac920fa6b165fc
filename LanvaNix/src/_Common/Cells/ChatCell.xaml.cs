using LanvaNix.Features.Chat.Models;

namespace LanvaNix._Common.Cells;

/// <summary>
/// A chat message row: the message view over Item (its text and links, photo, sender, time and
/// reactions). A long press on the bubble offers the message options; a tap on the photo opens it.
/// </summary>
public partial class ChatCell : ContentView
{
    public static readonly BindableProperty ItemProperty =
        BindableProperty.Create(nameof(Item), typeof(MessageViewItem), typeof(ChatCell));

    public MessageViewItem Item
    {
        get => (MessageViewItem)GetValue(ItemProperty);
        set => SetValue(ItemProperty, value);
    }

    public ChatCell()
    {
        InitializeComponent();
    }
}
