/*
 * Chat list page that joins its view model to the UI. It registers itself as the view manager so
 * the view model can call back into it. When a channel's settings are requested, it opens a
 * half-expanded bottom sheet whose Notifications switch mutes or unmutes that channel.
 */
using LanvaNix._Common;
using LanvaNix._Common.Components;
using LanvaNix.ExtensionMethods;
using LanvaNix.Resources.Strings;

namespace LanvaNix.Features.Chat;

public partial class ChatListPage : MauiContentPage<ChatListViewModel>, IChatListViewManager {
    BaseDXBottomSheet _chatSettingsBottomSheet;

    public ChatListPage(ChatListViewModel viewModel) : base(viewModel) {
        InitializeComponent();

        // Set after InitializeComponent so the view model can call NavigateToSettings on this
        // page.
        ViewModel.ViewManager = this;
    }

    protected override void OnPageLoaded() {
        base.OnPageLoaded();
        gridView.CorrectFullScreenHeightiOSHack(44, 0);
    }

    public virtual void NavigateToSettings(ChannelViewItem channel) {
        var channelSettings = new ChatSettingsView {
            Channel = channel,
            NotificationsEnabled = !channel.IsMuted,
        };
        // The Notifications switch mutes or unmutes the channel, as the long press's Mute does.
        channelSettings.PropertyChanged += (_, e) => {
            if (e.PropertyName == nameof(ChatSettingsView.NotificationsEnabled))
                _ = ViewModel.SetChannelMutedAsync(channel, !channelSettings.NotificationsEnabled);
        };

        // Each call builds a new sheet and replaces the previous one in the field.
        _chatSettingsBottomSheet = new BaseDXBottomSheet {
            Title = AppRes.ChatSettings,
            BottomSheetContent = channelSettings,
            HalfExpandedRatio = 0.5,
            BindingContext = ViewModel,
        };
        _chatSettingsBottomSheet.Show(DevExpress.Maui.Controls.BottomSheetState.HalfExpanded, this);
    }
}
