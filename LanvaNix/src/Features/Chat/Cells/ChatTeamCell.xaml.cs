using System.Windows.Input;

namespace LanvaNix.Features.Chat.Cells;

/// <summary>
/// A chat list row: the team channel's avatar, title, description, last message time and unread
/// count. The row's tap runs the item's TapCommand; a long press runs LongPressCommand.
/// </summary>
public partial class ChatTeamCell : ContentView
{
    public static readonly BindableProperty LongPressCommandProperty =
        BindableProperty.Create(nameof(LongPressCommand), typeof(ICommand), typeof(ChatTeamCell));

    public ICommand LongPressCommand
    {
        get => (ICommand)GetValue(LongPressCommandProperty);
        set => SetValue(LongPressCommandProperty, value);
    }

    public ChatTeamCell()
    {
        InitializeComponent();
    }
}
