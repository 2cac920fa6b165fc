/*
 * Code-behind for a chat screen that registers itself as its view model's IChatViewManager, so the
 * view model can scroll the list, open or close bottom sheets and reshape the page grid through
 * it. Scroll events decide whether the scroll indicator shows; near the list start they also clear
 * the unread count and flush pending messages. The message-options sheet and the settings sheet
 * are each kept in a field, and a new one is built only when the previous one is null or Hidden.
 * Every layout or list change is posted to the main thread.
 */
using AsyncAwaitBestPractices;
using CommunityToolkit.Mvvm.Input;
using DevExpress.Maui.Controls;
using LanvaNix._Common;
using LanvaNix._Common.Cells;
using LanvaNix._Common.Components;
using LanvaNix.Features.Chat.Models;
using DevExpress.Maui.CollectionView;
using LanvaNix.Platforms.Helper;
using LanvaNix.Resources.Strings;

namespace LanvaNix.Features.Chat;

public partial class ChatPage : MauiContentPage<ChatPageViewModel>, IChatViewManager
{
    /// <summary>
    /// Set to true by HideSponsorAdSection; protected so subclasses can read it.
    /// </summary>
    protected bool adRemoved = false;
    /// <summary>
    /// Latest message-options sheet; its State gates opening another, and CloseChatEditView closes
    /// this same instance.
    /// </summary>
    private BaseDXBottomSheet? _chatEditBottomSheet;
    private BaseDXBottomSheet? _chatSettingsBottomSheet;

    public ChatPage(ChatPageViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
        // Hands the view model this page's IChatViewManager callbacks.
        ViewModel.ViewManager = this;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Taps no longer dismiss the keyboard automatically; the PageTapped command hides it
        // explicitly instead.
        HideSoftInputOnTapped = false;
    }

    void CollectionViewScrolled(object sender, ZenbeDorScrolledEventArgs e)
    {
        //avoid negative bindings when cell deleted and count it's less then 4 and scroll
        var limit = 2;
        // A null e or handle makes the lifted comparison false, so the else branch runs; e.g.
        // handle 3 shows the indicator, handle 1 hides it and resets unread to 0.
        if (e?.FirstVisibleItemHandle >= limit)
        {
            ViewModel.ShowScrollIndicator = true;
        }
        else
        {
            ViewModel.ShowScrollIndicator = false;
            ViewModel.UnreadCountMessages = 0;

            //This call should always inside an else statement, it should never trigger by an incoming message (because can cause bad behaviors)
            ViewModel.ProcessPendingMessages();
        }
    }

    private Task NavigateToChatEditAsync(MessageViewItem message)
    {
        //avoid presenting the sheet when other sheet is opened or beign dismissing, fix Issue: get consecutive navigations
        if (_chatEditBottomSheet is null or { State: BottomSheetState.Hidden })
        {
            // Set before the sheet opens so its actions know which message they target.
            ViewModel.SelectedMessage = message;
            var chatEditView = new ChatEditView()
            {
                IsAdmin = ViewModel.IsTeamAdmin,
                IsReactionSelected = ViewModel.DidCurrentUserReactTo(message)
            };
            _chatEditBottomSheet = new BaseDXBottomSheet()
            {
                BottomSheetContent = chatEditView,
                HalfExpandedRatio = 0.37,
                IsHeaderSeparatorVisible = false,
            };

            BottomSheetsService.Show(_chatEditBottomSheet);
        }

        return Task.CompletedTask;
    }

    [RelayCommand]
    protected virtual void PageTapped()
    {
        KeyboardHelper.HideKeyboard();
    }

    public virtual void NavigateToSettings(ChannelViewItem? channel)
    {
        if (channel == null)
            return;

        //avoid presenting the sheet when other sheet is opened or beign dismissing, fix Issue: get consecutive navigations
        if (_chatSettingsBottomSheet is null or { State: BottomSheetState.Hidden })
        {
            var chatSettingsView = new ChatSettingsView { Channel = channel };
            // Two-way, so toggling notifications in the sheet writes NotificationsEnabled back
            // through the binding.
            chatSettingsView.SetBinding(ChatSettingsView.NotificationsEnabledProperty, new Binding("NotificationsEnabled", BindingMode.TwoWay));

            _chatSettingsBottomSheet = new BaseDXBottomSheet()
            {
                Title = AppRes.ChatSettings,
                BottomSheetContent = chatSettingsView,
                HalfExpandedRatio = 0.5,
                IsHeaderSeparatorVisible = false
            };
            BottomSheetsService.Show(_chatSettingsBottomSheet);
        }
    }

    public virtual void CloseChatSettingsView()
    {
        BottomSheetsService.Close(_chatSettingsBottomSheet);
    }

    public virtual void ShowMessageOptions(MessageViewItem message)
    {
        // NavigateToChatEditAsync finishes synchronously, so nothing is lost by not awaiting it.
        NavigateToChatEditAsync(message).SafeFireAndForget();
    }

    public virtual void CloseChatEditView()
    {
        BottomSheetsService.Close(_chatEditBottomSheet);
    }

    public virtual void ScrollToBottom()
    {
        // Position 0 is what this page treats as the bottom of the chat.
        ScrollToPosition(0);
    }

    public virtual void ScrollToPosition(int position)
    {
        // Only indices 0 to ChatCount-1 scroll; with ChatCount 10, 0–9 pass, and with ChatCount 0
        // nothing happens.
        if (position >= 0 && position <= ViewModel.ChatCount - 1)
        {
            MainThread.BeginInvokeOnMainThread(() => CollectionView.ScrollTo(position));
        }
    }

    public void HideSponsorAdSection()
    {
        adRemoved = true;
        MainThread.BeginInvokeOnMainThread(() =>
        {
            // Rows are header 45, ad row collapsed to 0, list filling the rest, editor 92 and an
            // auto row.
            RootContainer.RowDefinitions =
            [
                new RowDefinition(45),
                new RowDefinition(0),
                new RowDefinition(GridLength.Star),
                new RowDefinition(92),
                new RowDefinition(GridLength.Auto),
            ];

            AdView.IsVisible = false;
        });
    }

    public void ShouldShowChatEditorGridRow(bool shouldShow = true)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            // Here the ad row is 65 and only the editor row (92 or 0) varies.
            RootContainer.RowDefinitions =
            [
                new RowDefinition(45),
                new RowDefinition(65),
                new RowDefinition(GridLength.Star),//SettingsView
                new RowDefinition(getMessageEditorHeight(shouldShow)),
                new RowDefinition(GridLength.Auto),
            ];

        });

        int getMessageEditorHeight(bool shouldShow)
            => shouldShow ? 92 : 0;

    }

    public void SetLoadMoreEnabled(bool enable)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            // Toggles the list's load-more behaviour on the main thread.
            CollectionView.IsLoadMoreEnabled = enable;
        });

    }

    void OnSettingsButtonClicked(object sender, EventArgs e)
    {
        CloseKeyboardIfNeeded();
    }

    void OnAttachmentsButtonClicked(object sender, TappedEventArgs e)
    {
        CloseKeyboardIfNeeded();
    }

    void CloseKeyboardIfNeeded()
    {
        // The editor is unfocused to close the keyboard only on iOS; other platforms are left as
        // they are.
        if (DeviceInfo.Platform == DevicePlatform.iOS)
            MessageEditor.Unfocus();
    }
}
