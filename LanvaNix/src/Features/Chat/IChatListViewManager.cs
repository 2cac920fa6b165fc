namespace LanvaNix.Features.Chat;

/// <summary>What the channel list view model asks of its page (ChatListPage).</summary>
public interface IChatListViewManager
{
    void NavigateToSettings(ChannelViewItem channel);
}
