using LanvaNix.Features.Chat.Models;

namespace LanvaNix.Features.Chat;

/// <summary>What the chat view model asks of its page (ChatPage).</summary>
public interface IChatViewManager
{
    void CloseChatEditView();

    void HideSponsorAdSection();

    void NavigateToSettings(ChannelViewItem? channel);

    void ScrollToBottom();

    void SetLoadMoreEnabled(bool enable);

    void ShouldShowChatEditorGridRow(bool shouldShow = true);

    void ShowMessageOptions(MessageViewItem message);
}
