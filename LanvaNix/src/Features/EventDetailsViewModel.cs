/*
 * Drives an event or game details page: it loads the event and its team, builds row lists for up
 * to five tabs (summary, details, stats, plays and RSVPs), and keeps the RSVP lists in step when a
 * response or note changes. LoadPageAsync resolves the event and team, then builds the details and
 * RSVP rows concurrently with the bottom action bar and, for games, the score header, stats,
 * summary and plays rows; SetTabs then turns those lists into tab items. RSVP rows live in three
 * lists (all attendees, players, staff) that share the same attendee item instances, and
 * ChangeAttendeeResponse with UpdateRsvpsListAsync moves an item between response sections in each
 * list. Event changes arrive through the weak reference messenger, registered in the constructor
 * and unregistered in Dispose.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using LanvaNix._Common;
using LanvaNix._Common.Cells;
using LanvaNix._Common.Components;
using LanvaNix._Common.Components.Rsvp;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.QueryProperty;
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;
using LanvaNix.Common;
using LanvaNix.ExtensionMethods;
using LanvaNix.Extensions;
using LanvaNix.Features.Schedules;
using LanvaNix.Features.Schedules.EventAndGameDetails;
using LanvaNix.Platforms.Views;
using LanvaNix.Resources.Strings;
using LanvaNix.Recources.Images;
using LanvaNix.Services;
using LanvaNix.Services.Ads;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using Event = LanvaNix.Services.Models.Event;
using Microsoft.Maui.Controls.Shapes;

namespace LanvaNix.Features;

[QueryProperty("_team", "TSTeam")]
[QueryProperty("Event", "Event")]
[QueryProperty(nameof(IsFromSchedule), "IsFromSchedule")]
public partial class EventDetailsViewModel : BaseViewModel, IAdManager, IRecipient<EventChangedMessage>, IRecipient<EventRsvpChangedMessage>
{
	[ObservableProperty]
	public string teamName;
	[ObservableProperty]
	public string subtitle;
	/// <summary>
	/// Tab items bound to the tab view; SetTabs replaces the whole list, while SetSelectedTab,
	/// LoadRsvpsItems, UpdateAttendeeNote and the ad callbacks read or change the items inside it.
	/// </summary>
	[ObservableProperty]
	private List<EventDetailsTabViewItem> _tabItems;
	[ObservableProperty]
	public bool showSummary;
	[ObservableProperty]
	public bool showPlays;
	[ObservableProperty]
	public bool showStats;
	[ObservableProperty]
	public bool showRSVP;
	[ObservableProperty]
	private TabBarActionModel tabBarItems;
	[ObservableProperty]
	private bool _isTabsRefreshing;

	/// <summary>
	/// Rows of the Details tab; AddAttendeeItems appends the signed-in user's own attendee rows to
	/// it after the RSVP rows are built.
	/// </summary>
	private List<ViewItem> _detailsItems;
	private List<ViewItem> _statsItems;
	/// <summary>
	/// All attendees: a summary at index 0, then a header followed by its attendees for each
	/// response. The player and staff lists below have the same layout and hold the same attendee
	/// item instances.
	/// </summary>
	private List<ViewItem> _rsvpsItems;
	private List<ViewItem> _rsvpsPlayerItems;
	private List<ViewItem> _rsvpsStaffItems;
	private List<ViewItem> _summaryItems;
	private List<ViewItem> _playsItems;
	/// <summary>
	/// Type of the tab chosen through SelectedTabIndex; ChangeAttendeeResponse uses it to decide
	/// which lists to rearrange.
	/// </summary>
	private EventDetailTabType _selectedTab;
	/// <summary>
	/// Formatted start time cached by BuildDetailsItemsAsync and read by ShareEventGame and
	/// BuildEventRsvpSummary.
	/// </summary>
	private string _eventTime;
	/// <summary>
	/// Role filter currently shown in the RSVP tab, set by LoadRsvpsItems; null means all
	/// attendees.
	/// </summary>
	private RosterRole? _selectedRosterRole;
	/// <summary>
	/// Set once per load from the team; gates the send reminder link on the player and staff
	/// summaries.
	/// </summary>
	private bool _canCreateAndEditEventAndGame;

	/// <summary>
	/// Attendee whose note is being edited; set by ShowAttendeeMoreOptions and read by UpdateNote
	/// and UpdateAttendeeNote.
	/// </summary>
	public EventAttendeeItem SelectedAttendee;

	public IEventDetailsViewManager ViewManager { get; set; }

	protected ISECalendarRefitService CalendarRefitService { get; }
	protected ISETeamsRefitService TeamsRefitService { get; }
	protected CalendarService CalendarService { get; }
	protected RosterService RosterService { get; }
	protected TeamService TeamService { get; }
	protected SEPlayService SEPlayService { get; }
	protected AuthenticationService _authenticationService { get; }

	public Event Event { get; set; }
	public bool IsFromSchedule { get; set; }
	public TSTeam _team { get; set; }

	protected Event FullEvent { get; set; }

	public int SelectedTabIndex
	{
		get => _selectedTabIndex;
		set
		{
			// Index changes from the view before the first load finishes are dropped, so the index
			// stays at its initial -1 until SetTabs sets it.
			if (!PageWasLoaded)
			{
				return;
			}
			// SetProperty returns false when the value is unchanged, so assigning the current
			// index does not run SetSelectedTab again.
			if (SetProperty(ref _selectedTabIndex, value))
			{
				SetSelectedTab();
			}
		}
	}

	/// <summary>
	/// Unknown when Event is null, which LoadPageAsync treats as an error.
	/// </summary>
	private EventType EventType => Event?.GetEventType() ?? EventType.Unknown;

	protected EventCardViewItem EventCardViewItem { get; set; }
	protected GameSummaryScoreViewItem gameSummaryScoreViewItem { get; set; }

	public Action RSVPAction { get; set; }
	public Action CloseRSVPAction { get; set; }

	private int _selectedTabIndex = -1;

	public EventDetailsViewModel(
		ISECalendarRefitService calendarRefitService,
		ISETeamsRefitService teamsRefitService,
		CalendarService calendarService,
		RosterService rosterService,
		TeamService teamService,
		SEPlayService sePlayService,
		AuthenticationService authenticationService)
	{
		CalendarRefitService = calendarRefitService ?? throw new ArgumentNullException(nameof(calendarRefitService));
		TeamsRefitService = teamsRefitService ?? throw new ArgumentNullException(nameof(teamsRefitService));
		CalendarService = calendarService ?? throw new ArgumentNullException(nameof(calendarService));
		RosterService = rosterService ?? throw new ArgumentNullException(nameof(rosterService));
		TeamService = teamService ?? throw new ArgumentNullException(nameof(teamService));
		SEPlayService = sePlayService ?? throw new ArgumentNullException(nameof(sePlayService));
		_authenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
		// Registrations stay active until Dispose calls UnregisterAll; the weak reference
		// messenger does not keep this instance alive by itself.
		WeakReferenceMessenger.Default.Register<EventChangedMessage>(this);
		WeakReferenceMessenger.Default.Register<EventRsvpChangedMessage>(this);
	}

	protected override async Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs, IPageLoadExecutor executor, CancellationToken token)
	{
		// Set for the duration of the tab build and cleared at the end of the load.
		IsTabsRefreshing = true;
		
		// A missing event, or one whose type cannot be determined, stops the load before any team
		// lookup.
		if (Event is null || EventType is EventType.Unknown)
		{
			HandleError(new ArgumentNullException(nameof(Event)));
			return;
		}
		else if (loadArgs?.ForceDataLoad ?? false)
		{
			if (!string.IsNullOrWhiteSpace(Event?.Id))
			{
				// A forced load re-fetches the event by id, taking the team id from the navigation
				// parameter or else from the event, and broadcasts the fresh copy; this instance
				// is itself a registered recipient of that message.
				Event = await CalendarService.GetCalendarEventByIdAsync(_team?.Id ?? Event?.EventTeam()?.Id, Event?.Id, true, true);
				WeakReferenceMessenger.Default.Send(new EventChangedMessage(Event));
			}

			if (!string.IsNullOrWhiteSpace(_team?.Id))
			{
				// Refreshes the team only when one was passed in with an id; otherwise _team keeps
				// its current value.
				_team = await TeamService.GetTeamByIdAsync(_team?.Id);
			}
		}
		else
		{
			// Non-forced loads reuse the passed team, then the team attached to the event, then a
			// fetch by the event's team principal id, stopping at the first that yields a team.
			if (_team is null)
			{
				TSTeam eventTeam = Event?.EventTeam();
				_team ??= eventTeam;
			}

			if (_team is null)
			{
				string teamId = Event?.GetEventTeamPrincipal()?.id;
				_team = await TeamService.GetTeamByIdAsync(teamId);
			}
		}

		if (_team is null)
		{
			HandleError(new ArgumentNullException(nameof(_team)));
			return;
		}

		if (IsFromSchedule)
		{
			// Coming from the schedule, the team is replaced by the result of the permissions
			// lookup, whose TeamPermissions the action bar and RSVP editing rules below read.
			_team = await TeamService.GetTeamDetailsPermissions(_team);
		}

		TeamName = _team?.Name ?? string.Empty;
		Subtitle = EventType.GetEventTypeName() ?? string.Empty;

		_canCreateAndEditEventAndGame = await _team.CanCreateAndEditEventOrGameAsync();

		// Only the details and RSVP row builds are collected here; they keep running while the
		// action bar and game tabs are set up, and are awaited together below.
		var tabTaskList = new List<Task<List<ViewItem>>>();

		var detailsItemsTask = BuildDetailsItemsAsync();
		tabTaskList.Add(detailsItemsTask);

		//RSVP needs to be after detailsItemsTask so we can update the Details tab rows with correct count
		//Only fans should not be able to RSVP
		if (_team?.IsFan() == false)
		{
			ShowRSVP = true;
			var rsvpsTask = BuildRsvpsItemsAsync();
			tabTaskList.Add(rsvpsTask);
		}

		await SetupTabBarItemsAsync();

		if (EventType == EventType.Game)
		{
			await SetupGameTabsAsync();
		}

		await Task.WhenAll(tabTaskList);

		_detailsItems = detailsItemsTask?.Result ?? new List<ViewItem>();
		if (ShowRSVP)
		{
			// Index 1 is the RSVP task because the details task is always added first and the RSVP
			// task only inside this same ShowRSVP branch; a null result becomes an empty list.
			_rsvpsItems = tabTaskList[1]?.Result ?? new List<ViewItem>();
			// Must run after both lists are assigned, since it copies rows from the RSVP list into
			// the details list.
			AddAttendeeItems();
		}
		// Tabs are built last so every list they read is in place.
		SetTabs();

		IsTabsRefreshing = false;
		IsLoading = false;
	}

	/// <summary>
	/// Tabs are listed in display order; each optional tab shows only when its flag is set and its
	/// list has rows, and the flag is checked first so a list that was not built is not read while
	/// its flag is false.
	/// </summary>
	protected virtual void SetTabs()
	{
		var tabs = new List<TabData>();
		tabs.Add(new TabData
		{
			ShowTab = ShowSummary && _summaryItems.Count > 0,
			TabType = EventDetailTabType.Summary,
			TabName = AppRes.Summary,
			Items = _summaryItems
		});
		tabs.Add(new TabData
		{
			ShowTab = true,
			TabType = EventDetailTabType.Details,
			TabName = AppRes.Details,
			Items = _detailsItems
		});
		tabs.Add(new TabData
		{
			ShowTab = ShowStats && _statsItems.Count > 0,
			TabType = EventDetailTabType.Stats,
			TabName = AppRes.Stats,
			Items = _statsItems
		});
		tabs.Add(new TabData
		{
			ShowTab = ShowPlays && _playsItems.Count > 0,
			TabType = EventDetailTabType.Plays,
			TabName = AppRes.Plays,
			Items = _playsItems
		});
		tabs.Add(new TabData
		{
			ShowTab = ShowRSVP && _rsvpsPlayerItems.Count > 0,
			TabType = EventDetailTabType.RSVPs,
			TabName = AppRes.RSVPs,
			Items = _rsvpsPlayerItems
		});

		var newItemList = new List<EventDetailsTabViewItem>();
		// isFirst becomes true once a Summary or Details tab has been selected, so the first
		// visible tab of either type is selected and every later tab is not. Example: with Summary
		// hidden, Details is the first visible tab and is selected; with Summary shown, Summary is
		// selected and Details is not.
		bool isFirst = false;
		foreach (var tabData in tabs.Where(tabData => tabData.ShowTab))
		{
			if (isFirst)
			{
				newItemList.Add(CreateTabItem(tabData, false));
			}
			else
			{
				isFirst = tabData.TabType is EventDetailTabType.Summary or EventDetailTabType.Details;
				newItemList.Add(CreateTabItem(tabData, isFirst));
			}
		}

		// Fallback that selects the first visible tab when the loop above selected none.
		bool hasSelectedItem = newItemList.Any(t => t.IsSelected);
		if (hasSelectedItem == false)
		{
			newItemList.First().IsSelected = true;
		}

		// Index 0 is the tab selected above, since Summary and Details are the first two
		// candidates and Details is always shown; the setter ignores it before the page is loaded.
		SelectedTabIndex = 0;
		var previousCount = TabItems?.Count ?? 0;
		TabItems = newItemList.ToList();

		// Header spacing is recomputed only when the number of tabs differs from the previous
		// build.
		if (previousCount != (TabItems?.Count ?? 0))
		{
			ViewManager?.SetTabViewHeaderPanelItemSpacing(TabItems?.Count ?? 0);
		}
	}

	/// <summary>
	/// Each tab gets its own shallow copy of the list, so later changes to the backing fields do
	/// not reach a tab's rows unless copied in again, as LoadRsvpsItems does.
	/// </summary>
	protected virtual EventDetailsTabViewItem CreateTabItem(TabData tabData, bool isSelected)
	{
		return new EventDetailsTabViewItem
		{
			TabType = tabData.TabType,
			TabName = tabData.TabName,
			TabCollectionViewItems = tabData.Items.ToList(),
			IsSelected = isSelected
		};
	}

	protected virtual void SetSelectedTab()
	{
		// Out-of-range indexes, including the initial -1, leave the selection unchanged.
		if (_selectedTabIndex < 0 || _selectedTabIndex >= TabItems?.Count)
		{
			return;
		}

		for (int i = 0; i < TabItems.Count; i++)
		{
			TabItems[i].IsSelected = i == _selectedTabIndex;
		}

		_selectedTab = TabItems[_selectedTabIndex].TabType;
	}

	/// <summary>
	/// Builds the score header shared as the first row of the Summary, Stats and Plays tabs, then
	/// the stats rows and, for games in progress or final, the summary and plays rows.
	/// </summary>
	protected virtual async Task SetupGameTabsAsync()
	{
		EventCardViewItem gameSummaryDetails = Event.GetEventCardViewItem(_team);
		await SEPlayService.SetEventVideoStatusChip(gameSummaryDetails, CalendarViewLocation.EventSummary);
		if (gameSummaryDetails is null)
		{
			return;
		}

		gameSummaryDetails.EventTeamAvatar.Size = 72;
		gameSummaryDetails.OpponentTeamAvatar.Size = 72;
		// The status chip is shown if either the video chip or the status chip was already set to
		// show.
		gameSummaryDetails.EventStatusChipViewItem.ShowChip = gameSummaryDetails.EventVideoStatusChipViewItem.ShowChip ||
		                                                      gameSummaryDetails.EventStatusChipViewItem.ShowChip;
		gameSummaryDetails.EventVideoStatusChipViewItem.FontSize = 11;
		gameSummaryDetails.EventVideoStatusChipViewItem.Padding = new Thickness(10, 6);
		gameSummaryScoreViewItem = new GameSummaryScoreViewItem
		{
			EventTeamName = gameSummaryDetails.EventTeamName,
			EventTeamAvatar = gameSummaryDetails.EventTeamAvatar,
			EventTeamScore = gameSummaryDetails.EventTeamScore,
			OpponentTeamName = gameSummaryDetails.OpponentTeamName,
			OpponentTeamAvatar = gameSummaryDetails.OpponentTeamAvatar,
			OpponentTeamScore = gameSummaryDetails.OpponentTeamScore,
			EventStatusChipViewItem = gameSummaryDetails.EventStatusChipViewItem,
			EventVideoStatusChipViewItem = gameSummaryDetails.EventVideoStatusChipViewItem,
			EventVenue = gameSummaryDetails.EventVenue
		};

		// Stats and plays are built after gameSummaryScoreViewItem is assigned because each of
		// their lists starts with it.
		await SetupStatsViewAsync();
		await SetupGamePlaysViewsAsync();
	}

	protected virtual async Task SetupGamePlaysViewsAsync()
	{
		var eventStatus = Event?.GameDetails?.EventStatusGame;

		// Summary and plays exist only for games in progress or final; for other statuses
		// ShowSummary and ShowPlays keep whatever value they already had.
		if (eventStatus is EventStatus.InProgress or EventStatus.Final)
		{
			var gamePlaysViewModel = new GamePlaysViewModel(TeamService, Event);
			await SetSummaryTabItemsAsync(gamePlaysViewModel);
			await SetPlaysTabItemsAsync(gamePlaysViewModel);
		}
	}

	protected virtual async Task SetSummaryTabItemsAsync(GamePlaysViewModel gamePlaysViewModel)
	{
		var summaryViewItems = new List<ViewItem>
		{
			gameSummaryScoreViewItem
		};

		// The rows from this call with true go under a Scoring Summary header, which is added only
		// when there is at least one row.
		var scorringSummaryItems = await gamePlaysViewModel.GetGamePlaysViewItemsAsync(true);

		if (scorringSummaryItems?.Any() == true)
		{
			var headerCellModel = new HeaderCellModel
			{
				PrimaryText = AppRes.ScoringSummary
			};
			summaryViewItems.Add(headerCellModel);
			summaryViewItems.AddRange(scorringSummaryItems);
		}

		// Unlike the stats and plays tabs, the summary tab tries to add an ad even with no scoring
		// rows, and ShowSummary is set regardless.
		summaryViewItems.TryAddAdViewItem(EventType == EventType.Practice ? Screen.PracticeDetails : Screen.GameDetails, adManager: this);

		_summaryItems = summaryViewItems;
		ShowSummary = true;
	}

	protected virtual async Task SetPlaysTabItemsAsync(GamePlaysViewModel gamePlaysViewModel)
	{
		var playViewItems = new List<ViewItem>
		{
			gameSummaryScoreViewItem
		};

		var gamePlayViewItems = await gamePlaysViewModel.GetGamePlaysViewItemsAsync();
		// The plays tab shows only when the plays view model returned rows; the ad is tried only
		// in that case.
		bool hasEvents = gamePlayViewItems?.Any() ?? false;
		if (hasEvents)
		{
			playViewItems.AddRange(gamePlayViewItems);
			playViewItems.TryAddAdViewItem(EventType == EventType.Practice ? Screen.PracticeDetails : Screen.GameDetails, adManager: this);
		}

		_playsItems = playViewItems;
		ShowPlays = hasEvents;
	}

	protected virtual async Task SetupStatsViewAsync()
	{
		var gameStatsViewModel = new GameStatsViewModel(TeamService, Event, _team);
		var statViewItems = new List<ViewItem>
		{
			gameSummaryScoreViewItem
		};
		var gameStatsViewItems = await gameStatsViewModel.GetGameStatsViewItemsAsync();
		// With no stats the list holds only the score header and ShowStats is false, so SetTabs
		// hides the tab.
		bool hasStats = gameStatsViewItems?.Any() ?? false;
		if (hasStats)
		{
			statViewItems.AddRange(gameStatsViewItems);
			statViewItems.TryAddAdViewItem(EventType == EventType.Practice ? Screen.PracticeDetails : Screen.GameDetails, adManager: this);
		}

		_statsItems = statViewItems;
		ShowStats = hasStats;
	}

	protected virtual async Task SetupTabBarItemsAsync()
	{
		// The action bar is built only while TabBarItems is still null, so reloads keep the bar
		// from the first build even if permissions change.
		if (TabBarItems is null)
		{
			var tabBarItems = new List<TabBarActionItem>
			{
				new(false)
				{
					ActionItemImage = ImageResourceManager.ShareBlue,
					TapCommand = new Command(ShareEventGame)
				},
				new(false)
				{
					IsEmptySpace = true
				}
			};

			// Score action: scoring rights open the score page; a granular-permissions staff
			// member without them gets the same button, which only shows the limited access toast.
			if (EventType == EventType.Game)
			{
				// Can Score Game
				if (_team?.TeamPermissions?.CanScoreGames == true)
				{
					tabBarItems.Add(new TabBarActionItem(false)
					{
						ActionItemImage = ImageResourceManager.ScoreBoardBlue,
						ActionItemTitle = AppRes.Score,
						TapCommand = new AsyncLockedCommand(ShowScoreGame)
					});
				}
				else if (_team?.TeamPermissions is { IsGranularPermissionsEnabled: true, IsStaffMember: true })
				{
					//Show Score with Limited Access Alert
					tabBarItems.Add(new TabBarActionItem(true)
					{
						ActionItemImage = ImageResourceManager.ScoreBoardBlue,
						ActionItemTitle = AppRes.Score,
						TapCommand = new AsyncRelayCommand(ShowLimitedAccessToastAsync)
					});
				}
			}

			// Can Modify Event/Game
			if (
				(EventType != EventType.Game && _team?.TeamPermissions?.IsEventAdmin == true) ||
				(EventType == EventType.Game && _team?.TeamPermissions?.IsGameAdmin == true))
			{
				tabBarItems.Add(new TabBarActionItem(false)
				{
					ActionItemImage = ImageResourceManager.EditPencilBlue,
					ActionItemTitle = AppRes.Edit,
					TapCommand = new AsyncLockedCommand(ShowModifyEvent)
				});
			}
			else
			{
				if (_team?.TeamPermissions is { IsGranularPermissionsEnabled: true, IsStaffMember: true })
				{
					tabBarItems.Add(new TabBarActionItem(true)
					{
						ActionItemImage = ImageResourceManager.EditPencilBlue,
						ActionItemTitle = AppRes.Edit,
						TapCommand = new AsyncRelayCommand(ShowLimitedAccessToastAsync)
					});
				}
			}

			// Update Bottom Title
			MainThread.BeginInvokeOnMainThread(() =>
			{
				// Assigned through a posted main-thread call that is not awaited, so this method
				// can return before TabBarItems is set.
				TabBarItems = new TabBarActionModel(new ObservableCollection<TabBarActionItem>(tabBarItems));
			});
		}
	}

	protected virtual async Task ShowLimitedAccessToastAsync()
	{
		await Toast.Make(AppRes.LimitedAccessContactAdmin, ToastDuration.Long, 14).Show();
	}
	private async Task ShowModifyEvent()
	{
		// Games open the game editor with the team attached; other events open the event editor
		// with the event only.
		if (EventType == EventType.Game)
		{
			await Navigation.NavigateToAsync(Routes.Instance.CreateOrEditGameRoute,
				ManageEventQueryProperty.Create(Event, _team));
		}
		else
		{
			await Navigation.NavigateToAsync(Routes.Instance.CreateOrEditEventRoute,
				ManageEventQueryProperty.Create(Event));
		}
	}

	protected virtual void ShareEventGame()
	{
		// Each part of the shared text falls back to a placeholder when empty; the time is the
		// value cached by BuildDetailsItemsAsync, so sharing before that runs gives the TBD text,
		// and the date uses the long weekday and month-name format.
		var eventTitle = string.IsNullOrWhiteSpace(Event?.Title) ? AppRes.DefaultEventTitle : Event?.Title;
		var eventDateString = Event?.StartDateTimeInTimeZone()?.ToString("dddd, MMMM dd, yyyy") ?? AppRes.DefaultDateDetail;
		var eventTime = string.IsNullOrWhiteSpace(_eventTime) ? AppRes.Tbd : _eventTime;
		var location = string.IsNullOrWhiteSpace(Event?.LocationName) ? AppRes.EventShareTbd : Event?.LocationName;
		var address = string.IsNullOrWhiteSpace(Event?.LocationAddress) ? AppRes.EventShareTbd : Event?.LocationAddress;

		// Every part except the address ends with a line break, and the opening message is
		// followed by a blank line, before they fill the format string.
		ShareUtil.ShareText(
			string.Format(AppRes.ShareDetailsFormat,
				AppRes.SpotlightEventMessage + Environment.NewLine + Environment.NewLine,
				eventTitle + Environment.NewLine,
				eventDateString + Environment.NewLine,
				eventTime + Environment.NewLine,
				location + Environment.NewLine,
				address));
	}

	private async Task ShowScoreGame()
	{
		// Passes the team's sport along with the event to the score page.
		await Navigation.NavigateToAsync(Routes.Instance.ScoreGameRoute,
			ScoreGameQueryProperty.Create(Event, _team.Sport));
	}

	protected virtual async Task<List<ViewItem>> BuildDetailsItemsAsync()
	{
		// Rows are added in display order: map, event card, location, description, uniform, team
		// notes, video chip, then an ad, which AddAttendeeItems expects to be last.
		var items = new List<ViewItem>();

		// Location
		Location location = null;
		// Geocoding runs only for a non-empty address containing a city and state; any exception
		// is swallowed and leaves location null, so the text location row is used instead.
		if (Event?.LocationAddress?.Any() == true && Event.LocationAddress.ContainsCityAndState())
		{
			try
			{
				var locations = await Geocoding.Default.GetLocationsAsync(Event.LocationAddress);

				// Only the first geocoding match is used.
				location = locations?.FirstOrDefault();

				if (location != null)
				{
					items.Add(new MapViewItem
					{
						Location = location,
						LocationName = Event?.LocationName ?? string.Empty,
						TapCommand = new AsyncLockedCommand<MapViewItem>(OnLocationTapped)
					});
				}
			}
			catch (Exception ex)
			{
				//Time out, unable to retrieve latitude and longitude
			}
		}

		_eventTime = Event?.EventTimeFormatted();
		EventCardViewItem = Event?.GetEventCardViewItem(_team);
		await SEPlayService.SetEventVideoStatusChip(EventCardViewItem, CalendarViewLocation.EventDetailsPage);
		items.Add(EventCardViewItem);

		if (location is not null)
		{
			// With coordinates, the location row is tappable and opens maps just like the map row
			// above.
			EventLocationViewItem eventLocationViewItem = new EventLocationViewItem
			{
				Title = AppRes.Location,
				Location = location,
				LocationName = EventCardViewItem?.FormattedLocation ?? string.Empty,
				Address1 = Event?.LocationAddress,
				TapCommand = new AsyncLockedCommand<EventLocationViewItem>(OnLocationTapped),
			};
			items.Add(eventLocationViewItem);
		}
		else
		{
			// Without coordinates, the formatted location and the address are joined with line
			// breaks, skipping blanks. Example: a location of "Field 3" with no address gives just
			// "Field 3", and both blank gives the TBD text.
			var locationDetailStringArray = new List<string>
				{ EventCardViewItem?.FormattedLocation, Event?.LocationAddress }
				.Where(detail => !string.IsNullOrWhiteSpace(detail))
				.ToList();

			var locationDetailString = locationDetailStringArray.Count > 0
				? string.Join(Environment.NewLine, locationDetailStringArray)
				: AppRes.Tbd;

			var locationInfoCellModel = new InformationCellModel
			{
				Title = AppRes.Location,
				Information = locationDetailString,
			};
			items.Add(locationInfoCellModel);
		}

		if (!string.IsNullOrWhiteSpace(Event?.Description))
		{
			var descriptionInfoCellModel = new InformationCellModel
			{
				Title = AppRes.Description,
				Information = Event?.Description ?? string.Empty
			};
			items.Add(descriptionInfoCellModel);
		}

		if (string.IsNullOrWhiteSpace(Event?.GetTeamUniform()) == false)
		{
			var uniformInfoCellModel = new InformationCellModel
			{
				Title = AppRes.Uniform,
				Information = Event?.GetTeamUniform(),
			};
			items.Add(uniformInfoCellModel);
		}

		if (string.IsNullOrWhiteSpace(Event?.GetTeamPrivateNotes()) == false)
		{
			var notesInfoCellModel = new InformationLinkCellModel
			{
				Title = AppRes.TeamNotes,
				Text = Event?.GetTeamPrivateNotes(),
			};
			items.Add(notesInfoCellModel);
		}

		// The video row reuses the card's chip instance, so making it bold here also makes the
		// card's chip bold.
		var eventVideoStatusChipViewItem = EventCardViewItem?.EventVideoStatusChipViewItem;
		if (eventVideoStatusChipViewItem?.ShowChip == true)
		{
			eventVideoStatusChipViewItem.FontAttributes = FontAttributes.Bold;
			items.Add(new EventVideoViewItem { EventVideoStatusChipViewItem = eventVideoStatusChipViewItem });
		}

		items.TryAddAdViewItem(EventType == EventType.Practice ? Screen.PracticeDetails : Screen.GameDetails, adManager: this);
		return items;
	}

	/// <summary>
	/// Open location in map, helper method will handle opening in native map and apple as fallback
	/// </summary>
	/// <param name="location"></param>
	/// <param name="locationName"></param>
	/// <returns>Task</returns>
	private async Task OpenLocation(Location? location, string locationName)
	{
		// Prefers the native maps app with the geocoded coordinates; if there are none, or opening
		// them throws, falls back to an Apple Maps search URL built from the event's address.
		string eventLocationAddress = Event?.LocationAddress;
		bool isLocationNullOrWhitespace = string.IsNullOrWhiteSpace(eventLocationAddress);

		// Nothing to open when there are neither coordinates nor an address.
		if (location == null && isLocationNullOrWhitespace) return;

		try
		{
			if (location != null)
			{
				await location.OpenMapsAsync(new MapLaunchOptions() { Name = locationName });
				return;
			}
		}
		catch
		{
			//Open Apple Maps while OpenMapsAsync failed
		}

		if (isLocationNullOrWhitespace) return;

		// UrlEncode turns spaces into plus signs, so "a b" becomes "a+b"; a failure to launch the
		// URL is ignored.
		var escapedAddress = WebUtility.UrlEncode(eventLocationAddress);
		var url = $"http://maps.apple.com/?q={escapedAddress}";
		try
		{
			await Launcher.OpenAsync(url);
		}
		catch (Exception ex)
		{
		}
	}

	/// <summary>
	/// Shared tap handler for the map row and the location row, both passed in as LocationViewItem.
	/// </summary>
	private Task OnLocationTapped(LocationViewItem locationViewItem)
	{
		return OpenLocation(locationViewItem.Location, locationViewItem.LocationName);
	}

	/// <summary>
	/// Returns null when ShouldShowRSVP finds nothing to show, an empty list after an error, and
	/// otherwise the all-attendees list; the player and staff lists are stored in fields by
	/// OrganizeRsvpItems.
	/// </summary>
	protected virtual async Task<List<ViewItem>> BuildRsvpsItemsAsync()
	{
		try
		{
			var (fullEvent, rosters, household) = await FetchEventDataAsync();

			//Back button on spinning was causing crash because it is reading deleted fullEvent.EventAttendees
			if (!ShouldShowRSVP(fullEvent, rosters))
			{
				return null;
			}

			var eventAttendeeList = MapEventAttendees(fullEvent, rosters, household);

			return OrganizeRsvpItems(eventAttendeeList);
		}
		catch (Exception ex)
		{
			HandleError(ex);

			ShowRSVP = false;
			return new List<ViewItem>();
		}
	}

	/// <summary>
	/// The event, the team's first roster and the signed-in user's personas are fetched
	/// concurrently; a failure in any of them surfaces through Task.WhenAll to the caller's catch.
	/// </summary>
	private async Task<(Event FullEvent, Services.Model.Roster Rosters, List<Persona> Household)> FetchEventDataAsync()
	{
		var eventTask = CalendarService.GetCalendarEventByIdAsync(_team?.Id, Event?.Id, true, false);
		var rosterTask = RosterService.GetTeamRosterByIdAsync(_team?.Rosters?.FirstOrDefault()?.Id);
		var householdTask = _authenticationService.GetAuthenticatedUserPersonasAsync();
		await Task.WhenAll(eventTask, rosterTask, householdTask);

		return (eventTask.Result, rosterTask.Result, householdTask.Result);
	}

	private bool ShouldShowRSVP(Event fullEvent, Services.Model.Roster rosters)
	{
		try
		{
			// Also sets ShowRSVP, which ends up true only when both the roster and the event's
			// attendee list have at least one entry.
			if (fullEvent?.EventAttendees == null || rosters?.RosterPersonas == null)
			{
				ShowRSVP = false;
				return false;
			}

			bool hasPersonas = rosters.RosterPersonas.Any();
			bool hasEventAttendees = fullEvent.EventAttendees.Count > 0;
			ShowRSVP = hasPersonas && hasEventAttendees;

			return hasPersonas && hasEventAttendees;
		}
		catch (ObjectDisposedException ex)
		{
			// A disposed-object error is reported as non-fatal just like any other exception, and
			// both paths hide RSVPs.
			ex.ReportNonFatalException();

			ShowRSVP = false;
			return false;
		}
		catch (Exception ex)
		{
			ex.ReportNonFatalException();

			ShowRSVP = false;
			return false;
		}
	}

	private List<EventAttendeeItem> MapEventAttendees(Event fullEvent, Services.Model.Roster rosters, List<Persona> household)
	{
		// Each attendee is matched to a roster persona by persona id; the roster supplies the
		// display name and headshot, with the attendee's own name as the fallback.
		return fullEvent?.EventAttendees?.Select(x =>
				{
					var rosterPersona = rosters.RosterPersonas.FirstOrDefault(y => y.PersonaId == x.PersonaId);
					// Marks attendees belonging to the signed-in user's household by setting the
					// flag on the fetched attendee object itself; AddAttendeeItems later selects
					// rows on it.
					x.IsMyPersona = household?.Any(h => h?.Id == x?.PersonaId) == true;

					// Members of the user's own household may change their response; anyone else
					// needs org admin, game admin or event admin rights.
					bool CanEditAttendeeResponse =
						x.IsMyPersona ||
						_team?.IsOrgAdmin == true ||
						_team?.TeamPermissions?.IsGameAdmin == true ||
						_team?.TeamPermissions?.IsEventAdmin == true;

					var avatar = new Avatar
					{
						AvatarColor = ColorUtil.GetColorFromResource("PrimaryLight"),
						ImageUrl = rosterPersona?.Headshot?.ImageUrls?.Small,
						Size = 36,
						PlaceholderLetters = rosterPersona?.Name?.GetInitials() ?? string.Empty
					};

					// All response options are shown only while the attendee has no answer yet;
					// the two callbacks route the row's actions back into this view model.
					var eventAttendeeItem = new EventAttendeeItem
					{
						Attendee = x,
						FullName = rosterPersona?.Name ?? x.Name ?? string.Empty,
						Note = x.Note,
						Avatar = avatar,
						CanChangeResponse = CanEditAttendeeResponse,
						Roster = rosterPersona,
						ShowSeparatorLine = true,
						ShowAllOptions = x.GetEventAttendeeResponse() == EventAttendeeResponse.Unknown,
						ShowAttendeeMoreOptions = ShowAttendeeMoreOptions,
						ChangeAttendeeResponse = ChangeAttendeeResponse
					};
					eventAttendeeItem.InitializeResponseOption();
					return eventAttendeeItem;
				})?
				.ToList()
			?? [];
	}

	private List<ViewItem> OrganizeRsvpItems(List<EventAttendeeItem> attendees)
	{
		// Builds three lists with one layout: a summary item, then for each response a header and
		// its attendees, ordered by response value. Example: Yes, Unknown, Yes gives a summary, a
		// Yes header with two rows and an Unknown header with one, when Yes orders before Unknown.
		// Attendees with neither role appear only in the all-attendees list.
		var eventAttendees = new List<ViewItem>
		{
			BuildEventRsvpSummary(attendees)
		};

		//All Attendees
		var sortedAttendees = attendees.OrderBy(x => x.Response);
		foreach (var group in sortedAttendees.GroupBy(x => x.Response))
		{
			eventAttendees.Add(new HeaderCellModel
			{
				PrimaryText = group.Key.EventAttendeeResponseString()
			});
			eventAttendees.AddRange(group);
		}

		//Players
		_rsvpsPlayerItems =
		[
			BuildEventRsvpSummary(attendees.Where(x => x.RosterRole == RosterRole.Player).ToList(), true)
		];

		GroupAttendeesByResponse(_rsvpsPlayerItems, attendees.Where(x => x.RosterRole == RosterRole.Player));

		//Staffs
		_rsvpsStaffItems =
		[
			BuildEventRsvpSummary(attendees.Where(x => x.RosterRole == RosterRole.Staff).ToList(), isStaff: true)
		];

		GroupAttendeesByResponse(_rsvpsStaffItems, attendees.Where(x => x.RosterRole == RosterRole.Staff));

		return eventAttendees;
	}

	private void GroupAttendeesByResponse(
		List<ViewItem> list,
		IEnumerable<EventAttendeeItem> attendees)
	{
		foreach (var group in attendees.OrderBy(x => x.Response).GroupBy(x => x.Response))
		{
			list.Add(new HeaderCellModel
			{
				PrimaryText = group.Key.EventAttendeeResponseString()
			});
			list.AddRange(group);
		}
	}

	/// <summary>
	/// Snapshot of the event, its time and the response counts passed to the reminder page.
	/// </summary>
	public record SendRsvpReminderRecord(
		string EventTime,
		Event Event,
		bool IsStaff,
		int YesCount,
		int NoCount,
		int MaybeCount,
		int NoResponsesCount);

	/// <summary>
	/// Build RSVP Summary item
	/// </summary>
	/// <param name="items"></param>
	/// <param name="isPlayers"></param>
	/// <param name="isStaff"></param>
	/// <returns>EventRsvpSummaryViewItem</returns>
	protected virtual EventRsvpSummaryViewItem BuildEventRsvpSummary(
		List<EventAttendeeItem> items,
		bool isPlayers = false,
		bool isStaff = false)
	{
		// Counts each response, while Total counts every item. Example: Yes, Yes, No and Unknown
		// give Total 4, Yes 2, No 1, Maybe 0 and no response 1.
		var total = items?.Count ?? 0;
		var yesCount = items?.Where(x => x.Response == EventAttendeeResponse.Yes)?.ToList()?.Count ?? 0;
		var noCount = items?.Where(x => x.Response == EventAttendeeResponse.No)?.ToList()?.Count ?? 0;
		var maybeCount = items?.Where(x => x.Response == EventAttendeeResponse.Maybe)?.ToList()?.Count ?? 0;
		var noResponseCount = items?.Where(x => x.Response == EventAttendeeResponse.Unknown)?.ToList()?.Count ?? 0;

		// The reminder command closes over this record, so it keeps the counts from build time;
		// UpdateRsvpsSummaryItem later changes the displayed counts but not this record.
		var sendRsvpReminderRecord = new SendRsvpReminderRecord(
			_eventTime,
			Event,
			isStaff,
			yesCount,
			noCount,
			maybeCount,
			noResponseCount);

		// LoadRsvpsItemsAction lets the summary switch the RSVP tab between the all, player and
		// staff lists.
		var model = new EventRsvpSummaryViewItem
		{
			Total = total,
			YesCount = yesCount,
			MaybeCount = maybeCount,
			NoCount = noCount,
			NoResponseCount = noResponseCount,
			SendReminderText = AppRes.SendRSVPReminder,
			IsSendReminderVisible = _canCreateAndEditEventAndGame && (isStaff || isPlayers),
			SendReminderCommand = new AsyncLockedCommand(() => NavigateToSendReminder(sendRsvpReminderRecord)),
			LoadRsvpsItemsAction = LoadRsvpsItems
		};

		return model;
	}

	private Task NavigateToSendReminder(SendRsvpReminderRecord sendRsvpReminderRecord)
	{
		return Navigation.NavigateToAsync(Routes.Instance.SendRsvpRemindRoute,
			SendRsvpReminderQueryProperty.Create(sendRsvpReminderRecord, _team));
	}

	/// <summary>
	/// Copies the signed-in user's own attendee rows into the Details tab; the same item instances
	/// stay in the RSVP list.
	/// </summary>
	private void AddAttendeeItems()
	{
		var myPersonaItems = _rsvpsItems.Where(x => x is EventAttendeeItem { Attendee.IsMyPersona: true }).ToList();
		if (myPersonaItems?.Count > 0)
		{
			// When the details list ends with an ad, the ad is taken out and appended again so the
			// attendee rows sit above it.
			var adViewItem = _detailsItems.LastOrDefault() as AdViewItem;
			if (adViewItem is not null)
			{
				_detailsItems.Remove(adViewItem);
				_detailsItems.AddRange(myPersonaItems);
				_detailsItems.Add(adViewItem);
			}
			else
			{
				_detailsItems.AddRange(myPersonaItems);
			}
		}
	}

	protected virtual void ShowAttendeeMoreOptions(EventAttendeeItem attendeeItem)
	{
		// Runs on a worker thread. The action sheet offers a single note action; choosing it
		// stores the attendee and calls RSVPAction, which this class only invokes.
		Task.Run(async () =>
		{
			var noteAction = string.IsNullOrWhiteSpace(attendeeItem.Attendee.Note) ?
				AppRes.AddNote :
				AppRes.EditNote;
			var moreAction = await Alerts.DisplayActionSheetAsync(attendeeItem.Attendee.Name, AppRes.Cancel, null, [noteAction]);
			if (moreAction == noteAction)
			{
				SelectedAttendee = attendeeItem;
				RSVPAction?.Invoke();
			}
		});
	}

	/// <summary>
	/// Command to update note from RSVP
	/// </summary>
	public ICommand UpdateNoteCommand =>
		new AsyncLockedCommand<string>(UpdateNote);

	private async Task UpdateNote(string newNote)
	{
		// A null note does nothing; the request keeps the attendee's current response and sends
		// the note trimmed.
		if (newNote is not null)
		{
			//Close RSVP modal here because we want to capture all exeption when data is done updating and stop showing modal
			CloseRSVPAction?.Invoke();
			var response = await CalendarRefitService.UpdateRSVPAsync(new RsvpRequest
			{
				Response = SelectedAttendee?.Attendee?.Response,
				Note = newNote.Trim(),
				TeamId = _team?.Id,
				EventId = Event?.Id,
				PersonaId = SelectedAttendee?.Attendee?.PersonaId.ToString(),
			});
			// Only a non-null response updates the note, using the note carried in that response.
			if (response is not null)
			{
				UpdateAttendeeNote(response.Note);
			}
		}
	}

	/// <summary>
	/// Writes the note to both the attendee and its row, then writes the row back at its index in
	/// the selected tab's items; nothing is written there when the row is not in that tab.
	/// </summary>
	protected virtual void UpdateAttendeeNote(string updatedNote)
	{
		SelectedAttendee.Attendee.Note = updatedNote;
		SelectedAttendee.Note = updatedNote;

		var items = TabItems?.FirstOrDefault(x => x.IsSelected)?.TabCollectionViewItems;
		var position = items?.IndexOf(SelectedAttendee);
		if (position >= 0)
		{
			items[position.Value] = SelectedAttendee;
		}
	}

	protected virtual void ChangeAttendeeResponse(EventAttendeeItem attendeeItem, EventAttendeeResponse response)
	{
		// Runs on a worker thread. The old response is read before the update so that the section
		// it leaves can be removed afterwards.
		Task.Run(async () =>
		{
			var oldResponse = attendeeItem.Attendee.GetEventAttendeeResponse();
			var result = await CalendarService.UpdateEventAttendeeAsync(attendeeItem.Attendee, response);

			// On success the row takes the returned attendee and collapses to the chosen response;
			// the response options are refreshed either way.
			if (result is not null)
			{
				attendeeItem.ShowAllOptions = false;
				attendeeItem.Attendee = result;
			}

			attendeeItem.InitializeResponseOption();
			// Mirrors the new response into the page's event, matching by attendee id ignoring
			// case, else by a valid persona id, then broadcasts it; this instance's own RSVP
			// handler then only replaces Event, without reloading.
			var eventAttendee = Event?.EventAttendees?
				.FirstOrDefault(x => x.Id.Equals(result.Id, StringComparison.InvariantCultureIgnoreCase));
			if (eventAttendee is not null)
			{
				eventAttendee.Response = result.Response;
			}
			else
			{
				var myPersonaAttendee = Event?.EventAttendees?
					.FirstOrDefault(x => x.IsValidPersonaId && x.PersonaId == result.PersonaId);
				if (myPersonaAttendee is not null)
				{
					myPersonaAttendee.Response = result.Response;
				}
			}
			//Update Event RSVP Response
			WeakReferenceMessenger.Default.Send(new EventRsvpChangedMessage(Event));

			//Update current tab RSVPs info
			switch (_selectedTab)
			{
				case EventDetailTabType.RSVPs:
					var currentItems = TabItems?.FirstOrDefault(x => x.TabType == EventDetailTabType.RSVPs)
						?.TabCollectionViewItems;
					if (currentItems?.Any() != true)
					{
						return;
					}

					// The RSVP tab shows a copy of one backing list, so that copy is rearranged
					// and recounted first, then stored back for a role filter, and the lists not
					// on screen are rearranged separately.
					await UpdateRsvpsListAsync(currentItems, attendeeItem, response, oldResponse);
					UpdateRsvpsSummaryItem(currentItems);

					switch (_selectedRosterRole)
					{
						case RosterRole.Player:
							_rsvpsPlayerItems = currentItems.ToList();
							await UpdateRsvpsListAsync(_rsvpsItems, attendeeItem, response, oldResponse);
							break;
						case RosterRole.Staff:
							_rsvpsStaffItems = currentItems.ToList();
							await UpdateRsvpsListAsync(_rsvpsItems, attendeeItem, response, oldResponse);
							break;
						// With no role filter the visible copy came from the all-attendees list,
						// so that list and the attendee's role list are both updated.
						default:
							await UpdateRsvpsListAsync(_rsvpsItems, attendeeItem, response, oldResponse);
							await UpdateOtherRsvpLists(attendeeItem, response, oldResponse);
							break;
					}
					break;
				// On the Details tab no RSVP list is on screen, so the all-attendees list and the
				// attendee's role list are updated.
				case EventDetailTabType.Details:
					await UpdateRsvpsListAsync(_rsvpsItems, attendeeItem, response, oldResponse);
					await UpdateOtherRsvpLists(attendeeItem, response, oldResponse);
					break;
			}
		});
	}

	/// <summary>
	/// Player attendees update the player list; any other role updates the staff list.
	/// </summary>
	protected virtual async Task UpdateOtherRsvpLists(EventAttendeeItem attendeeItem, EventAttendeeResponse response, EventAttendeeResponse oldResponse)
	{
		var list = attendeeItem.RosterRole == RosterRole.Player ? _rsvpsPlayerItems : _rsvpsStaffItems;
		await UpdateRsvpsListAsync(list, attendeeItem, response, oldResponse);
	}

	/// <summary>
	/// Recounts responses from the attendee rows in the list and updates the summary at its top;
	/// Total is left as built, and the chart redraw is posted to the main thread without being
	/// awaited.
	/// </summary>
	protected virtual void UpdateRsvpsSummaryItem(IList<ViewItem> list)
	{
		var item = list?.FirstOrDefault(x => x is EventRsvpSummaryViewItem) as EventRsvpSummaryViewItem;
		if (item is not null)
		{
			var yes = list?.Where(x => x is EventAttendeeItem { Response: EventAttendeeResponse.Yes })?.ToList()?.Count ?? 0;
			var maybe = list?.Where(x => x is EventAttendeeItem { Response: EventAttendeeResponse.Maybe })?.ToList()?.Count ?? 0;
			var no = list?.Where(x => x is EventAttendeeItem { Response: EventAttendeeResponse.No })?.ToList()?.Count ?? 0;
			var noResponse = list?.Where(x => x is EventAttendeeItem { Response: EventAttendeeResponse.Unknown })?.ToList()?.Count ?? 0;

			item.YesCount = yes;
			item.MaybeCount = maybe;
			item.NoCount = no;
			item.NoResponseCount = noResponse;

			MainThread.InvokeOnMainThreadAsync(() =>
			{
				item.UpdateRsvpCircleDrawable?.Invoke(item.Total, yes, maybe, no, noResponse);
			});
		}
	}

	/// <summary>
	/// Moves the attendee to the top of its new response section; if that section has no header
	/// yet, one is inserted at index 1, just below the summary, so a new section appears first.
	/// Then, when no attendee still has the old response, the old header is removed. Example:
	/// moving the only No attendee to Yes places it under the Yes header and drops the No header.
	/// </summary>
	protected virtual async Task UpdateRsvpsListAsync(IList<ViewItem> list, EventAttendeeItem attendeeItem, EventAttendeeResponse response, EventAttendeeResponse oldResponse)
	{
		var newSection = list.FirstOrDefault(x => x is HeaderCellModel &&
		                                          ((HeaderCellModel)x).PrimaryText.Equals(
			                                          response.EventAttendeeResponseString(),
			                                          StringComparison.InvariantCultureIgnoreCase)) as HeaderCellModel;
		if (newSection is not null)
		{
			// List edits run on the main thread because these lists can be the rows a tab is
			// showing.
			await MainThread.InvokeOnMainThreadAsync(() =>
			{
				list.Remove(attendeeItem);
				var position = list.IndexOf(newSection);
				list.Insert(position + 1, attendeeItem);
			});
		}
		else
		{
			HeaderCellModel header = new HeaderCellModel
			{
				PrimaryText = response.EventAttendeeResponseString()
			};

			await MainThread.InvokeOnMainThreadAsync(() =>
			{
				list.Remove(attendeeItem);
				list.Insert(1, header);
				list.Insert(2, attendeeItem);
			});
		}

		// This check reads each attendee's stored response, which ChangeAttendeeResponse has
		// already replaced on success.
		if (!list.Any(x => x is EventAttendeeItem && ((EventAttendeeItem)x).Attendee.GetEventAttendeeResponse() == oldResponse))
		{
			var header = list.FirstOrDefault(x => x is HeaderCellModel &&
			                                      ((HeaderCellModel)x).PrimaryText.Equals(
				                                      oldResponse.EventAttendeeResponseString(),
				                                      StringComparison.InvariantCultureIgnoreCase));
			var pos = list.IndexOf(header);
			await MainThread.InvokeOnMainThreadAsync(() =>
			{
				list.RemoveAt(pos);
			});
		}
	}

	[RelayCommand]
	protected virtual void PullToRefresh()
	{
		ReloadPage(NullDataLoadOptions.None, false);
	}

	/// <summary>
	/// Called from an RSVP summary item; it acts only while the RSVP tab, found by its localized
	/// name, is selected, then shows a fresh copy of the player, staff or all-attendees list and
	/// recounts that list's summary.
	/// </summary>
	protected virtual void LoadRsvpsItems(RosterRole? rosterRole)
	{
		var rsvpTab = TabItems?.FirstOrDefault(x =>
			x.TabName.EqualsIgnoreCase(AppRes.RSVPs));

		if (rsvpTab?.IsSelected is not true)
		{
			return;
		}

		// Remembered so ChangeAttendeeResponse knows which backing list the visible copy came
		// from.
		_selectedRosterRole = rosterRole;

		var list = rosterRole switch
		{
			RosterRole.Player => _rsvpsPlayerItems,
			RosterRole.Staff => _rsvpsStaffItems,
			_ => _rsvpsItems
		};
		rsvpTab.TabCollectionViewItems = list.ToList();

		UpdateRsvpsSummaryItem(list);
	}

	//IAdManager
	public void DidReceiveAd(BaseAdViewItem viewItem)
	{
		// On a loaded ad, its loading flag is cleared on the main thread.
		MainThread.BeginInvokeOnMainThread(() =>
		{
			if (viewItem is not null)
			{
				viewItem.IsLoading = false;
			}
		});
	}

	public void DidFailToReceiveAd(BaseAdViewItem viewItem)
	{
		if (viewItem is null)
		{
			return;
		}

		// A failed ad is removed only from the selected tab's rows; other lists that hold it keep
		// it.
		var currentTabCollectionItems = TabItems?.FirstOrDefault(x => x.IsSelected)?.TabCollectionViewItems;
		viewItem.IsLoading = false;
		if (currentTabCollectionItems is null)
		{
			return;
		}

		currentTabCollectionItems.Remove(viewItem);
	}

	public virtual void Receive(EventChangedMessage message)
	{
		if (message?.Value is not null)
		{
			// Only messages for this page's event apply; an event change replaces Event and
			// reloads the page, while an RSVP change only replaces Event.
			if (message.Value.Id == Event?.Id)
			{
				Event = message.Value;
				ReloadPage(NullDataLoadOptions.None, false);
			}
		}
	}

	public virtual void Receive(EventRsvpChangedMessage message)
	{
		if (message?.Value is not null)
		{
			if (message.Value.Id == Event?.Id)
			{
				Event = message.Value;
			}
		}
	}

	protected override void Dispose(bool disposing)
	{
		// Unregisters every message subscription and drops the view manager before the base
		// cleanup.
		WeakReferenceMessenger.Default.UnregisterAll(this);
		ViewManager = null;
		base.Dispose(disposing);
	}
}
