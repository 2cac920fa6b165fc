/*
 * Connects the chat message list and the input bar to the page's view model. The constructor sets
 * up the list's item template. It also subscribes to two messenger channels: one passes loaded
 * preview images to the input bar, and the other scrolls down and clears the input after a send.
 * Input-bar image events are forwarded to the view model's preview methods. ScrollToBottomCommand
 * performs the actual list scroll and clears the view model's NeedScrollToBottom flag.
 */
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;
using LanvaNix._Common;
using LanvaNix.Features.Chat.Controls;
using LanvaNix.Features.Chat.Models;

namespace LanvaNix.Features.Chat;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ChatPage: MauiContentPage<ChatPageViewModel>, IChatViewManager
{
	public ChatPage(ChatPageViewModel viewModel)
	: base(viewModel)
	{
		InitializeComponent();
		SetupMessagesList();

		// The token string filters delivery, so only messages sent with this same token reach the
		// handler, and the messenger holds this page weakly.
		WeakReferenceMessenger.Default.Register<ImagesForSendingPreviewLoaded, string>(this, "ImagesForSendingPreviewLoaded", (recipient, message) =>
		{
			this.ChatInputBar.SetLoadedImageAsSended(message);
		});

		WeakReferenceMessenger.Default.Register<MessageSendAfter, string>(this, "MessageSendAfter", (recipient, message) =>
		{
			this.ViewModel.ScrollToBottom();
			ChatInputBar.ClearFormMessage();
		});
	}

	private void SetupMessagesList()
	{
		Messages.ItemTemplate = CreateMessageTemplate();
	}

    private static DataTemplate CreateMessageTemplate()
    {
        return new DataTemplate(() =>
        {
            // The factory runs once for each item view the list creates, so every message view
            // gets its own flip and bindings.
            var contentView = new ChatMessageView();
            contentView.SetValue(VisualElement.ScaleYProperty, -1.0);

            // Binding to "." makes the whole MessageViewItem the view's context, and the three
            // bindings below read its properties.
            contentView.SetBinding(BindableObject.BindingContextProperty, ".");
            contentView.SetBinding(ChatMessageView.IsMyMessageProperty, nameof(MessageViewItem.IsMyMessage));
            contentView.SetBinding(ChatMessageView.TextProperty, nameof(MessageViewItem.Content));
            contentView.SetBinding(ChatMessageView.MessageSpansProperty, nameof(MessageViewItem.Spans));

            return contentView;
        });
    }

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);
        // Khi layout thay đổi, cuộn xuống cuối
        if (ViewModel.Messages.Any())
        {
            ViewModel.ScrollToBottom();
        }
    }

    public void ScrollToBottomCommand()
    {
        // A null view model counts as zero messages, so no scroll is attempted.
        if ((ViewModel?.Messages.Count ?? 0) > 0)
        {
            try
            {
                // The last message item itself is the scroll target. Any failure here is ignored
                // and the flag stays set.
                Messages.ScrollTo(ViewModel.Messages.LastOrDefault(), position: ScrollToPosition.End, animated: false);
                // The flag is cleared only when ScrollTo returns without throwing.
                ViewModel.NeedScrollToBottom = false;
            }
            catch { /* Có thể item chưa render, bỏ qua */ }
        }
    }

    public bool CanScrollToBottom()
    {
		// This is true when the last visible item is the same object as the last message, meaning
		// the end of the list is on screen.
		return Messages.VisibleItems.Last() == ViewModel.Messages.Last();
    }

    private void ChatInputBarOnImageRemoved(object? sender, StringEventArgs e)
    {
        if (ViewModel.ChatInputContext.IsShowImagePreview)
        {
            ViewModel.ResetImagePreview();
        }
    }

    private void ChatInputBarOnImagePreviewRequested(object? sender, StringEventArgs e)
    {
        // Payloads that are not strings become null through the as cast, but they keep their
        // position in the list.
        var allImagesPath = ChatInputBar.ImDataView.Select(x => x.PayLoad as string).ToList();

        ViewModel.ShowImagePreview(e.Payload, allImagesPath);
    }

    protected override void OnAppearing()
	{
		base.OnAppearing();
        // This is reassigned each time the page appears, so the input bar picks up whatever action
        // the detail view model holds at that moment.
        this.ChatInputBar.UpdateMessageAction = (ViewModel as ChatPageViewModel).MessageDetailPageViewModel.UpdateMessageAction;
    }

    /// <summary>
    /// Xử lý sự kiện khi scroll trong collection
    /// </summary>
    private void OnCollectionViewScrolled(object sender, ItemsViewScrolledEventArgs e)
    {
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
    }
}
