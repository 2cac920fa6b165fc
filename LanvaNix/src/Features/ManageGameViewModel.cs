/*
 * Drives the screen for creating, editing and deleting one team's game. Team, Event and
 * SelectedDate arrive through query properties, and a non-null Event puts the page in edit mode.
 * LoadPageAsync loads the time zone list and the first page of opponents, then UpdateItems fills
 * the view items either from the existing Event or with create-mode defaults. The pickers in the
 * bottom views write back through the selection methods and commands, which open and close those
 * views through ViewManager. CreateGameAsync and EditGameAsync validate the input, save any new
 * venue or sub-venue first, build a GameRequest from the shared view state, call the calendar
 * provider, refresh the team's events, broadcast a message and navigate back. _currentPage and
 * _totalPages hold the opponent paging state between LoadOpponentsAsync and
 * LoadNextOpponentPageAsync.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.QueryProperty;
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;
using LanvaNix.Common;
using LanvaNix.ExtensionMethods;
using LanvaNix.ExtensionMethods.Xam;
using LanvaNix.Extensions;
using LanvaNix.Features.Schedules.ManageEvents;
using LanvaNix.Features.Team.AddGame;
using LanvaNix.Features.Team.AddGame.Models;
using LanvaNix.Resources.Strings;
using LanvaNix.Services;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using LanvaNix.Services.Models.Request;
using LanvaNix.Services.RateApp;
using Strings = LanvaNix.ExtensionMethods.Strings;
using ViewItem = LanvaNix._Common.Cells.Models.ViewItem;

namespace LanvaNix.Features;

[QueryProperty(nameof(TeamQueryProperty.Team), nameof(TSTeam))]
[QueryProperty(nameof(EventQueryProperty.Event), nameof(ManageGameQueryProperty.Event))]
[QueryProperty(nameof(SelectedDateQueryProperty.SelectedDate), nameof(ManageGameQueryProperty.SelectedDate))]
public partial class ManageGameViewModel : BaseQueryAttributableViewModel
{
    #region Public Properties

    /// <summary>
    /// Page used to show and close the bottom sheets and to update the title. Every call goes
    /// through "?.", so after Dispose clears it those calls do nothing.
    /// </summary>
    public ManageGamePage ViewManager { get; set; }

    [ObservableProperty]
    public TSTeam team;

    /// <summary>
    /// When true, the game time is TBD: the time part of the start picker is hidden, and
    /// IsDataValid accepts a zero duration.
    /// </summary>
    [ObservableProperty] public bool hideTime;
    [ObservableProperty] public bool notifyTeam;
    [ObservableProperty] public bool isHome;
    /// <summary>
    /// Toggled only by OpponentTBDChanged; while true, SelectedOpponent is a placeholder with no
    /// Team.
    /// </summary>
    [ObservableProperty] public bool opponentTBD;

    /// <summary>
    /// Preset game lengths in minutes; DurationSelected passes the chosen minutes to SelectOption
    /// on this collection.
    /// </summary>
    [ObservableProperty]
    private DurationOptions durationOptions = new(new ObservableCollection<DurationOption>
    {
        new() { Minutes = 30 },
        new() { Minutes = 45 },
        new() { Minutes = 60 },
        new() { Minutes = 90 },
        new() { Minutes = 120 },
        new() { Minutes = 180 }
    });

    /// <summary>
    /// Preset arrival offsets in minutes, each shown with the localized "early" suffix.
    /// </summary>
    [ObservableProperty]
    private DurationOptions arrivalTimeOptions = new(new ObservableCollection<DurationOption>
    {
        new() { Minutes = 15, PostText = AppRes._early },
        new() { Minutes = 30, PostText = AppRes._early },
        new() { Minutes = 45, PostText = AppRes._early },
        new() { Minutes = 60, PostText = AppRes._early },
        new() { Minutes = 90, PostText = AppRes._early },
        new() { Minutes = 120, PostText = AppRes._early }
    });

    /// <summary>
    /// Status picker entries; GameStatusChanged and UpdateItems set IsSelected on the entries.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<SelectorGameStatus> gameStatusOptions = new()
    {
        new SelectorGameStatus { Value = EventStatus.Scheduled },
        new SelectorGameStatus { Value = EventStatus.InProgress },
        new SelectorGameStatus { Value = EventStatus.Final },
        new SelectorGameStatus { Value = EventStatus.Postponed },
        new SelectorGameStatus { Value = EventStatus.Cancelled }
    };


    /// <summary>
    /// Set to true after the first opponent page loads, then recomputed after each further page.
    /// </summary>
    [ObservableProperty] private bool _isLoadMoreEnabled;
    [ObservableProperty] private bool isLoadingMoreItems;

    /// <summary>
    /// 1-based page of opponents loaded so far; it is reset to 1 by LoadOpponentsAsync and advanced
    /// before each further fetch.
    /// </summary>
    private int _currentPage;
    /// <summary>
    /// Page count reported by the first opponent response; it is 1 when the response carries no
    /// metadata.
    /// </summary>
    private int _totalPages;

    /// <summary>
    /// Flat list for the time zone sheet, with section headers mixed in; it is built by
    /// BuildTimeZoneList and can contain the same zone twice.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<ViewItem> timeZonesViewItems;

    #region Location Properties
    [ObservableProperty]
    private string locationName;

    [ObservableProperty]
    private string locationAddress;

    [ObservableProperty]
    private string locationDetails;

    /// <summary>
    /// Set to true by UpdateLocationItems once a venue or an existing event supplies location text.
    /// </summary>
    [ObservableProperty]
    private bool showLocationDetails;

    #endregion

    /// <summary>
    /// The five services below are required: the constructor throws ArgumentNullException if any is
    /// missing.
    /// </summary>
    protected CalendarService _calendarService { get; }
    protected LocationService LocationService { get; }
    protected TeamService TeamService { get; }
    protected SETeamsRefitProviderService TeamsProvider { get; }
    protected SECalendarRefitProviderServices CalendarProvider { get; }
    /// <summary>
    /// Holds the start date in DateTime and the time of day separately in DateTimeSpan;
    /// CreateGameRequest joins the two.
    /// </summary>
    public GenericDateTimeViewItem StartDateTimeViewItem { get; set; }
    public GenericTimeZoneViewItem TimeZoneViewItem { get; set; }
    public GenericInfoViewItem ChooseLocationViewItem { get; set; }
    public GenericEntryViewItem UniformViewItem { get; set; }
    public GenericEntryViewItem TeamNotesViewItem { get; set; }
    public GenericGameStatusViewItem GameStatusViewItem { get; set; }
    public GenericDeleteItemCellViewItem DeleteGameViewItem { get; set; }

    /// <summary>
    /// Set from the location search result in ApplyQueryAttributes. An Id of 0 marks a venue that
    /// SaveVenueAsync still has to create.
    /// </summary>
    public LanvaNix.Services.Models.Venue? Venue { get; set; }

    /// <summary>
    /// Sub-venue picked with Venue. An Id of 0 means SaveSubVenueAsync creates it, but only once
    /// Venue has a non-zero Id.
    /// </summary>
    public LanvaNix.Services.Models.SubVenue? Subvenue { get; set; }

    /// <summary>
    /// The game being edited; null means a new game is being created.
    /// </summary>
    public Services.Models.Event? Event { get; set; }
    /// <summary>
    /// Day used as the default start date in create mode.
    /// </summary>
    public DateTime SelectedDate { get; set; }

    [ObservableProperty]
    private bool isEditGame;

    [ObservableProperty]
    private bool canDeleteGame;

    [ObservableProperty]
    private ObservableCollection<string> monthDaysList;

    [ObservableProperty]
    private DurationOption selectedDuration;

    [ObservableProperty]
    private DurationOption selectedArrivalTime;

    /// <summary>
    /// Can be a selector without a Team (the initial placeholder or the TBD entry), in which case
    /// the request's Team2 Id is empty.
    /// </summary>
    [ObservableProperty]
    private TeamSelector? selectedOpponent;

    [ObservableProperty]
    private DevExpress.Data.XtraReports.Native.ObservableRangeCollection<TeamSelector> opponentOptions;

    [ObservableProperty]
    private bool isAffiliatedGame;

    [ObservableProperty]
    private string gameTitle;

    [ObservableProperty]
    private string gameScheduledBy;

    [ObservableProperty]
    private string gameTime;

    [ObservableProperty]
    private string gameDate;

    [ObservableProperty]
    private string gameLocationName;

    [ObservableProperty]
    private string gameLocationDetails;

    [ObservableProperty]
    private string gameLocationDescription;

    [ObservableProperty]
    private string gameOrgInitials;

    [ObservableProperty]
    private string gameOrgLogoUrl;

    public string TimeZoneBottomViewHeader { get; set; }

    /// <summary>
    /// Raw time zones from the calendar service; the view list is built from them.
    /// </summary>
    private List<SETimeZone> _seTimeZones = new();

    /// <summary>
    /// Last SelectedDate copied into the start picker, so a later UpdateItems call with the same
    /// SelectedDate does not overwrite a date the user has since changed.
    /// </summary>
    private DateTime? _appliedSelectedDate;

    #endregion

    #region Constructors

    public ManageGameViewModel(
        CalendarService calendarService,
        LocationService locationService,
        SECalendarRefitProviderServices calendarProvider,
        TeamService teamService,
        SETeamsRefitProviderService teamsProvider)
    {
        _calendarService = calendarService ?? throw new ArgumentNullException(nameof(calendarService));
        LocationService = locationService ?? throw new ArgumentNullException(nameof(locationService));
        CalendarProvider = calendarProvider ?? throw new ArgumentNullException(nameof(calendarProvider));
        TeamService = teamService ?? throw new ArgumentNullException(nameof(teamService));
        TeamsProvider = teamsProvider ?? throw new ArgumentNullException(nameof(teamsProvider));

        // Builds the view items here so they exist before LoadPageAsync and UpdateItems write to
        // them.
        InitializeViewItems();
    }

    #endregion

    #region Override Methods

    /// <summary>
    /// Order matters: OpponentOptions must be created before LoadOpponentsAsync adds to it, and
    /// TimeZonesViewItems must be filled before UpdateItems looks up the event's or the device's
    /// zone in it.
    /// </summary>
    protected override async Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
    {
        #region Create Event

        IsEditGame = Event != null;

        #endregion

        #region Update Game

        // Short-circuiting keeps Event from being read when it is null; affiliated games are never
        // deletable here.
        CanDeleteGame = IsEditGame && (Event.IsAffiliated == false);
        DeleteGameViewItem.IsVisible = CanDeleteGame;

        #endregion

        #region Opponents

        OpponentOptions = new DevExpress.Data.XtraReports.Native.ObservableRangeCollection<TeamSelector>();

        #endregion

        _seTimeZones = await _calendarService.GetTimeZonesAsync(false);
        var items = BuildTimeZoneList(_seTimeZones);
        TimeZonesViewItems = new ObservableCollection<ViewItem>(items);

        await LoadOpponentsAsync();

        ViewManager?.UpdateTitle(Event);
        UpdateItems();
    }

    protected override void Dispose(bool disposing)
    {
        ViewManager = null;
        base.Dispose(disposing);
    }

    #endregion

    #region Methods

    /// <summary>
    /// Creates every form row with localized titles and tap handlers, plus placeholder duration and
    /// opponent values, so the rest of the class can assume these rows exist.
    /// </summary>
    private void InitializeViewItems()
    {
        TimeZoneBottomViewHeader = BuildLocalizedString("TimeZone").Localized;


        StartDateTimeViewItem = new GenericDateTimeViewItem
        {
            Title = BuildLocalizedString("Starts").Localized
        };
        // Default start time is the next whole hour; for example, at 14:20 the hour is 15, so the
        // picker shows 15:00 on today's date.
        var initialDate = DateTime.Now.AddHours(1).Hour;
        StartDateTimeViewItem.DateTime = DateTime.Now;
        StartDateTimeViewItem.DateTimeSpan = new TimeSpan(initialDate, 0, 0);

        TimeZoneViewItem = new GenericTimeZoneViewItem
        {
            Title = BuildLocalizedString("TimeZone").Localized,
            RightImageSource = ImageSource.FromFile(ImageResourceManager.ChevronUpDown),
            TapCommand = new RelayCommand<ViewItem>(ShowTimeZoneList)
        };

        // SelectLocationCommand is the command generated from SelectLocation; tapping the row
        // opens the location search.
        ChooseLocationViewItem = new GenericInfoViewItem
        {
            Title = BuildLocalizedString("ChooseLocation").Localized,
            RightImageSource = ImageSource.FromFile(ImageResourceManager.Position),
            TapCommand = SelectLocationCommand
        };

        UniformViewItem = new GenericEntryViewItem
        {
            Title = BuildLocalizedString("Uniform").Localized,
            Placeholder = BuildLocalizedString("Uniform").Localized
        };

        TeamNotesViewItem = new GenericEntryViewItem
        {
            Title = BuildLocalizedString("TeamNotes").Localized,
            Placeholder = BuildLocalizedString("TeamNotes").Localized
        };

        GameStatusViewItem = new GenericGameStatusViewItem
        {
            GameStatus = EventStatus.Scheduled,
            Title = BuildLocalizedString("Status").Localized,
            Info = EventStatus.Scheduled.EventStatusToString(),
            RightImageSource = ImageSource.FromFile(ImageResourceManager.ChevronUpDown),
            TapCommand = new RelayCommand<ViewItem>(ShowGameStatusList)
        };

        // Hidden until LoadPageAsync finds an existing, non-affiliated game.
        DeleteGameViewItem = new GenericDeleteItemCellViewItem
        {
            IsVisible = false,
            Title = BuildLocalizedString("DeleteGame").Localized,
            TapCommand = new AsyncRelayCommand<ViewItem>(DeleteGameAsync)
        };

        // Placeholders so that the validation and request building start from objects rather than
        // null.
        SelectedDuration = new DurationOption();
        SelectedOpponent = new TeamSelector();
    }

    /// <summary>
    /// Records the picked length as a new DurationOption, marks it in the option list and closes
    /// the duration sheet; UpdateItems also calls it when restoring an existing game.
    /// </summary>
    public void DurationSelected(int minutes)
    {
        SelectedDuration = new DurationOption { Minutes = minutes };
        DurationOptions.SelectOption(minutes);

        ViewManager?.CloseDurationSelectBottomView();
    }

    /// <summary>
    /// Builds the create/update payload from the current form state. The start time is the picked
    /// day at midnight plus the picked time of day, read as wall time in the chosen zone and
    /// converted to UTC. The end time adds SelectedDuration minutes to that start. Location fields
    /// prefer the newly picked Venue/Subvenue, then the existing Event's values, then empty.
    /// </summary>
    protected virtual GameRequest CreateGameRequest()
    {
        TimeZoneInfo? timeZone;

        var timeZoneId = TimeZoneViewItem?.TimeZone?.Identifier;

        try
        {
            // FindSystemTimeZoneById throws on a null or unknown id; the catch reports the failure
            // and falls back to the device's local zone.
            timeZone = TimeZoneInfo.FindSystemTimeZoneById(timeZoneId);
        }
        catch (Exception ex)
        {
            ex.GetFindSystemTimeZoneByIdDetailedException(timeZoneId).ReportNonFatalException();
            timeZone = TimeZoneInfo.Local;
        }

        // Midnight of the picked day, so only the DateTimeSpan supplies the time of day.
        var startDateTime = new DateTime(
            StartDateTimeViewItem.DateTime.Year,
            StartDateTimeViewItem.DateTime.Month,
            StartDateTimeViewItem.DateTime.Day,
            0,
            0,
            0);

        // if the timezone is null, we will use the current default timezone
        startDateTime = GetDateTimeInAPITimeZone(timeZone, startDateTime.Add(StartDateTimeViewItem.DateTimeSpan));

        // The status picked in the sheet goes into GameDetails.Status; "scheduled" is used when
        // the row is missing.
        var gameStatus = GameStatusViewItem?.GameStatus.EventStatusCode() ?? "scheduled";

        // The top-level Status keeps the existing event's raw Status when its parsed status is
        // known; otherwise, and for new games, it is "scheduled".
        var status = Event?.EventStatus is not null and not EventStatus.Unknown ? Event.Status : "scheduled";

        // With HideTime on and a duration of 0, EndDateTime equals StartDateTime.
        // InitialStartDateTime is always the same value as StartDateTime here.
        var eventRequest = new GameRequest
        {
            WithNotification = NotifyTeam,
            TbdTime = HideTime,
            StartDateTime = startDateTime,
            LocationAddress = Venue?.Address?.ShortAddress() ?? Event?.LocationAddress ?? string.Empty,
            LocationDescription = Subvenue?.Name ?? Event?.LocationDescription ?? string.Empty,
            LocationName = Venue?.Name ?? Event?.LocationName ?? string.Empty,
            VenueId = Venue?.Id.ToString() ?? Event?.VenueId ?? string.Empty,
            SubvenueId = Subvenue?.Id.ToString() ?? Event?.SubvenueId ?? string.Empty,
            EndDateTime = startDateTime.AddMinutes(SelectedDuration?.Minutes ?? 0),
            LocalTimezone = TimeZoneViewItem?.TimeZone?.Identifier ?? string.Empty,
            InitialStartDateTime = startDateTime,
            GameDetails = new GameDetailRequest
            {
                Team1 = new TeamScoreRequest
                {
                    Id = Team?.Id ?? string.Empty,
                    IsHomeTeam = IsHome
                },
                Team2 = new TeamScoreRequest
                {
                    Id = SelectedOpponent?.Team?.Id ?? string.Empty,
                    IsHomeTeam = !IsHome
                },
                Status = gameStatus
            },
            Type = "game",
            Status = status,
            Principals =
            [
                new Principal
                {
                    // The team's own principal carries the uniform, the notes (both trimmed) and
                    // the arrival offset in minutes.
                    id = Team?.Id ?? string.Empty,
                    Type = "team",
                    ExtendedAttributes = new ExtendedAttributes
                    {
                        Uniform = UniformViewItem?.Value?.Trim() ?? string.Empty,
                        PrivateNotes = TeamNotesViewItem?.Value?.Trim() ?? string.Empty,
                        ArrivalTime = SelectedArrivalTime?.Minutes ?? 0
                    },
                    Team = Team
                }
            ]
        };

        return eventRequest;
    }
    /// <summary>
    /// Treats dateTime as wall-clock time in the given zone and returns the matching UTC time, for
    /// example 18:30 in a zone at −04:00 gives 22:30. The offset is taken for that specific date,
    /// so daylight saving is respected. A null zone means the device's local zone.
    /// </summary>
    private static DateTime GetDateTimeInAPITimeZone(TimeZoneInfo timezone, DateTime dateTime)
    {
        timezone ??= TimeZoneInfo.Local;
        var timeSpan = timezone.GetUtcOffset(dateTime);
        var dateWithOffset = new DateTimeOffset(dateTime, timeSpan);
        dateTime = dateWithOffset.ToUniversalTime().DateTime;
        return dateTime;
    }

    /// <summary>
    /// Returns false and shows an alert only when the time is shown and no positive duration is
    /// set; a hidden time with a nonpositive duration is normalized to 0 minutes.
    /// </summary>
    protected virtual bool IsDataValid()
    {
        if (!HideTime && SelectedDuration.Minutes <= 0)
        {
            Alerts.DisplayAlert("Info", "Game duration is required.");
            return false;
        }

        if (HideTime && SelectedDuration?.Minutes <= 0)
        {
            SelectedDuration ??= new DurationOption();
            SelectedDuration.Minutes = 0;
        }

        return true;
    }

    /// <summary>
    /// Venues are saved before the request is built so that a newly created Venue or Subvenue Id
    /// goes into it. After the provider call succeeds, the team's events are refreshed before
    /// EventAddedMessage is sent, so listeners see updated data.
    /// </summary>
    [RelayCommand]
    private async Task CreateGameAsync()
    {
        if (IsDataValid() == false)
        {
            return;
        }

        IsLoading = true;

        try
        {
            await SaveVenueAndSubVenueAsync();
            var request = CreateGameRequest();

            var responseGame = await CalendarProvider.CreateGameAsync(Team.Id, request);
            await _calendarService.AssignUpcomingAndPastEventsAsync(Team, true);
            WeakReferenceMessenger.Default.Send(new EventAddedMessage(responseGame));
            ReviewApp.Instance.TryIncrementCriteriaCount("GameEventSaved");
        }
        catch (Exception ex)
        {
            HandleError(ex);
            IsLoading = false;
            return;
        }

        // Loading is cleared and the page navigates back only when saving succeeded. Errors are
        // surfaced by HandleError and the page stays open.
        IsLoading = false;
        // ".." goes back one level, with the Schedule option telling the team details page what
        // changed.
        await Navigation.NavigateBackAsync(TeamDetailsUpdatedQueryProperty.Create(TeamDetailsDataOptions.Schedule), "..");
    }

    /// <summary>
    /// Team is fetched from the event's team principal when it is not already set; with no team,
    /// nothing is saved. New venues are only created for season teams whose user may create and
    /// edit venues; otherwise Venue and Subvenue remain unsaved.
    /// </summary>
    protected virtual async Task SaveVenueAndSubVenueAsync()
    {
        var eventOrgId = Event?.GetEventTeamPrincipal()?.id;

        Team ??= await TeamService.GetTeamByIdAsync(eventOrgId);

        if (Team is null)
        {
            return;
        }

        var saveVenue = Team.IsSeasonTeam() && await Team.CanCreateAndEditVenueAsync();

        if (saveVenue)
        {
            await SaveVenueAsync();
            // Runs after SaveVenueAsync because the sub-venue needs the venue's server Id.
            await SaveSubVenueAsync();
        }
    }

    /// <summary>
    /// Creates the sub-venue only when it is unsaved (Id 0) and its venue has an Id; on success,
    /// Subvenue is replaced by the server copy. Failures are reported and swallowed, so the game
    /// save continues.
    /// </summary>
    protected virtual async Task SaveSubVenueAsync()
    {
        var hasVenue = Venue is not null && Venue.Id != 0;

        if (Subvenue != null && Subvenue.Id == 0 && hasVenue)
        {
            try
            {
                var subVenueRequest = new SubVenueRequest { Name = Subvenue.Name, VenueId = Venue.Id };

                var responseSubVenue = await LocationService.CreateSubVenueAsync(Venue, subVenueRequest);
                if (responseSubVenue != null)
                {
                    Subvenue = responseSubVenue;
                }
            }
            catch (Exception ex)
            {
                ex.ReportNonFatalException();
            }
        }
    }

    /// <summary>
    /// Creates the venue only when it is unsaved (Id 0), under the team's org or org 0. On success,
    /// Venue is replaced by the server copy with its Id; failures are reported and swallowed.
    /// </summary>
    protected virtual async Task SaveVenueAsync()
    {
        if (Venue is not null && Venue.Id == 0)
        {
            try
            {
                var venueRequest = new VenueRequest
                {
                    Name = Venue.Name,
                    OrgId = Team?.OrgDetails?.Id ?? 0,
                    Website = Venue.Website,
                    Address = Venue.Address
                };

                var responseVenue = await LocationService.CreateVenueAsync(venueRequest);
                if (responseVenue != null)
                {
                    Venue = responseVenue;
                }
            }
            catch (Exception ex)
            {
                ex.ReportNonFatalException();
            }
        }
    }

    /// <summary>
    /// Same pipeline as CreateGameAsync, but it updates the existing event and replaces Event with
    /// the returned game. The local Team object is attached to that game's principal whose id
    /// matches the team, before EventChangedMessage is sent.
    /// </summary>
    [RelayCommand]
    private async Task EditGameAsync()
    {
        if (IsDataValid() == false)
        {
            return;
        }

        IsLoading = true;

        try
        {
            await SaveVenueAndSubVenueAsync();
            var request = CreateGameRequest();

            Event = await CalendarProvider.UpdateGameAsync(Team.Id, Event.Id, request);
            var principal = Event?.Principals?.FirstOrDefault(x => x.id == Team.Id);
            if (principal != null)
            {
                principal.Team = Team;
            }

            await _calendarService.AssignUpcomingAndPastEventsAsync(Team, true);

            WeakReferenceMessenger.Default.Send(new EventChangedMessage(Event));
        }
        catch (Exception ex)
        {
            HandleError(ex);
        }

        // IsLoading is cleared and navigation back runs whether or not the update threw; Event
        // then holds whatever value was last assigned.
        IsLoading = false;
        await Navigation.NavigateBackAsync(EventDetailsQueryProperty.Create(Event), "..");
    }

    /// <summary>
    /// Asks for confirmation first; declining does nothing. After the delete call, the events are
    /// refreshed, EventDeletedMessage is sent and the page goes back two levels with "../../".
    /// </summary>
    private async Task DeleteGameAsync(ViewItem viewItem)
    {
        var deleteGame = await Alerts.DisplayActionAlertAsync(
            BuildLocalizedString("DeleteGame").Localized,
            BuildLocalizedString("DeleteGameMessage").Localized,
            BuildLocalizedString("Delete").Localized);

        if (deleteGame)
        {
            await ExecuteTaskWithLoadingAsync(async () => await CalendarProvider.DeleteGameAsync(Team.Id, Event.Id));
            await _calendarService.AssignUpcomingAndPastEventsAsync(Team, true);
            WeakReferenceMessenger.Default.Send(new EventDeletedMessage(Event));
            await Navigation.NavigateBackAsync(TeamDetailsUpdatedQueryProperty.Create(TeamDetailsDataOptions.Schedule), "../../");
        }
    }

    /// <summary>
    /// A positive offset gets the "early" suffix, while 0 gets none; the matching option is marked
    /// and the sheet is closed.
    /// </summary>
    public void ArrivalTimeSelected(int minutes)
    {
        var postText = minutes > 0 ? BuildLocalizedString("_early").Localized : string.Empty;
        SelectedArrivalTime = new DurationOption { Minutes = minutes, PostText = postText };
        ArrivalTimeOptions.SelectOption(minutes);
        ViewManager?.CloseArrivalTimeSelectBottomView();
    }

    /// <summary>
    /// Clears the old selection flag, then looks up the opponent by Team.Id among the loaded
    /// options. If no loaded option matches, SelectedOpponent becomes null. A blank id returns
    /// early and leaves the sheet open.
    /// </summary>
    [RelayCommand]
    private void OpponentSelected(string? teamId)
    {
        if (string.IsNullOrWhiteSpace(teamId))
        {
            return;
        }

        if (SelectedOpponent != null)
        {
            SelectedOpponent.IsSelected = false;
        }

        SelectedOpponent = OpponentOptions?.FirstOrDefault(x => x.Team.Id == teamId);

        if (SelectedOpponent != null)
        {
            SelectedOpponent.IsSelected = true;
        }
        ViewManager?.CloseOpponentSelectBottomView();
    }

    /// <summary>
    /// Creates the opponent for this team, appends it to OpponentOptions and selects it by passing
    /// newOpponent.TeamId() to OpponentSelected.
    /// </summary>
    public async Task AddOpponent(string teamName)
    {
        TSTeam? newOpponent = null;

        await ExecuteTaskWithLoadingAsync(async () => newOpponent = await TeamsProvider.CreateOpponentAsync(Team.Id, teamName), () =>
        {
            if (newOpponent != null)
            {
                var teamSelector = new TeamSelector
                {
                    Team = newOpponent,
                    IsSelected = false,
                    TeamName = newOpponent.Name
                };

                OpponentOptions.Add(teamSelector);
                OpponentSelected(newOpponent.TeamId());
            }
        });
    }

    /// <summary>
    /// Turning TBD on replaces the selection with a "TBD" placeholder that has no Team; turning it
    /// off leaves no opponent selected.
    /// </summary>
    [RelayCommand]
    private void OpponentTBDChanged()
    {
        OpponentTBD = !OpponentTBD;

        if (OpponentTBD)
        {
            if (SelectedOpponent != null)
            {
                SelectedOpponent.IsSelected = false;
            }

            SelectedOpponent = new TeamSelector { TeamName = "TBD" };
        }
        else
        {
            SelectedOpponent = null;
        }
    }

    /// <summary>
    /// Keeps ShowTime the inverse of HideTime, so the picker hides the time whenever the time is
    /// TBD.
    /// </summary>
    [RelayCommand]
    private void TimeTBDChanged()
    {
        HideTime = !HideTime;
        StartDateTimeViewItem.ShowTime = !HideTime;
    }

    [RelayCommand]
    private void NotifyTeamChanged()
    {
        NotifyTeam = !NotifyTeam;
    }

    /// <summary>
    /// Moves the IsSelected flag from the first selected entry to the new one and copies the status
    /// into the row; a null argument only closes the sheet.
    /// </summary>
    [RelayCommand]
    private void GameStatusChanged(SelectorGameStatus gameStatus)
    {
        if (gameStatus != null)
        {
            var selectedSelector = GameStatusOptions?.FirstOrDefault(x => x.IsSelected);

            if (selectedSelector != null)
            {
                selectedSelector.IsSelected = false;
            }

            gameStatus.IsSelected = true;

            GameStatusViewItem.GameStatus = gameStatus.Value;
            GameStatusViewItem.Info = gameStatus.Value.EventStatusToString();
        }

        ViewManager?.CloseGameStatusBottomView();
    }

    /// <summary>
    /// Passes the team's org id, or the event's org id, to the search page; the chosen venue comes
    /// back through ApplyQueryAttributes.
    /// </summary>
    [RelayCommand]
    private Task SelectLocation()
    {
        return Navigation.NavigateToAsync(Routes.Instance.LocationSearchRoute, LocationSearchQueryProperty.Create(Team?.OrgDetails?.Id ?? Event?.OrgId), true);
    }

    /// <summary>
    /// Load failures are reported rather than thrown, and finally always clears the loading flag.
    /// </summary>
    [RelayCommand]
    private async Task LoadMoreItems()
    {
        try
        {
            IsLoadingMoreItems = true;

            await LoadNextOpponentPageAsync(Team.Id);
        }
        catch (Exception ex)
        {
            ex.ReportNonFatalException();
        }
        finally
        {
            IsLoadingMoreItems = false;
        }
    }

    /// <summary>
    /// Fetches the next page of 100 opponents while pages remain. The counter is advanced before
    /// the fetch; for example, with 3 pages, two calls load pages 2 and 3, and then
    /// IsLoadMoreEnabled becomes false.
    /// </summary>
    protected virtual async Task LoadNextOpponentPageAsync(string teamId)
    {
        if (_currentPage < _totalPages)
        {
            _currentPage++;
            var items = (await TeamsProvider.GetOpponentsAsync(teamId, _currentPage, 100))?.Result;

            if (items?.Count > 0)
            {
                var teamSelectors = items.Select(x => new TeamSelector { Team = x, IsSelected = false, TeamName = x.Name });
                OpponentOptions.AddRange(teamSelectors);
            }

            IsLoadMoreEnabled = _currentPage < _totalPages;
        }
    }

    /// <summary>
    /// Does nothing without a team id. IsLoadMoreEnabled is set to true whatever _totalPages is;
    /// LoadNextOpponentPageAsync then returns without change while _currentPage is not below
    /// _totalPages.
    /// </summary>
    protected virtual async Task LoadOpponentsAsync()
    {
        var teamId = Team?.Id;

        if (teamId is null)
        {
            return;
        }

        _currentPage = 1;
        var response = await TeamsProvider.GetOpponentsAsync(teamId, _currentPage, 100);
        _totalPages = response?.Metadata?.Pagination.TotalPages ?? 1;
        var items = response?.Result;

        if (items?.Count > 0)
        {
            var teamSelectors = items.Select(x => new TeamSelector { Team = x, IsSelected = false, TeamName = x.Name });
            OpponentOptions.AddRange(teamSelectors);
        }

        IsLoadMoreEnabled = true;
    }

    #region Locations

    /// <summary>
    /// Builds the zone list: the US short list first, then a "United States and Canada" header with
    /// US/CA zones sorted by DisplayName, then a "More" header with the remaining zones. With no
    /// US/CA zones, all zones follow the short list unsorted and without headers. A null or empty
    /// input gives an empty list.
    /// </summary>
    protected virtual List<ViewItem> BuildTimeZoneList(List<SETimeZone>? timeZones)
    {
        if (timeZones?.Count > 0)
        {
            // this list should already be orderd, and its going to be repeated sometimes in the general list
            var shortTZList = timeZones.GetUSTimeZoneShortList();
            var viewItems = new List<ViewItem>();

            if (shortTZList?.Count > 0)
            {
                viewItems.AddRange(shortTZList.Select(timeZone => new TimeZoneViewItem
                {
                    Value = timeZone,
                    ItemSelectedAction = TimeZoneSelected
                }));
            }

            // us and canada items
            List<SETimeZone> usAndCanadaList = timeZones
                                                   .Where(x => x.CountryCode != null &&
                                                               (x.CountryCode.Equals("US") || x.CountryCode.Equals("CA")))
                                                   .OrderBy(x => x.DisplayName)
                                                   .ToList()
                                               ?? [];

            // Every zone not in the US/Canada list, in input order; Except also drops duplicates
            // within this remainder.
            List<SETimeZone> moreList = timeZones.Except(usAndCanadaList).ToList() ?? [];

            if (usAndCanadaList?.Count > 0)
            {
                viewItems.Add(new TimeZoneHeader { Title = BuildLocalizedString("UnitedStatesandCanada").Localized });
                viewItems.AddRange(usAndCanadaList.Select(timeZone => new TimeZoneViewItem
                {
                    Value = timeZone,
                    ItemSelectedAction = TimeZoneSelected
                }));

                // The "More" section is only added when the US/Canada section exists.
                if (moreList?.Count > 0)
                {
                    viewItems.Add(new TimeZoneHeader { Title = BuildLocalizedString("More").Localized });
                    viewItems.AddRange(moreList.Select(timeZone => new TimeZoneViewItem
                    {
                        Value = timeZone,
                        ItemSelectedAction = TimeZoneSelected
                    }));
                }
            }
            else // no US and Canada items, list them as is
            {
                viewItems.AddRange(timeZones.Select(timeZone => new TimeZoneViewItem
                {
                    Value = timeZone,
                    ItemSelectedAction = TimeZoneSelected
                }));
            }

            return viewItems;
        }

        return [];
    }

    /// <summary>
    /// Marks the currently chosen zone in the list before showing the sheet.
    /// </summary>
    private void ShowTimeZoneList(ViewItem? timeZone)
    {
        TimeZonesViewItems.UpdateSelectedTimeZoneItem(TimeZoneViewItem?.TimeZone?.Identifier);
        ViewManager?.ShowTimeZoneBottomView();
    }

    private void ShowGameStatusList(ViewItem? timeZone)
    {
        ViewManager?.ShowGameStatusBottomView();
    }

    /// <summary>
    /// A null zone leaves the row with no zone and no text.
    /// </summary>
    protected virtual void TimeZoneSelected(SETimeZone timeZone)
    {
        TimeZoneViewItem.TimeZone = timeZone;
        TimeZoneViewItem.Info = timeZone?.DisplayName;
        ViewManager?.DismissTimeZoneBottomView();
    }

    /// <summary>
    /// A picked Venue takes priority over the existing event's stored location. With neither, the
    /// location fields keep their current values.
    /// </summary>
    public virtual void UpdateLocationItems()
    {
        if (Venue is not null)
        {
            ShowLocationDetails = true;
            LocationName = Venue.Name;
            LocationAddress = Venue.Address.ShortAddress();
            LocationDetails = Subvenue is not null ? Subvenue.Name : string.Empty;
        }
        else if (Event is not null)
        {
            ShowLocationDetails = true;
            LocationName = Event?.LocationName ?? string.Empty;
            LocationAddress = Event?.LocationAddress ?? string.Empty;
            LocationDetails = Event?.LocationDescription ?? string.Empty;
        }
    }

    #endregion

    /// <summary>
    /// In edit mode, restores every form field from Event. In create mode, it only fills in
    /// defaults that have not been set yet. It relies on TimeZonesViewItems and OpponentOptions
    /// already being loaded.
    /// </summary>
    protected virtual void UpdateItems()
    {
        if (IsEditGame)
        {
            GameStatusViewItem.GameStatus = Event?.GameDetails?.EventStatusGame ?? EventStatus.Scheduled;
            GameStatusViewItem.Info = GameStatusViewItem.GameStatus.EventStatusToString();

            var selector = GameStatusOptions.FirstOrDefault(x => x.Value == GameStatusViewItem.GameStatus);
            if (selector != null)
            {
                selector.IsSelected = true;
            }

            var startDateTime = Event?.StartDateTimeInTimeZone();

            StartDateTimeViewItem.DateTime = startDateTime.Value;
            StartDateTimeViewItem.DateTimeSpan = new TimeSpan(startDateTime.Value.Hour, startDateTime.Value.Minute, 0);

            // if there is not local timezone, let's assign the default one
            Event.LocalTimezone ??= TimeZoneInfo.Local.Id;

            // Update selected timezone
            if (!string.IsNullOrWhiteSpace(Event?.LocalTimezone))
            {
                // Matches the stored zone against either the identifier or the display name,
                // ignoring case; if no match is found, the zone row stays unchanged.
                var tz = TimeZonesViewItems?.OfType<TimeZoneViewItem>().FirstOrDefault(x => x.Value?.Identifier.EqualsIgnoreCase(Event.LocalTimezone) == true ||
                                                                                            x.Value?.DisplayName.EqualsIgnoreCase(Event.LocalTimezone) == true);

                if (tz != null)
                {
                    tz.Selected = true;
                    TimeZoneViewItem.TimeZone = tz.Value;
                    TimeZoneViewItem.Info = tz.Value?.DisplayName;
                }
            }

            HideTime = Event.TbdTime;
            StartDateTimeViewItem.ShowTime = HideTime == false;

            // The duration is end minus start in minutes; for example, 19:00 to 20:30 gives 90,
            // which DurationSelected marks as the 90-minute option.
            var endDateTime = Event?.EndDateTimeInTimeZone();
            TimeSpan? diff = endDateTime - startDateTime;
            var duration = (int)diff.Value.TotalMinutes;
            DurationSelected(duration);

            var team1 = Event.GameDetails?.Team1;
            var team2 = Event.GameDetails?.Team2;

            // The side whose id equals this team's id is ours and the other side is the opponent;
            // if team1 does not match, team2 is taken as ours.
            var isTeam1 = string.Equals(team1?.Id, Team.Id);
            var teamScore = isTeam1 ? team1 : team2;
            var opponentScore = isTeam1 ? team2 : team1;
            OpponentSelected(opponentScore?.Id);

            // An opponent that is not among the loaded pages gets a selector built from the id and
            // name in the game details.
            if (SelectedOpponent == null)
            {
                SelectedOpponent = new TeamSelector
                {
                    Team = new TSTeam { Id = opponentScore?.Id ?? string.Empty, Name = opponentScore?.Name ?? string.Empty },
                    IsSelected = true,
                    TeamName = opponentScore?.Name ?? string.Empty
                };
            }

            UpdateLocationItems();

            IsHome = teamScore.IsHomeTeam;
            // A missing arrival time becomes 0, which shows no "early" suffix.
            var arrivalTime = Event?.GameArrivalTime() ?? 0;
            ArrivalTimeSelected(arrivalTime);

            if (UniformViewItem != null)
            {
                var teamUniform = Event?.GetTeamUniform() ?? string.Empty;
                UniformViewItem.Value = teamUniform;
            }

            if (TeamNotesViewItem != null)
            {
                var teamNotes = Event?.GetTeamPrivateNotes() ?? string.Empty;
                TeamNotesViewItem.Value = teamNotes;
            }

            #region Edit Game Affiliate/Org

            // Affiliated games fill the read-only header from the scheduling org and the event.
            IsAffiliatedGame = Event.IsAffiliated;
            if (Event.IsAffiliated)
            {
                GameOrgInitials = Event.ScheduledBy?.OrgName?.GetInitials();
                GameOrgLogoUrl = Event.ScheduledBy?.OrgLogoUrl;
                GameTitle = Event.Title;
                GameScheduledBy = string.Format(BuildLocalizedString("ScheduledBy").Localized, Event?.ScheduledBy?.OrgName);
                GameTime = Event.EventTimeFormatted();
                var dateTime = Event.StartDateTimeInTimeZone();
                if (dateTime.HasValue)
                {
                    // Shows weekday, month and day, or the localized "Today" with month and day.
                    GameDate = !dateTime.Value.IsToday() ? $"{dateTime:dddd, MMMM dd}" : $"{AppRes.Today}, {dateTime:MMMM dd}";
                }

                if (!string.IsNullOrEmpty(Event.LocationAddress))
                {
                    GameLocationName = Event.LocationName;
                    GameLocationDetails = Event.LocationAddress;
                    GameLocationDescription = Event.LocationDescription;
                }
                else
                {
                    // With no address, the name shows localized TBD, the details are cleared and
                    // the description keeps its previous value.
                    GameLocationName = BuildLocalizedString("Tbd").Localized;
                    GameLocationDetails = null;
                }
            }

            #endregion
        }
        else
        {
            var localTimeZoneCode = _calendarService.GetTimeZoneCode(TimeZoneInfo.Local.Id);
            var localTZ = TimeZonesViewItems?.OfType<TimeZoneViewItem>().FirstOrDefault(x => x.Value?.Identifier.EqualsIgnoreCase(TimeZoneInfo.Local.Id) == true ||
                                                                                             x.Value?.DisplayName.EqualsIgnoreCase(TimeZoneInfo.Local.Id) == true);
            // Preselects the device zone only when no zone has been chosen yet, so an earlier pick
            // survives later UpdateItems calls.
            if (localTZ != null && TimeZoneViewItem.TimeZone == null)
            {
                localTZ.Selected = true;
                TimeZoneViewItem.TimeZone = localTZ.Value;
                TimeZoneViewItem.Info = localTZ.Value.DisplayName;
            }

            if (_appliedSelectedDate != SelectedDate)
            {
                StartDateTimeViewItem.DateTime = SelectedDate;
                _appliedSelectedDate = SelectedDate;
            }
        }
    }

    /// <summary>
    /// Acts only on query updates. The entries are removed so they are not applied again. A missing
    /// key yields null, so an update without Venue or SubVenue clears that property.
    /// </summary>
    protected override void ApplyQueryAttributes(bool isUpdating, IDictionary<string, object> query)
    {
        if (isUpdating == false)
        {
            return;
        }

        query.Remove("SubVenue", out var subVenue);
        Subvenue = subVenue as Services.Models.SubVenue;
        query.Remove("Venue", out var venue);
        Venue = venue as Services.Models.Venue;
    }

    #endregion
}
