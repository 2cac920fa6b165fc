using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanvaNix.ExtensionMethods;
using LanvaNix.Features.MyTeams.Navigation;
using LanvaNix.Features.MyTeams.ViewModels;
using LanvaNix.Services;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Model;
using LanvaNix.Services.Notifications;
using LanvaNix.Services.Settings;
using LanvaNix._Common;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Components;
using LanvaNix._Common.ViewModels;

namespace LanvaNix.Features.Settings
{
	public partial class TeamNotificationsPage : MauiContentPage<TeamNotificationsViewModel>
	{
#if false // repeat of the constructor in TeamNotificationsPage.xaml.cs (the one the container calls)
		public TeamNotificationsPage()
		{
		}
#endif

		protected static DataTemplate CreateTeamNotificationSettingTemplate()
		{
			return new DataTemplate(() =>
			{
				var avatarView = new AvatarView();
				avatarView.SetBinding(AvatarView.AvatarProperty, nameof(TeamNotificationSettingItem.Avatar), BindingMode.TwoWay);

				var teamNameLabel = new Label();
				teamNameLabel.SetBinding(Label.TextProperty, nameof(TeamNotificationSettingItem.TeamName));

				var teamDescriptionLabel = new Label();
				teamDescriptionLabel.SetBinding(Label.TextProperty, nameof(TeamNotificationSettingItem.TeamDescription));

				var gameEventNotificationsSwitch = CreateSettingSwitch(nameof(TeamNotificationSettingItem.GameEventNotifications));
				var gameEventRemindersSwitch = CreateSettingSwitch(nameof(TeamNotificationSettingItem.GameEventReminders));
				var mediaNotificationsSwitch = CreateSettingSwitch(nameof(TeamNotificationSettingItem.MediaNotifications));

				return new VerticalStackLayout
				{
					new HorizontalStackLayout
					{
						avatarView,
						new VerticalStackLayout
						{
							teamNameLabel,
							teamDescriptionLabel
						}
					},
					gameEventNotificationsSwitch,
					gameEventRemindersSwitch,
					mediaNotificationsSwitch
				};
			});
		}

		private static Switch CreateSettingSwitch(string settingPath)
		{
			var settingSwitch = new Switch();
			// Each switch follows the row's IsEnabled, which tracks the device-level notification
			// permission.
			settingSwitch.SetBinding(VisualElement.IsEnabledProperty, nameof(TeamNotificationSettingItem.IsEnabled));
			settingSwitch.SetBinding(Switch.IsToggledProperty, settingPath, BindingMode.TwoWay);
			return settingSwitch;
		}
	}

	public partial class TeamNotificationsViewModel : BaseViewModel
	{
		[ObservableProperty]
		private ObservableCollection<ViewItem> items;

		protected readonly AuthenticationService authService;
		protected readonly IPushTokenService pushTokenService;
		protected readonly TeamSettingsService settingsService;
		protected readonly TeamService teamService;
		
		protected readonly IDictionary<string, TeamNotificationSettings> settingsCache;

		/// <summary>
		/// Only the first page is requested, so teams beyond pageSize are not listed.
		/// </summary>
		protected int pageNumber = 1;
		protected int pageSize = 200;

		public TeamNotificationsViewModel(AuthenticationService authService, IPushTokenService pushTokenService
			, TeamSettingsService settingsService, TeamService teamService)
		{
			this.authService = authService ?? throw new ArgumentNullException(nameof(authService));
			this.pushTokenService = pushTokenService ?? throw new ArgumentNullException(nameof(pushTokenService));
			this.settingsService = settingsService ?? throw new ArgumentNullException(nameof(settingsService));
			this.teamService = teamService ?? throw new ArgumentNullException(nameof(teamService));

			// Removing before adding keeps a single subscription on the auth service if this
			// handler is ever attached again.
			this.authService.LogOutSuccess -= OnLogOutSuccess;
			this.authService.LogOutSuccess += OnLogOutSuccess;

			this.settingsCache = new ConcurrentDictionary<string, TeamNotificationSettings>();
		}

		public override void OnPageDisappearing()
		{
			base.OnPageDisappearing();

			this.settingsService.CommitNotificationSettingUpdates();
		}

		protected override async Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
		{
			bool notificationsEnabled = await this.pushTokenService.GetNotificationsEnabledAsync();

			var teams = await this.GetTeamsAsync(this.pageNumber, this.pageSize);
			List<TeamNotificationSettingItem> teamItems = teams?.Select(this.CreateTeamNotificationSettingItem).ToList()
				?? new List<TeamNotificationSettingItem>();

			// Every team's settings are fetched in parallel and merged into its row before the
			// list is shown; the cache is concurrent because these tasks add to it at the same
			// time.
			await Task.WhenAll(teamItems.Select(this.GetNotificationSettingsAsync));

			var viewItems = new List<ViewItem>();

			if (!notificationsEnabled)
			{
				var notificationsDisabledItem = this.CreateNotificationsDisabledItem();
				viewItems.Add(notificationsDisabledItem);
			}

			var teamNotificationsItem = this.CreateTeamNotificationsToggleItem();
			teamNotificationsItem.IsEnabled = notificationsEnabled;
			viewItems.Add(teamNotificationsItem);

			// Team rows are only listed while the master switch is on, so turning it off removes
			// per-team controls rather than greying them out.
			if (teamNotificationsItem.NotificationsEnabled)
			{
				// Rows follow the device permission, so when the system blocks notifications the
				// switches stay visible but cannot be changed.
				teamItems.ForEach(x => x.IsEnabled = notificationsEnabled);
				viewItems.AddRange(teamItems);
			}

			// The collection is replaced on the main thread because it is bound to the UI;
			// handlers are attached only afterwards so the values merged during load do not queue
			// updates.
			MainThread.BeginInvokeOnMainThread(() =>
			{
				this.Items?.Clear();
				this.Items = new ObservableCollection<ViewItem>(viewItems);

				this.SetSettingItemValueChangedHandlers();
			});
		}

		private NotificationsDisabledItem CreateNotificationsDisabledItem()
		{
			var viewItem = new NotificationsDisabledItem
			{
				TapCommand = new RelayCommand(() => AppInfo.Current.ShowSettingsUI())
			};
			return viewItem;
		}

		protected TeamNotificationsToggleItem CreateTeamNotificationsToggleItem()
		{
			// The master switch reads as on while at least one cached team has notifications not
			// disabled; with an empty cache it reads as off, which also hides every team row
			// below.
			var notificationsEnabled = this.settingsCache.Values.Any(x => !x.GetNotificationsDisabled());
			var viewItem = new TeamNotificationsToggleItem
			{
				NotificationsEnabled = notificationsEnabled
			};
			viewItem.ValueChanged = (value) => this.OnTeamNotificationsToggleChanged(viewItem);
			return viewItem;
		}

		protected TeamNotificationSettingItem CreateTeamNotificationSettingItem(TSTeam team)
		{
			var viewItem = new TeamNotificationSettingItem
			{
				Team = team,
				Avatar = new Avatar
				{
					Size = 48,
					ImageUrl = team?.GetTeamImage(),
					AvatarColor = team?.GetAvatarColor(),
					Sport = team?.TeamSportImage()
				}
			};
			return viewItem;
		}

		protected void SetSettingItemValueChangedHandlers()
		{
			if (this.Items == null)
			{
				return;
			}
			foreach (var viewItem in this.Items)
			{
				if (viewItem is TeamNotificationSettingItem settingItem)
				{
					settingItem.SettingsValueChanged = () => this.OnTeamNotificationSettingChanged(settingItem);
				}
			}
		}

		protected virtual async Task<IList<TSTeam>> GetTeamsAsync(int pageNumber, int pageSize)
		{
			var teamsList = await this.teamService.GetMyTeamsAsync(pageNumber, pageSize);
			return teamsList?.Result?.ToList() ?? new List<TSTeam>();
		}

		protected virtual async Task<TeamNotificationSettings> GetNotificationSettingsAsync(TeamNotificationSettingItem teamItem)
		{
			var teamId = teamItem?.TeamId;
			if (teamId == null)
			{
				return null;
			}
			
			if (!this.settingsCache.TryGetValue(teamId, out TeamNotificationSettings teamNotificationSettings))
			{
				teamNotificationSettings = await this.settingsService.GetNotificationSettingsAsync(teamId);
				// TryAdd keeps the first entry if two loads for the same team race, and a null
				// result is stored too, so that team is not fetched again until the cache is
				// cleared.
				this.settingsCache.TryAdd(teamId, teamNotificationSettings);
			}

			this.MergeNotificationSettings(teamItem, teamNotificationSettings);

			return teamNotificationSettings;
		}

		protected virtual void MergeNotificationSettings(TeamNotificationSettingItem teamItem
			, TeamNotificationSettings notificationSettings)
		{
			if (teamItem != null && notificationSettings != null)
			{
				teamItem.GameEventNotifications = notificationSettings.Notifications;
				teamItem.GameEventReminders = notificationSettings.Reminders;
				teamItem.MediaNotifications = notificationSettings.Media;
			}
		}

		private void OnTeamNotificationsToggleChanged(TeamNotificationsToggleItem item)
		{
			// The cache values are copied to a list before the async work starts, so the save uses
			// the settings as they were when the switch was flipped even if a reload or logout
			// changes the cache meanwhile.
			var allNotificationSettings = this.settingsCache.Values?.ToList();
			var saved = false;
			this.ExecuteTaskWithLoading(async () =>
			{
				await this.settingsService.SetTeamNotificationsEnabledAsync(allNotificationSettings, item.NotificationsEnabled);
				saved = true;
			}, onCompleted: () =>
			{
				// The page reloads so that the master switch and team rows are rebuilt from the
				// updated cache instead of being patched in place. (Once the save's busy state has
				// ended: a page load does not start while the view model is busy.)
				if (saved) this.ReloadPage(forceDataReload: false);
			}, onError: (ex) =>
			{
				// The handler is detached before reverting the switch; otherwise flipping
				// NotificationsEnabled back would fire OnNotificationsEnabledChanged and start
				// another save with the reverted value.
				var oldValueChanged = item.ValueChanged;
				item.ValueChanged = null;
				item.NotificationsEnabled = !item.NotificationsEnabled;
				item.ValueChanged = oldValueChanged;
			});
		}

		private void OnTeamNotificationSettingChanged(TeamNotificationSettingItem item)
		{
			var teamId = item.TeamId;
			// Changes are only queued for teams already in the cache; a row whose settings never
			// loaded is ignored.
			if (this.settingsCache.TryGetValue(teamId, out TeamNotificationSettings teamNotificationSettings))
			{
				teamNotificationSettings.Notifications = item.GameEventNotifications;
				teamNotificationSettings.Reminders = item.GameEventReminders;
				teamNotificationSettings.Media = item.MediaNotifications;

				// Updates are only queued here; nothing is sent until the page disappears and
				// CommitNotificationSettingUpdates runs.
				this.settingsService.QueueNotificationSettingUpdate(teamId, teamNotificationSettings);
			}
		}

		private void OnLogOutSuccess(object sender, LogOutSuccessEventArgs e)
		{
			this.Items?.Clear();
			// The cache is cleared on logout so the next user's page does not show or save the
			// previous user's team settings.
			this.settingsCache.Clear();

			this.SetNeedsPageLoad();
		}
	}

	public partial class TeamNotificationsToggleItem : ViewItem
	{
		[ObservableProperty]
		public bool isEnabled;

		public Action<bool> ValueChanged { get; set; }

		[ObservableProperty]
		public bool notificationsEnabled;

		partial void OnNotificationsEnabledChanged(bool value)
		{
			this.ValueChanged?.Invoke(value);
		}
	}
}
