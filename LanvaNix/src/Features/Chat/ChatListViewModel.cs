/*
 * Backs the chat channel list page, which reloads on each appearance. LoadPageAsync fetches the
 * signed-in user's channels, marks each muted from its team's chat notification setting and
 * stashes them in _loadedChannels. UpdatePageContent, registered with the page executor, turns
 * that stash into rows, may put a sponsor ad first, replaces Items and clears the stash. While the
 * page is visible, channel add and remove events patch Items on the main thread, and unread-count
 * changes trigger a full reload. The class also acts as the ad manager for its sponsor row.
 */
using LanvaNix._Common;
using CommunityToolkit.Mvvm.ComponentModel;
using LanvaNix.Common;
using LanvaNix.Platforms.Views;
using LanvaNix.Services;
using LanvaNix.Services.Ads;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Chat;
using LanvaNix.Services.Settings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.Data.XtraReports.Native;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Graphics;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;
using LanvaNix.ExtensionMethods;
using N = LanvaNix.Resources.Strings.AppRes;
using LanvaNix._Common.Components;

namespace LanvaNix.Features.Chat
{
	public partial class ChatListViewModel : BaseViewModel, IAdManager
	{
		/// <summary>
		/// Holds channel rows plus at most one sponsor ad row. It is replaced wholesale on logout.
		/// </summary>
		[ObservableProperty]
		private ObservableRangeCollection<ViewItem> items;

		[ObservableProperty]
		private bool showEmptyListView;

		/// <summary>
		/// Holds channels from the last load only until UpdatePageContent consumes them and sets
		/// this back to null.
		/// </summary>
		private IList<LanvaNix.Services.Chat.ChatChannel> _loadedChannels;

		/// <summary>
		/// Optional: the Settings option navigates only when this is set. It is cleared in Dispose.
		/// </summary>
		public IChatListViewManager ViewManager { get; set; }
		protected IChatService ChatService { get; }
		protected TeamChannelUnreadService UnreadService { get; }
		protected AuthenticationService AuthService { get; }
		protected RosterService RosterService { get; }
		protected TeamSettingsService SettingsService { get; }

		public ChatListViewModel(
			IChatService chatService,
			TeamChannelUnreadService unreadService,
			AuthenticationService authService,
			RosterService rosterService,
			TeamSettingsService settingsService
		)
		{
			ChatService = chatService ?? throw new ArgumentNullException(nameof(chatService));
			UnreadService = unreadService ?? throw new ArgumentNullException(nameof(unreadService));
			AuthService = authService ?? throw new ArgumentNullException(nameof(authService));
			RosterService = rosterService ?? throw new ArgumentNullException(nameof(rosterService));
			SettingsService = settingsService ?? throw new ArgumentNullException(nameof(settingsService));

			// Kept for the view model's lifetime and removed in Dispose, whereas the chat events
			// follow page visibility.
			AuthService.LogOutSuccess += AuthenticationServiceLogOutSuccess;

			Items = new ObservableRangeCollection<ViewItem>();
		}

		public override void OnPageAppearing()
		{
			base.OnPageAppearing();
			// Chat and unread events are only handled while the page is shown; OnPageDisappearing
			// detaches them.
			RegisterChatEvents();
		}

		public override void OnPageDisappearing()
		{
			base.OnPageDisappearing();
			UnregisterChatEvents();
		}

		public override PageLoadBehavior PageLoadBehavior =>
			PageLoadBehavior.ReloadOnEveryAppearance;

		protected override async Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs, IPageLoadExecutor executor, CancellationToken token)
		{
			// Hands the executor the step that applies _loadedChannels to Items.
			executor.UpdatePageContent(UpdatePageContent);

			// When not signed in nothing is fetched and _loadedChannels stays as UpdatePageContent
			// left it (null), so the list is not changed.
			if (await AuthService.IsAuthenticatedAsync().ConfigureAwait(false))
			{
				var user = await AuthService.GetAuthenticatedUserAsync().ConfigureAwait(false);
				var channels = await ChatService.GetChatChannelsByUserAsync(user.Uuid, token).ConfigureAwait(false);
				// A null result counts as no channels, so the empty view shows. In the mute check,
				// "?.Chat == false" mutes only on an explicit false; missing settings or a null
				// Chat leave the channel unmuted.
				_loadedChannels = channels ?? new List<Services.Chat.ChatChannel>();
				// A channel is muted when its team's chat notifications are off (the chat page's own setting).
				foreach (var channel in _loadedChannels)
					channel.IsMuted = (await SettingsService.GetNotificationSettingsAsync(channel.ChannelId).ConfigureAwait(false))?.Chat == false;
			}
		}

		private void UpdatePageContent()
		{
			// Nothing pending, because the user is signed out or the stash is already applied,
			// leaves Items as it is.
			if (_loadedChannels is null) return;

			var viewItems = _loadedChannels.Select(CreateChannelViewItem).ToList();
			AddSponsorAdIfNeeded(viewItems);

			Items.Clear();
			Items.AddRange(viewItems);

			// The empty view shows exactly when no channels loaded; no ad is added then, because
			// AddSponsorAdIfNeeded needs at least one row.
			ShowEmptyListView = _loadedChannels.Count == 0;
			// Clearing the stash makes a second call a no-op until the next load.
			_loadedChannels = null;
		}

		private ViewItem CreateChannelViewItem(ChatChannel channel)
		{
			// Only users with at least one roster persona id mapped to true become participants,
			// each keeping its map key as Id. A null channel or user map gives an empty list.
			var participants = channel?.Users?
				.Where(user => user.Value?.RosterPersonaIds?.ContainsValue(true) ?? false)
				.Select(user => new ChatParticipantViewItem
				{
					Value = user.Value,
					Id = user.Key,
				})
				.ToList() ?? new List<ChatParticipantViewItem>();

			// A tap navigates to this channel's chat through OnChannelSelected; a long press opens
			// the options sheet through ShowChannelOptions.
			return new ChannelViewItem
			{
				Value = channel,
				Participants = participants,
				Avatar = new Avatar
				{
					ImageUrl = channel?.ImageUrl,
					AvatarColor = channel?.Color ?? Colors.LightGray,
					Sport = channel?.Sport
				},
				TapCommand = new AsyncLockedCommand<ChannelViewItem>(OnChannelSelected),
				ShowOptionsAction = ShowChannelOptions
			};
		}

		protected virtual void AddSponsorAdIfNeeded(List<ViewItem> viewItems)
		{
			// Needs both remote ad flags, at least one row and no ad row already present; the ad
			// then goes on top. For example, three channels with both flags on give four rows,
			// with the ad at index 0.
			if (RemoteConfig.AppAdsEnabled && RemoteConfig.AppSponsorAdsEnabled && viewItems?.Count > 0 && !viewItems.Any(x => x is AdViewItem))
				viewItems.Insert(0, CreateSponsorAdViewItem());
		}

		protected virtual ViewItem CreateSponsorAdViewItem()
		{
			// Uses a fixed 320 by 50 size. IsLoading stays true until this view model, as
			// AdManager, gets DidReceiveAd or DidFailToReceiveAd.
			return new SponsorAdViewItem
			{
				UnitId = RemoteConfig.AppSponsorAdsUnitId,
				Height = 50,
				Width = 320,
				AdManager = this,
				IsLoading = true,
				EventCategory = EventCategory.ChatList
			};
		}

		protected virtual void ShowChannelOptions(ChannelViewItem channel)
		{
			// Runs on a worker thread so the long-press handler returns at once; the task is not
			// awaited, so its exceptions are not seen here.
			_ = Task.Run(() => ShowChannelOptionsAsync(channel));
		}

		protected virtual async Task ShowChannelOptionsAsync(ChannelViewItem channel)
		{
			// The second button shows the opposite of the current state: Mute for an unmuted
			// channel, Unmute for a muted one.
			string[] buttonOptions = [
				N.Settings,
				channel.IsMuted ? N.Unmute : N.Mute
			];

			var action = await Alerts.DisplayActionSheetAsync(
				channel.Title,
				AppResourceManager[N.Cancel],
				null,
				buttonOptions
			);

			// Any result outside the two options, such as the cancel choice, is ignored.
			if (buttonOptions.Contains(action))
			{
				if (action == N.Settings)
				{
					ViewManager?.NavigateToSettings(channel);
				}
				else
				{
					// The only other option is the mute toggle, so the current state is flipped.
					await SetChannelMutedAsync(channel, !channel.IsMuted);
				}
			}
		}

		/// <summary>
		/// Mutes or unmutes the channel by its team's chat notifications, the setting the chat page's
		/// own settings save, and shows the list again with it.
		/// </summary>
		public virtual async Task SetChannelMutedAsync(ChannelViewItem channel, bool muted)
		{
			// Reads, changes and writes back the whole settings object; ReloadPage then refetches
			// channels so IsMuted shows the stored value.
			var settings = await SettingsService.GetNotificationSettingsAsync(channel.Value.ChannelId);
			settings.SetChatNotificationsEnabled(!muted);
			await SettingsService.UpdateNotificationSettingsAsync(channel.Value.ChannelId, settings);
			ReloadPage();
		}

		private async Task OnChannelSelected(ChannelViewItem channelViewItem)
		{
			// Passes the whole row as query data to the chat route.
			await Navigation.NavigateToAsync(Common.Routes.Instance.ChatRoute, ChatQueryProperty.Create(channelViewItem));
		}

		#region Events

		protected virtual void AuthenticationServiceLogOutSuccess(object sender, LogOutSuccessEventArgs e)
		{
			// Assigns a new empty collection rather than clearing the old one, so the Items
			// property itself raises a change.
			Items = new ObservableRangeCollection<ViewItem>();
		}

		protected virtual void RegisterChatEvents()
		{
			ChatService.OnChatChannelAdded += ChatServiceOnChatChannelAdded;
			ChatService.OnChatChannelRemoved += ChatServiceOnChatChannelRemoved;
			UnreadService.UnreadCountChanged += ChannelUnreadCountChanged;
		}

		protected virtual void UnregisterChatEvents()
		{
			ChatService.OnChatChannelAdded -= ChatServiceOnChatChannelAdded;
			ChatService.OnChatChannelRemoved -= ChatServiceOnChatChannelRemoved;
			UnreadService.UnreadCountChanged -= ChannelUnreadCountChanged;
		}

		protected virtual void ChatServiceOnChatChannelRemoved(object sender, ChatChannelEventArgs e)
		{
			if (e.Channel is not null)
			{
				// Matches by channel id, ignoring case. Items is bound to the UI, so the removal
				// is posted to the main thread.
				var channel = Items?.OfType<ChannelViewItem>().FirstOrDefault(x => (x?.Value?.ChannelId).EqualsIgnoreCase(e?.Channel?.ChannelId));
				if (channel is not null)
				{
					MainThread.BeginInvokeOnMainThread(() =>
					{
						Items.Remove(channel);
					});
				}
			}
		}

		protected virtual void ChatServiceOnChatChannelAdded(object sender, ChatChannelEventArgs e)
		{
			if (e.Channel is not null)
			{
				var channel = e.Channel;

				// Skips a channel that is already listed (case-insensitive id), so a repeated add
				// event creates no duplicate. A new row goes last and keeps whatever IsMuted the
				// event's channel carries.
				var channelViewItem = Items.OfType<ChannelViewItem>().Any(x => (x?.Value?.ChannelId).EqualsIgnoreCase(channel?.ChannelId));
				if (channelViewItem == false)
				{
					MainThread.BeginInvokeOnMainThread(() =>
					{
						Items.Add(CreateChannelViewItem(channel));
					});
				}
			}
		}

		protected virtual void ChannelUnreadCountChanged(object sender, EventArgs e)
		{
			// The event names no channel, so the whole list is reloaded.
			ReloadPage();
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			ViewManager = null;
			AuthService.LogOutSuccess -= AuthenticationServiceLogOutSuccess;
			// Also detaches chat events here, in case the page did not disappear before disposal.
			UnregisterChatEvents();

			base.Dispose(disposing);
		}

		#region AdManager

		public void DidFailToReceiveAd(BaseAdViewItem viewItem)
		{
			if (viewItem is not null)
			{
				// Drops the failed ad row so no blank slot stays in the list.
				if (Items?.Count > 0)
				{
					viewItem.IsLoading = false;
					Items.Remove(viewItem);
				}
			}
		}

		public void DidReceiveAd(BaseAdViewItem viewItem)
		{
			if (viewItem is not null)
			{
				// The row stays in the list; only its loading state ends.
				viewItem.IsLoading = false;
			}
		}

		#endregion
	}
}
