/*
 * Backs the page for creating or editing a calendar event, either single or recurring.
 * LoadPageAsync fetches time zones and, for a recurring event, its series, then UpdateItems fills
 * the form items that ItemsInitialization built. Callbacks from those items update shared state:
 * the Frequency rule, the week-day flags, the start and end times, and the location fields.
 * CreateEvent turns that state into a single or series request, saving any new venue first and
 * converting the picker's wall-clock times through the chosen time zone. After each save or delete
 * it refreshes the team's events through AssignUpcomingAndPastEventsAsync, broadcasts a message
 * and navigates back. DeleteEventAsync and UpdateSeriesEventToEventAsync remove an event or split
 * one occurrence out of its series.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using CommunityToolkit.Mvvm.Messaging.Messages;
using LanvaNix._Common;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.QueryProperty;
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;
using LanvaNix.Common;
using LanvaNix.Features.Schedules.ManageEvents;
using LanvaNix.Services;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using LanvaNix.Services.RateApp;
using System;
using LanvaNix.ExtensionMethods;
using System.Linq;
using LanvaNix.Extensions;

namespace LanvaNix.Features
{
    [QueryProperty(nameof(Team), "TSTeam")]
    [QueryProperty(nameof(Event), "Event")]
    [QueryProperty(nameof(SelectedDate), "SelectedDate")]
    public partial class ManageEventViewModel : BaseQueryAttributableViewModel
    {
        /// <summary>
        /// The page this view model drives. Every show, hide, bottom-sheet and title call goes
        /// through it with ?., so those calls do nothing while it is null, for example after
        /// Dispose.
        /// </summary>
        public ManageEventPage ViewManager { get; set; }

        /// <summary>
        /// Team the event belongs to. It arrives as the TSTeam query property, or is filled from
        /// the event in LoadPageAsync or from the event's principal team in
        /// SaveVenueAndSubVenueAsync. New events are created under its Id, and it is passed to
        /// AssignUpcomingAndPastEventsAsync after every save or delete.
        /// </summary>
        public TSTeam Team { get; set; }

        /// <summary>
        /// Venue picked on the location search page and set when navigation returns here. An Id of
        /// 0 marks one not yet created on the server, which SaveVenueAsync then creates.
        /// </summary>
        public Venue Venue { get; set; }

        /// <summary>
        /// Sub-venue picked with the venue. An Id of 0 means SaveSubVenueAsync still has to create
        /// it, and only once the venue has a server id.
        /// </summary>
        public SubVenue Subvenue { get; set; }

        /// <summary>
        /// Event being edited, from the Event query property. Null means the page is creating a new
        /// event, and most branches below choose between the two modes on this value.
        /// </summary>
        public Event Event { get; set; }

        /// <summary>
        /// Series of the edited event, loaded only when Event has an EventSeriesId. A non-null
        /// value makes CreateEvent and DeleteEventAsync ask whether to act on one occurrence or on
        /// the following ones too.
        /// </summary>
        public SerieEvent EventSerie { get; set; }

        /// <summary>
        /// Day chosen on the calendar that opened the page, used as the start date only for a new
        /// event. If no value is passed it keeps DateTime's default of 1 January of year 1.
        /// </summary>
        public DateTime SelectedDate { get; set; }

        protected CalendarService _calendarService { get; }

        protected LocationService LocationService { get; }

        protected TeamService TeamService { get; }

        /// <summary>
        /// Client for the calendar create, modify and delete calls. It is kept separate from
        /// _calendarService, which supplies the time zones, the series lookup and the schedule
        /// refresh.
        /// </summary>
        protected SECalendarRefitProviderServices CalendarProvider { get; }

        [ObservableProperty]
        private bool isEditingEvent;

        /// <summary>
        /// Toggle sent as WithNotification on every request. UpdateItems switches it off when an
        /// existing event is loaded.
        /// </summary>
        public GenericRadioButtonViewItem NotifyTeamViewItem { get; set; }

        public GenericEntryViewItem EventNameViewItem { get; set; }

        public GenericRadioButtonViewItem AllDayViewItem { get; set; }

        public GenericRadioButtonViewItem TimeTBDViewItem { get; set; }

        /// <summary>
        /// Holds the start as a date (DateTime) plus a separate time of day (DateTimeSpan). The
        /// save code takes only the date part of DateTime and adds DateTimeSpan to it.
        /// </summary>
        public GenericDateTimeViewItem StartDateTimeViewItem { get; set; }

        /// <summary>
        /// Shows only a time, because ShowDate is false. The saved end is always built on the
        /// start's date using this item's DateTimeSpan.
        /// </summary>
        public GenericDateTimeViewItem EndDateTimeViewItem { get; set; }

        /// <summary>
        /// Carries the chosen SETimeZone. GetTimeZoneInfo looks up its Identifier as a system time
        /// zone when saving.
        /// </summary>
        public GenericTimeZoneViewItem TimeZoneViewItem { get; set; }

        /// <summary>
        /// Shows the summary text of the recurrence rule, and tapping it opens the frequency sheet.
        /// For an existing non-recurring event, UpdateItems removes the tap command.
        /// </summary>
        public GenericPickerViewItem FrequencyViewItem { get; set; }

        public GenericInfoViewItem ChooseLocationViewItem { get; set; }

        public GenericEventStatusViewItem EventStatusViewItem { get; set; }

        public GenericDeleteItemCellViewItem DeleteItemCellViewItem { get; set; }

        public GenericEntryViewItem DescriptionViewItem { get; set; }

        /// <summary>
        /// Lets the first start-date change after an existing recurring event loads keep the series
        /// end date read from the server, instead of resetting it to a default.
        /// StartDateTimeChanged clears it on that first change.
        /// </summary>
        private bool firtsTime = true;

        [ObservableProperty]
        private ObservableCollection<ViewItem> timeZonesViewItems;

        /// <summary>
        /// The three statuses offered in the status sheet. EventStatusChanged clears the previous
        /// IsSelected mark before setting a new one, so one option at most is marked after a pick.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<SelectorEventStatus> eventStatusOptions = new() {
            new SelectorEventStatus {
                Value = EventStatus.Scheduled
            },
            new SelectorEventStatus {
                Value = EventStatus.Postponed
            },
            new SelectorEventStatus {
                Value = EventStatus.Cancelled
            },
        };

        /// <summary>
        /// Time zones from the calendar service, kept so GetDateTimeInAPITimeZone can find the
        /// picked zone's offset string when it has no TimeZoneInfo.
        /// </summary>
        public List<SETimeZone> SETimeZones { get; set; } = [];

        public string TimeZoneBottomViewHeader { get; set; }

        /// <summary>
        /// Labels whose positions equal the numeric Frequency.Repeats values.
        /// ShowFrequencySelection indexes this list by the enum, and SaveFrequency casts the index
        /// back. Their order must therefore stay Never, Daily, Weekly, Every2Weeks, Monthly.
        /// </summary>
        public List<string> FrequencyList { get; set; }
        /// <summary>
        /// Current recurrence rule shared by the form. LoadPageAsync resets it to Never and
        /// UpdateItems fills it from the series. SaveFrequency replaces it as a whole, and
        /// CreateEventAsync reads it to choose between a single and a series request.
        /// </summary>
        public Frequency Frequency;

        [ObservableProperty]
        private string selectedFrequency;

        public string FrequencyBottomViewHeader { get; set; }

        /// <summary>
        /// Two labels for the monthly options. Index 0 is the day-of-month rule and index 1 the
        /// weekday-occurrence rule, matching the Frequency.Monthly values that SaveFrequency and
        /// ShowFrequencySelection convert to and from.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<string> monthDaysList;

        [ObservableProperty]
        private string selectedMonthDay;

        /// <summary>
        /// WeekDay01 to WeekDay07 are Monday through Sunday, as copied to and from the series Day
        /// fields. The WeekDays array puts WeekDay07 first, so its index 0 is Sunday, as in
        /// DayOfWeek.
        /// </summary>
        [ObservableProperty]
        private bool weekDay01;

        [ObservableProperty]
        private bool weekDay02;

        [ObservableProperty]
        private bool weekDay03;

        [ObservableProperty]
        private bool weekDay04;

        [ObservableProperty]
        private bool weekDay05;

        [ObservableProperty]
        private bool weekDay06;

        [ObservableProperty]
        private bool weekDay07;

        /// <summary>
        /// Last day of the recurrence as shown in the sheet. CreateEventAsync uses only its date
        /// and sets the time to 23:59.
        /// </summary>
        [ObservableProperty]
        private DateTime endsFrequency;

        /// <summary>
        /// Set by IsFrequencyDataValid when a weekly rule has no day chosen, so the sheet can show
        /// its error.
        /// </summary>
        [ObservableProperty]
        private bool weekDaysInvalid;

        /// <summary>
        /// LocationName, LocationAddress and LocationDetails are what UpdateLocationItems shows.
        /// Series requests and the split-off single event take their location text from these,
        /// falling back to the event's fields only when these are null.
        /// </summary>
        [ObservableProperty]
        private string locationName;

        [ObservableProperty]
        private string locationAddress;

        [ObservableProperty]
        private string locationDetails;

        /// <summary>
        /// True when there is no venue and no stored location to show. UpdateLocationItems passes
        /// it to the page to toggle the empty location cell.
        /// </summary>
        [ObservableProperty]
        private bool showEmptyLocationCell;

        private ICommand createEventCommand;
        /// <summary>
        /// Created once on first access. Each execution calls CreateEvent, which does its work on a
        /// thread-pool task.
        /// </summary>
        public ICommand CreateEventCommand => createEventCommand ??= new Command(CreateEvent);

        /// <summary>
        /// Latest allowed end of a recurrence, 364 days after the start date; a start of 1 March
        /// 2025 gives 28 February 2026. Because it is computed, StartDateTimeChanged raises its
        /// change notification.
        /// </summary>
        public DateTime EndsFrequencyMaxDate => StartDateTimeViewItem?.DateTime.AddDays(364) ?? DateTime.Now.AddDays(364);

        /// <summary>
        /// Each service is required: a null one throws ArgumentNullException before any form item
        /// is created. The two bottom-sheet headers are localized once here.
        /// </summary>
        public ManageEventViewModel(CalendarService calendarService, LocationService locationService, SECalendarRefitProviderServices calendarProvider, TeamService teamService)
        {
            _calendarService = calendarService ?? throw new ArgumentNullException(nameof(calendarService));

            LocationService = locationService ?? throw new ArgumentNullException(nameof(locationService));

            CalendarProvider = calendarProvider ?? throw new ArgumentNullException(nameof(calendarProvider));

            TeamService = teamService ?? throw new ArgumentNullException(nameof(teamService));

            TimeZoneBottomViewHeader = BuildLocalizedString("TimeZone").Localized;

            FrequencyBottomViewHeader = BuildLocalizedString("Repeats").Localized;

            // Queues creation of the form items on the main thread. UpdateItems and the change
            // callbacks read these items, so they depend on that queued work having run.
            ItemsInitialization();
        }


        protected async override Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
        {
            // Time zones are loaded first because both BuildTimeZoneList and the time-zone
            // preselection in UpdateItems need them.
            SETimeZones = await _calendarService.GetTimeZonesAsync();

            List<ViewItem> timeZonesItems = BuildTimeZoneList(SETimeZones);
            TimeZonesViewItems = new ObservableCollection<ViewItem>(timeZonesItems);

            // A team passed in the query wins; otherwise the team comes from the event being
            // edited.
            Team ??= Event.EventTeam();
            if (!string.IsNullOrWhiteSpace(Event?.EventSeriesId))
            {
                // Only events with a series id load their series. The team id falls back to the
                // event's own team when Team is still null.
                EventSerie = await _calendarService.GetCalendarSerieEventByIdAsync(Team?.Id ?? Event.EventTeam()?.Id, Event.EventSeriesId, false);
            }

            // Resets the rule to non-repeating on every load. For a recurring event, UpdateItems
            // then overwrites the parts it reads from EventSerie.
            Frequency = new Frequency() { Repeat = Frequency.Repeats.Never };
            Title = Event == null ? BuildLocalizedString("NewEvent").Localized : BuildLocalizedString("EditEvent").Localized;
            ViewManager?.UpdateTitle(Event);
            // Runs last so that the series, the time-zone list and Frequency are all in place
            // before the form is filled.
            UpdateItems();
        }

        protected override void Dispose(bool disposing)
        {
            // Drops the page reference so the view model no longer holds the page. Later
            // ViewManager?. calls simply do nothing.
            ViewManager = null;

            base.Dispose(disposing);
        }

        private void ItemsInitialization()
        {
            // Creates every form item with localized titles and wires its callbacks to the methods
            // below: all-day, TBD, start date and start time changes, and the status, time-zone,
            // frequency, location and delete taps.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                NotifyTeamViewItem = new GenericRadioButtonViewItem()
                {
                    Title = BuildLocalizedString("NotifyTeam").Localized
                };

                EventNameViewItem = new GenericEntryViewItem()
                {
                    Title = BuildLocalizedString("EventName").Localized,
                    Placeholder = BuildLocalizedString("EventName").Localized,
                    ShowMessageError = false,
                    MessageError = BuildLocalizedString("Valuerequired").Localized,
                };

                AllDayViewItem = new GenericRadioButtonViewItem()
                {
                    Title = BuildLocalizedString("AllDay").Localized,
                    ValueChangedAction = AllDayValueChanged
                };

                EventStatusViewItem = new GenericEventStatusViewItem
                {
                    EventStatus = EventStatus.Scheduled,
                    Title = BuildLocalizedString("Status").Localized,
                    Info = EventStatus.Scheduled.EventStatusToString(),
                    RightImageSource = new FileImageSource { File = ImageResourceManager.ChevronUpDown },
                    TapCommand = new RelayCommand(ShowEventStatusList)
                };

                TimeTBDViewItem = new GenericRadioButtonViewItem()
                {
                    Title = BuildLocalizedString("TimeTBD").Localized,
                    ValueChangedAction = TimeTBDValueChanged
                };

                StartDateTimeViewItem = new GenericDateTimeViewItem()
                {
                    Title = BuildLocalizedString("Starts").Localized,
                    DateTimeChangedAction = StartDateTimeChanged,
                    TimeChangedAction = StartTimeChanged
                };

                // The start defaults to today at the next whole hour and the end one hour later;
                // at 14:20 that is 15:00 to 16:00. Only the hour is kept, so at 23:20 the start
                // time becomes 00:00 on today's date.
                var date = DateTime.Now.AddHours(1);
                StartDateTimeViewItem.DateTime = DateTime.Now;
                StartDateTimeViewItem.DateTimeSpan = new TimeSpan(date.Hour, 0, 0);

                EndDateTimeViewItem = new GenericDateTimeViewItem()
                {
                    Title = BuildLocalizedString("Ends").Localized,
                    ShowDate = false
                };

                var enddate = DateTime.Now.AddHours(2);
                EndDateTimeViewItem.DateTime = DateTime.Now;
                EndDateTimeViewItem.DateTimeSpan = new TimeSpan(enddate.Hour, 0, 0);
                // The end's earliest allowed time starts equal to the start time. StartTimeChanged
                // later raises it to 30 minutes after the start.
                EndDateTimeViewItem.MinTimeSpan = StartDateTimeViewItem.DateTimeSpan;

                TimeZoneViewItem = new GenericTimeZoneViewItem()
                {
                    Title = BuildLocalizedString("TimeZone").Localized,
                    RightImageSource = new FileImageSource { File = ImageResourceManager.ChevronUpDown },
                    TapCommand = new RelayCommand(ShowTimeZoneList)
                };

                FrequencyViewItem = new GenericPickerViewItem()
                {
                    RightImageSource = new FileImageSource { File = ImageResourceManager.ChevronUpDown },
                    TapCommand = new RelayCommand<GenericPickerViewItem>(ShowFrequencySelection)
                };

                // TapCommand is the command generated from the SelectLocation method.
                ChooseLocationViewItem = new GenericInfoViewItem()
                {
                    Title = BuildLocalizedString("ChooseLocation").Localized,
                    RightImageSource = new FileImageSource { File = ImageResourceManager.Position },
                    TapCommand = SelectLocationCommand
                };

                FrequencyList = new List<string>(5)
                {
                    Frequency.Repeats.Never.RepeatsToString(),
                    Frequency.Repeats.Daily.RepeatsToString(),
                    Frequency.Repeats.Weekly.RepeatsToString(),
                    Frequency.Repeats.Every2Weeks.RepeatsToString(),
                    Frequency.Repeats.Monthly.RepeatsToString()
                };

                DescriptionViewItem = new GenericEntryViewItem()
                {
                    Title = BuildLocalizedString("Description").Localized,
                    Placeholder = BuildLocalizedString("Description").Localized,
                    ShowMessageError = false
                };

                // Built visible on every page. For a new event, UpdateItems asks the page to hide
                // the delete option.
                DeleteItemCellViewItem = new GenericDeleteItemCellViewItem
                {
                    Title = BuildLocalizedString("DeleteEvent").Localized,
                    IsVisible = true,
                    TapCommand = new AsyncRelayCommand(DeleteEventAsync)
                };
            });
        }

        /// <summary>
        /// Copies either defaults (new event) or the loaded event and series into the form items.
        /// It must run after the items, the time-zone list, Frequency and EventSerie are set, which
        /// LoadPageAsync ensures.
        /// </summary>
        protected virtual void UpdateItems()
        {
            if (Event == null)
            {
                var localTimeZone = _calendarService.GetTimeZoneCode(TimeZoneInfo.Local.Id);
                // Pre-selects the device's zone by comparing TimeZoneInfo.Local.Id with each
                // item's Identifier, ignoring case; the type check skips headers. A zone that is
                // already chosen is kept.
                var localCode = (TimeZoneViewItem)TimeZonesViewItems.FirstOrDefault(x => x is TimeZoneViewItem && ((TimeZoneViewItem)x).Value.Identifier.Equals(TimeZoneInfo.Local.Id, StringComparison.InvariantCultureIgnoreCase));
                if (localCode != null && TimeZoneViewItem.TimeZone == null)
                {
                    localCode.Selected = true;
                    TimeZoneViewItem.TimeZone = localCode.Value;
                    TimeZoneViewItem.Info = localCode.Value.DisplayName;
                }

                // Sets the does-not-repeat text only when the frequency row has no text yet.
                if (FrequencyViewItem?.Value == null)
                {
                    FrequencyViewItem.Value = BuildLocalizedString("DoesNotRepeat").Localized;
                    SelectedFrequency = FrequencyList[0];
                }

                // A new event starts on the day picked in the calendar, and the time of day set in
                // ItemsInitialization stays.
                var newStartTime = SelectedDate;

                StartDateTimeViewItem.DateTime = newStartTime;

                // Builds the monthly labels from the start date so the frequency sheet can open on
                // them.
                InitializeMonthDaysList(StartDateTimeViewItem.DateTime);

                ViewManager?.HideDeleteEventOption();
            }
            else
            {
                // Notification defaults to off when editing; the user must switch it on to notify
                // the team of the change.
                NotifyTeamViewItem.Active = false;

                EventStatusViewItem.EventStatus = Event?.EventStatus ?? EventStatus.Scheduled;
                EventStatusViewItem.Info = EventStatusViewItem.EventStatus.EventStatusToString();

                // Marks the matching sheet option so the status sheet opens on the event's current
                // status.
                var currentEventStatusSelected = EventStatusOptions.FirstOrDefault(x => x.Value == EventStatusViewItem.EventStatus);
                if (currentEventStatusSelected != null)
                {
                    currentEventStatusSelected.IsSelected = true;
                }

                EventNameViewItem.Value = Event?.Title ?? string.Empty;

                // AllDayEvent is nullable, and a missing value counts as false.
                AllDayViewItem.Active = Event.AllDayEvent ?? false;

                TimeTBDViewItem.Active = Event.TbdTime;

                if (!string.IsNullOrWhiteSpace(Event.LocalTimezone))
                {
                    var currentTimeZone = (TimeZoneViewItem)TimeZonesViewItems.FirstOrDefault(x => x is TimeZoneViewItem && ((TimeZoneViewItem)x).Value.Identifier.Equals(Event.LocalTimezone, StringComparison.InvariantCultureIgnoreCase));
                    if (currentTimeZone != null)
                    {
                        currentTimeZone.Selected = true;
                        TimeZoneViewItem.TimeZone = currentTimeZone.Value;
                        TimeZoneViewItem.Info = currentTimeZone.Value.DisplayName;
                    }
                }

                if (Event.StartDateTime != null)
                {
                    // Converts the stored start into the event's zone through the extension, then
                    // splits it into the date item and an hours-and-minutes span. Seconds are
                    // dropped.
                    var eventCurrentTime = Event.StartDateTimeInTimeZone();

                    StartDateTimeViewItem.DateTime = eventCurrentTime.Value;

                    StartDateTimeViewItem.DateTimeSpan = new TimeSpan(eventCurrentTime.Value.Hour, eventCurrentTime.Value.Minute, 0);
                }

                if (Event.EndDateTime != null)
                {
                    // Same split for the end. Only its time of day is used later, because saving
                    // rebuilds the end on the start's date.
                    var eventEndTime = Event.EndDateTimeInTimeZone();

                    EndDateTimeViewItem.DateTime = eventEndTime.Value;

                    EndDateTimeViewItem.DateTimeSpan = new TimeSpan(eventEndTime.Value.Hour, eventEndTime.Value.Minute, 0);
                }

                // Builds the monthly labels from the loaded start date, not today.
                InitializeMonthDaysList(StartDateTimeViewItem.DateTime);

                // A single event cannot become a series from this page: the summary text is fixed
                // and the tap command removed.
                if (string.IsNullOrWhiteSpace(Event.EventSeriesId))
                {
                    FrequencyViewItem.Value = BuildLocalizedString("DoesNotRepeat").Localized;
                    FrequencyViewItem.TapCommand = null;
                }
                else
                {
                    //Event is recurring

                    Frequency.Repeat = FrequencyCode(EventSerie?.Frequency);
                    // The server stores every-two-weeks as weekly with interval 2, the same way
                    // CreateEventAsync sends it, so that pair maps back to Every2Weeks.
                    if (Frequency.Repeat == Frequency.Repeats.Weekly && EventSerie.Interval == 2)
                    {
                        Frequency.Repeat = Frequency.Repeats.Every2Weeks;
                    }

                    // The series end is read in the event's own zone. With no end date, the rule's
                    // end is DateTime's default value.
                    Frequency.End = EventSerie?.EndDateTime?.DateTimeInTimeZone(Event.LocalTimezone) ?? default;
                    EndsFrequency = Frequency.End;

                    if (Frequency.Repeat == Frequency.Repeats.Weekly && EventSerie.Interval == 2)
                    {
                        Frequency.Repeat = Frequency.Repeats.Every2Weeks;
                    }

                    if (Frequency.Repeat == Frequency.Repeats.Weekly || Frequency.Repeat == Frequency.Repeats.Every2Weeks)
                    {
                        WeekDay01 = EventSerie.Day.Monday;
                        WeekDay02 = EventSerie.Day.Tuesday;
                        WeekDay03 = EventSerie.Day.Wednesday;
                        WeekDay04 = EventSerie.Day.Thursday;
                        WeekDay05 = EventSerie.Day.Friday;
                        WeekDay06 = EventSerie.Day.Saturday;
                        WeekDay07 = EventSerie.Day.Sunday;

                        // Sunday comes first, so WeekDays[(int)DayOfWeek] is the flag for that
                        // day. A Monday-and-Wednesday series gives [false, true, false, true,
                        // false, false, false].
                        Frequency.WeekDays = new bool[] { WeekDay07, WeekDay01, WeekDay02, WeekDay03, WeekDay04, WeekDay05, WeekDay06 };
                    }

                    if (Frequency.Repeat == Frequency.Repeats.Monthly)
                    {
                        // A non-zero MonthDay means the series was saved with a day-of-month rule.
                        // CreateEventAsync sets MonthDay only for that rule and DayStep for the
                        // weekday rule.
                        if (EventSerie.MonthDay != 0)
                        {
                            Frequency.MonthlyValue = Frequency.Monthly.MonthDay;
                        }
                        else
                        {
                            Frequency.MonthlyValue = Frequency.Monthly.WeekDay;
                        }
                    }

                    FrequencyViewItem.Value = FrequencyToString(Frequency);
                }

                DescriptionViewItem.Value = Event.Description;

                // An all-day event applies the all-day layout and returns early. Calling
                // TimeTBDValueChanged with false would show the end and time-zone cells again and
                // turn the start time back on.
                if (Event.AllDayEvent == true)
                {
                    AllDayValueChanged(AllDayViewItem.Active);
                    return;
                }

                TimeTBDValueChanged(Event.TbdTime);
            }
        }

        /// <summary>
        /// Maps the server's frequency string to the picker enum. Matching is case-sensitive, and
        /// null, blank or any other value gives Never. Every2Weeks never comes from here;
        /// UpdateItems derives it from the interval.
        /// </summary>
        public static Frequency.Repeats FrequencyCode(string frequency)
        {
            if (string.IsNullOrWhiteSpace(frequency))
            {
                return Frequency.Repeats.Never;
            }

            return frequency switch
            {
                "daily" => Frequency.Repeats.Daily,
                "weekly" => Frequency.Repeats.Weekly,
                "monthly" => Frequency.Repeats.Monthly,
                _ => Frequency.Repeats.Never
            };
        }

        /// <summary>
        /// Refreshes the location cell from a newly picked venue, or else from the edited event's
        /// stored location, and tells the page whether to show the empty-location cell.
        /// </summary>
        public virtual void UpdateLocationItems()
        {
            ShowEmptyLocationCell = true;

            if (Venue != null)
            {
                ShowEmptyLocationCell = false;
                LocationName = Venue.Name;
                LocationAddress = Venue.Address.ShortAddress();

                if (Subvenue != null)
                {
                    LocationDetails = Subvenue.Name;
                }
                else
                {
                    // Picking a venue without a sub-venue also clears the edited event's sub-venue
                    // id and description. Otherwise GetSubVenueIdString and the location fallbacks
                    // would carry the old sub-venue into the request.
                    LocationDetails = string.Empty;

                    if (Event != null)
                    {
                        Event.SubvenueId = null;
                        Event.LocationDescription = null;
                    }
                }
            }
            else if (Event != null)
            {
                // With no newly picked venue, an edited event shows its stored location. The empty
                // cell appears only when both name and address are blank.
                LocationName = Event?.LocationName ?? string.Empty;
                LocationAddress = Event?.LocationAddress ?? string.Empty;
                LocationDetails = Event?.LocationDescription ?? string.Empty;
                ShowEmptyLocationCell = string.IsNullOrWhiteSpace(LocationName) && string.IsNullOrWhiteSpace(LocationAddress);
            }

            // A new event with no venue leaves the flag true, so the empty-location cell is shown.
            ViewManager?.ShowOrHideCellItem(ShowEmptyLocationCell, "emptyLocationItemView");
        }

        /// <summary>
        /// A time to be decided removes the start time, the end time and the time zone from view.
        /// The values stay set and are still sent when saving.
        /// </summary>
        protected virtual void TimeTBDValueChanged(bool timeTBD)
        {
            StartDateTimeViewItem.ShowTime = !timeTBD;

            ViewManager?.ShowOrHideCellItem(!timeTBD, "endDateTimeItemView");
            ViewManager?.ShowOrHideCellItem(!timeTBD, "timeZoneItemView");
        }

        /// <summary>
        /// All-day hides the same cells as TBD and the TBD toggle itself, since a time to be
        /// decided has no meaning for an all-day event.
        /// </summary>
        protected virtual void AllDayValueChanged(bool allDayValue)
        {
            StartDateTimeViewItem.ShowTime = !allDayValue;

            ViewManager?.ShowOrHideCellItem(!allDayValue, "timeTBDItemView");
            ViewManager?.ShowOrHideCellItem(!allDayValue, "endDateTimeItemView");
            ViewManager?.ShowOrHideCellItem(!allDayValue, "timeZoneItemView");
        }

        protected virtual void ShowEventStatusList()
        {
            ViewManager?.ShowEventStatusBottomView();
        }

        /// <summary>
        /// Before opening the sheet, passes the chosen zone's identifier to
        /// UpdateSelectedTimeZoneItem so the list reflects the current choice.
        /// </summary>
        protected virtual void ShowTimeZoneList()
        {
            if (TimeZonesViewItems is not null)
            {
                // Mark as selected the current TimeZone option
                TimeZonesViewItems.UpdateSelectedTimeZoneItem(TimeZoneViewItem?.TimeZone?.Identifier);
            }
            ViewManager?.ShowTimeZoneBottomView();
        }

        /// <summary>
        /// Loads the sheet's controls from the saved Frequency before showing it, so edits left
        /// unsaved from an earlier opening are discarded. It indexes FrequencyList by the enum
        /// value and MonthDaysList by MonthlyValue, relying on both lists' order.
        /// </summary>
        private void ShowFrequencySelection(ViewItem viewItem) 
        {
            SelectedFrequency = FrequencyList[(int)Frequency.Repeat];

            WeekDay07 = Frequency.WeekDays[0];
            WeekDay01 = Frequency.WeekDays[1];
            WeekDay02 = Frequency.WeekDays[2];
            WeekDay03 = Frequency.WeekDays[3];
            WeekDay04 = Frequency.WeekDays[4];
            WeekDay05 = Frequency.WeekDays[5];
            WeekDay06 = Frequency.WeekDays[6];

            SelectedMonthDay = MonthDaysList[(int)Frequency.MonthlyValue];

            ViewManager?.ShowFrequencyBottomView();
        }

        [RelayCommand]
        private async Task SelectLocation()
        {
            await Navigation.NavigateToAsync(Common.Routes.Instance.LocationSearchRoute, LocationSearchQueryProperty.Create(Team?.OrgDetails?.Id ?? Event?.OrgId), true);
        }

        /// <summary>
        /// Keeps the end at least 30 minutes after the start: a 14:00 start gives a 14:30 minimum.
        /// The sum is a plain TimeSpan, so a 23:45 start gives 1 day 00:15.
        /// </summary>
        protected virtual void StartTimeChanged(TimeSpan time)
        {
            var minTime = time.Add(TimeSpan.FromMinutes(30));

            EndDateTimeViewItem.MinTimeSpan = minTime;
        }

        /// <summary>
        /// Runs when the start date changes. A monthly rule gets labels for the new date. A
        /// repeating rule gets a default end date, except on the first change while editing an
        /// existing event, and its summary text is always redrawn.
        /// </summary>
        protected virtual void StartDateTimeChanged(DateTime start)
        {
            if (Frequency.Repeat == Frequency.Repeats.Monthly)
            {
                InitializeMonthDaysList(start);
            }

            if (Frequency.Repeat != Frequency.Repeats.Never)
            {
                if (!firtsTime || Event == null)
                {
                    UpdatedFrequencyEndDate();
                }

                firtsTime = false;

                FrequencyViewItem.Value = FrequencyToString(Frequency);
            }

            OnPropertyChanged(nameof(EndsFrequencyMaxDate));
        }

        /// <summary>
        /// Builds the two monthly labels from the given date: its day number as an ordinal, and
        /// which occurrence of its weekday it is with the current culture's full day name. The
        /// collection is replaced as a whole.
        /// </summary>
        protected virtual void InitializeMonthDaysList(DateTime dateTime)
        {
            var monthDaysList = new List<string>()
            {
                $"{dateTime.Day.GetOrdinalNumber()} of Month",
                $"{dateTime.GetDayOfWeekOccurrence().GetOrdinalNumber()} {CultureInfo.CurrentCulture.DateTimeFormat.DayNames[(int)dateTime.DayOfWeek]} of Month",
            };

            MonthDaysList = new ObservableCollection<string>(monthDaysList);
        }

        /// <summary>
        /// Chooses a default end from the start date: 5 days for daily, 35 for weekly, 70 for every
        /// two weeks and one year for monthly. From 10 January, a weekly rule ends on 14 February.
        /// Never leaves EndsFrequency unchanged, and Frequency.End is copied from it in every case.
        /// </summary>
        protected virtual void UpdatedFrequencyEndDate()
        {
            switch (Frequency.Repeat)
            {
                case Frequency.Repeats.Daily:
                    EndsFrequency = StartDateTimeViewItem.DateTime.AddDays(5);
                    break;
                case Frequency.Repeats.Weekly:
                    EndsFrequency = StartDateTimeViewItem.DateTime.AddDays(35);
                    break;
                case Frequency.Repeats.Every2Weeks:
                    EndsFrequency = StartDateTimeViewItem.DateTime.AddDays(70);
                    break;
                case Frequency.Repeats.Monthly:
                    EndsFrequency = StartDateTimeViewItem.DateTime.AddYears(1);
                    break;
                default:
                    break;
            }

            Frequency.End = EndsFrequency;
        }

        /// <summary>
        /// Flattens the service's zones into picker rows: the short list first, then a US and
        /// Canada section, then the remaining zones under a More header. Null or empty input gives
        /// an empty list.
        /// </summary>
        protected virtual List<ViewItem> BuildTimeZoneList(List<SETimeZone> timeZones)
        {
            if (timeZones?.Count > 0)
            {
                // The short list comes from the extension and is placed first without a header.
                // The US and Canada section below is drawn from the full list independently of it.
                var uSTimeZoneShortListCodes = timeZones.GetUSTimeZoneShortList();

                var items = new List<ViewItem>();

                if (uSTimeZoneShortListCodes?.Count > 0)
                {
                    items.AddRange(uSTimeZoneShortListCodes.Select(x =>
                        new TimeZoneViewItem()
                        {
                            Value = x,
                            ItemSelectedAction = TimeZoneSelected,
                        }));
                }

                // US and Canadian zones are chosen by exact, case-sensitive country codes and
                // sorted by Name. The remaining zones keep the service's order.
                var us_CaTimezones = (timeZones.Where(x => x.CountryCode != null &&
                    (x.CountryCode.Equals("US") ||
                    x.CountryCode.Equals("CA")))?.OrderBy(x => x.Name).ToList()) ?? [];

                // Everything not in the US and Canada list goes under the More header, and that
                // header appears only after a US and Canada section.
                var restTimezones = timeZones.Except(us_CaTimezones)?.ToList() ?? [];

                if (us_CaTimezones?.Count > 0)
                {
                    items.Add(new TimeZoneHeader() { Title = BuildLocalizedString("UnitedStatesandCanada").Localized });

                    items.AddRange(us_CaTimezones.Select(x =>
                        new TimeZoneViewItem()
                        {
                            Value = x,
                            ItemSelectedAction = TimeZoneSelected,
                        }));

                    if (restTimezones?.Count > 0)
                    {
                        items.Add(new TimeZoneHeader() { Title = BuildLocalizedString("More").Localized });

                        items.AddRange(restTimezones.Select(x =>
                            new TimeZoneViewItem()
                            {
                                Value = x,
                                ItemSelectedAction = TimeZoneSelected,
                            }));
                    }
                }
                else
                {
                    // With no US or Canadian zones, every zone is listed once without a header,
                    // after any short-list rows.
                    items.AddRange(timeZones.Select(x =>
                        new TimeZoneViewItem()
                        {
                            Value = x,
                            ItemSelectedAction = TimeZoneSelected,
                        }));
                }

                return items;
            }

            return [];
        }

        /// <summary>
        /// Called by each time-zone row. It updates the form's zone and its display text, then
        /// closes the sheet.
        /// </summary>
        protected virtual void TimeZoneSelected(SETimeZone timeZone)
        {
            TimeZoneViewItem.TimeZone = timeZone;
            TimeZoneViewItem.Info = timeZone.DisplayName;

            ViewManager?.DismissTimeZoneBottomView();
        }

        [RelayCommand]
        private void EventStatusChanged(SelectorEventStatus eventStatus)
        {
            if (eventStatus != null)
            {
                var currentEventStatusSelected = EventStatusOptions?.FirstOrDefault(x => x.IsSelected);
                if (currentEventStatusSelected != null)
                {
                    currentEventStatusSelected.IsSelected = false;
                }

                eventStatus.IsSelected = true;

                EventStatusViewItem.EventStatus = (EventStatus)(eventStatus?.Value ?? EventStatus.Unknown);
                EventStatusViewItem.Info = eventStatus?.Value.EventStatusToString();
            }

            ViewManager?.CloseEventStatusBottomView();
        }

        [RelayCommand]

        private void SaveFrequency()
        {
            // Builds a new Frequency from the sheet. Each case starts from a new object, so
            // switching from weekly to monthly drops the old week-day flags. If SelectedFrequency
            // is not in the list, IndexOf gives -1, no case matches and the rule stays as it was.
            var repeat = FrequencyList.IndexOf(SelectedFrequency);

            if (!IsFrequencyDataValid((Frequency.Repeats)repeat))
            {
                return;
            }

            switch (repeat)
            {
                case 0:
                    Frequency = new Frequency() { Repeat = Frequency.Repeats.Never };
                    break;
                case 1:
                    Frequency = new Frequency() { Repeat = Frequency.Repeats.Daily, End = EndsFrequency };
                    break;
                case 2:
                    Frequency = new Frequency()
                    {
                        Repeat = Frequency.Repeats.Weekly,
                        WeekDays = new[] { WeekDay07, WeekDay01, WeekDay02, WeekDay03, WeekDay04, WeekDay05, WeekDay06 },
                        End = EndsFrequency
                    };
                    break;
                case 3:
                    Frequency = new Frequency()
                    {
                        Repeat = Frequency.Repeats.Every2Weeks,
                        WeekDays = new[] { WeekDay07, WeekDay01, WeekDay02, WeekDay03, WeekDay04, WeekDay05, WeekDay06 },
                        End = EndsFrequency
                    };
                    break;
                case 4:
                    // Position 0 or 1 in MonthDaysList becomes Frequency.Monthly.MonthDay or
                    // WeekDay through the cast.
                    var monthDayIndex = MonthDaysList.IndexOf(SelectedMonthDay);
                    Frequency = new Frequency() { Repeat = Frequency.Repeats.Monthly, MonthlyValue = (Frequency.Monthly)monthDayIndex, End = EndsFrequency };
                    break;
            }

            FrequencyViewItem.Value = FrequencyToString(Frequency);

            ViewManager?.DismissFrequencyBottomView();
        }

        /// <summary>
        /// Weekly and every-two-weeks rules need at least one day. A failure sets WeekDaysInvalid
        /// and asks the page to animate the error; any other rule clears the flag and passes.
        /// </summary>
        protected virtual bool IsFrequencyDataValid(Frequency.Repeats frequency)
        {
            if (frequency == Frequency.Repeats.Weekly || frequency == Frequency.Repeats.Every2Weeks)
            {
                if (!(WeekDay07 || WeekDay01 || WeekDay02 || WeekDay03 || WeekDay04 || WeekDay05 || WeekDay06))
                {
                    WeekDaysInvalid = true;
                    ViewManager?.AnimateErrorMessage();
                    return false;
                }
            }

            WeekDaysInvalid = false;

            return true;
        }

        /// <summary>
        /// Builds the English summary for the frequency row, with the end as a short month and
        /// two-digit day, such as "Daily until Jan 15" in an English culture.
        /// </summary>
        public string FrequencyToString(Frequency frequency)
        {
            switch (frequency.Repeat)
            {
                case Frequency.Repeats.Never:
                    return "Does Not Repeat";
                case Frequency.Repeats.Daily:
                    return $"Daily until {frequency.End:MMM dd}";
                case Frequency.Repeats.Weekly:
                    return $"Weekly on {FrequencyWeekString()} until {frequency.End:MMM dd}";
                case Frequency.Repeats.Every2Weeks:
                    return $"Every 2 Weeks on {FrequencyWeekString()} until {frequency.End:MMM dd}";
                case Frequency.Repeats.Monthly:
                    if (Frequency.MonthlyValue == Frequency.Monthly.MonthDay)
                    {
                        return $"Monthly until {frequency.End:MMM dd}";
                    }

                    return $"Monthly on {StartDateTimeViewItem.DateTime.GetDayOfWeekOccurrence().GetOrdinalNumber()} {CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedDayNames[(int)StartDateTimeViewItem.DateTime.DayOfWeek]}";
                default:
                    return string.Empty;
            }

            string FrequencyWeekString()
            {
                // Pairs each culture day abbreviation with WeekDays by position. Both start at
                // Sunday, so Monday and Wednesday give "Mon, Wed" in an English culture.
                var selectedDays = CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedDayNames.Where((value, pos) => frequency.WeekDays[pos]);
                return string.Join(", ", selectedDays);
            }
        }

        /// <summary>
        /// Runs the save on a thread-pool task. For a new or non-recurring event it goes straight
        /// to CreateEventAsync; for an occurrence of a series it first asks whether the change
        /// applies to this occurrence only or to the following ones as well.
        /// </summary>
        public virtual void CreateEvent()
        {
            Task.Run(async () =>
            {
                if (Event != null && EventSerie != null)
                {
                    var updateOptions = new string[] { BuildLocalizedString("ThisEvent").Localized, BuildLocalizedString("ThisAndFollowingEvents").Localized };
                    var updateOption = await Alerts.DisplayActionSheetAsync(BuildLocalizedString("UpdateRecurringEventText").Localized, null, null, updateOptions);

                    // Any answer other than the two offered options stops here, and nothing is
                    // saved.
                    if (!updateOptions.Contains(updateOption))
                    {
                        return;
                    }

                    // This occurrence only: UpdateSeriesEventToEventAsync splits it into a single
                    // event. It runs through ExecuteTaskWithLoading and is not awaited.
                    if (updateOption == BuildLocalizedString("ThisEvent").Localized)
                    {
                        ExecuteTaskWithLoading(UpdateSeriesEventToEventAsync);
                    }
                    else
                    {
                        // This and following: while the rule still repeats, CreateEventAsync sends
                        // the edited rule as a series modification.
                        await CreateEventAsync();
                    }
                }
                else
                {
                    await CreateEventAsync();
                }
            });
        }

        /// <summary>
        /// Validates the title, saves any new venue, then sends a single-event request when
        /// Frequency is Never or a series request otherwise, creating or modifying depending on
        /// whether Event is set. It then navigates back.
        /// </summary>
        private async Task CreateEventAsync()
        {
            try
            {
                IsLoading = true;
                // The title is the only required field. A blank one shows the entry's error and
                // stops before anything is saved.
                if (string.IsNullOrWhiteSpace(EventNameViewItem.Value))
                {
                    EventNameViewItem.ShowMessageError = true;
                    IsLoading = false;
                    return;
                }
                else
                {
                    EventNameViewItem.ShowMessageError = false;
                }

                // New venues must be created before their ids are read, because GetVenueIdString
                // and GetSubVenueIdString use the Venue and Subvenue that the save may have
                // replaced.
                await SaveVenueAndSubVenueAsync();

                // Start and end are the picker's wall-clock values converted through the chosen
                // zone.
                var timeZone = GetTimeZoneInfo();
                var startDate = GetStartDateTime(timeZone);
                var endDateTime = GetEndDateTime(timeZone);
                var eventStatus = GetEventStatusString();
                var subVenueId = GetSubVenueIdString();
                var venueId = GetVenueIdString();
                Event updatedEvent = null;
                if (Frequency.Repeat == Frequency.Repeats.Never)
                {
                    // Location text prefers the newly picked venue and sub-venue, then the edited
                    // event's stored values.
                    var newEvent = new SingleEventRequest()
                    {
                        WithNotification = NotifyTeamViewItem?.Active ?? false,
                        Title = EventNameViewItem?.Value,
                        AllDayEvent = AllDayViewItem?.Active ?? false,
                        TbdTime = TimeTBDViewItem?.Active ?? false,
                        StartDateTime = startDate,
                        EndDateTime = endDateTime,
                        LocalTimezone = timeZone?.Id,
                        InitialStartDateTime = startDate,
                        Type = "event",
                        Status = eventStatus,
                        LocationAddress = Venue?.Address?.ShortAddress() ?? Event?.LocationAddress ?? string.Empty,
                        LocationDescription = Subvenue?.Name ?? Event?.LocationDescription ?? string.Empty,
                        LocationName = Venue?.Name ?? Event?.LocationName ?? string.Empty,
                        VenueId = venueId,
                        SubvenueId = subVenueId,
                        Description = DescriptionViewItem?.Value ?? string.Empty,
                    };

                    if (Event == null)
                    {
                        // New event: created under Team.Id. The team's events are then reassigned,
                        // EventAddedMessage is sent and the review criteria count is incremented.
                        var createdEvent = await CalendarProvider.CreateSingleEventAsync(Team.Id, newEvent);
                        await _calendarService.AssignUpcomingAndPastEventsAsync(Team, true);
                        WeakReferenceMessenger.Default.Send(new EventAddedMessage(createdEvent));
                        ReviewApp.Instance.TryIncrementCriteriaCount("GameEventSaved");
                        createdEvent = null;
                    }
                    else
                    {
                        // Editing goes to the event's principal team. NotifiyEventChangedAsync
                        // sends the change message and navigates back itself, so this branch
                        // returns before the shared navigation below.
                        var teamId = Event.GetEventTeamPrincipal()?.id;
                        newEvent.Id = Event.Id;
                        updatedEvent = await CalendarProvider.ModifySingleEventAsync(teamId, Event.Id, newEvent);
                        await NotifiyEventChangedAsync(updatedEvent);
                        IsLoading = false;
                        return;
                    }

                    IsLoading = false;
                }
                else
                {
                    //Complete Date
                    var rangeTime = endDateTime - startDate;
                    // A series needs a positive duration, so an end at or before the start becomes
                    // one hour. Start 15:00 and end 14:30 give −30 minutes, so the duration
                    // becomes 60 and the end 16:00.
                    if (rangeTime.TotalMinutes <= 0)
                    {
                        rangeTime = TimeSpan.FromHours(1);
                        endDateTime = startDate.Add(rangeTime);
                    }

                    // The recurrence ends on its last day at 23:59, ignoring Frequency.End's time
                    // of day. This value is not passed through the time-zone conversion used for
                    // the start.
                    var endFrequency = new DateTime(Frequency.End.Year, Frequency.End.Month, Frequency.End.Day, 23, 59, 0);

                    // The frequency text comes from the enum overload, so every-two-weeks is sent
                    // as weekly with Interval 2. MonthDay, DayStep and Day start empty and are
                    // filled per rule below.
                    var newSerieEvent = new SerieEventRequest()
                    {
                        WithNotification = NotifyTeamViewItem.Active,
                        Title = EventNameViewItem.Value,
                        AllDayEvent = AllDayViewItem.Active,
                        TbdTime = TimeTBDViewItem.Active,
                        StartDateTime = startDate,
                        EndDateTime = endDateTime,
                        LocalTimezone = timeZone?.Id,
                        InitialStartDateTime = startDate,
                        Type = "event",
                        Status = eventStatus,
                        LocationAddress = LocationAddress ?? Event?.LocationAddress ?? string.Empty,
                        LocationDescription = LocationDetails ?? Event?.LocationDescription ?? string.Empty,
                        LocationName = LocationName ?? Event?.LocationName ?? string.Empty,
                        VenueId = venueId,
                        SubvenueId = subVenueId,
                        Description = DescriptionViewItem?.Value ?? string.Empty,
                        RecurInfo = new RecurInfo()
                        {
                            Frequency = FrequencyCode(Frequency.Repeat),
                            DurationMin = (int)rangeTime.TotalMinutes,
                            EndDateTime = endFrequency,
                            Interval = Frequency.Repeat == Frequency.Repeats.Every2Weeks ? 2 : 1,
                            MonthDay = 0,
                            DayStep = 0,
                            Day = new Day() { Monday = false, Tuesday = false, Wednesday = false, Thursday = false, Friday = false, Saturday = false, Sunday = false },
                            StartDateTime = startDate
                        }
                    };

                    switch (Frequency.Repeat)
                    {
                        case Frequency.Repeats.Weekly:
                        case Frequency.Repeats.Every2Weeks:
                            newSerieEvent.RecurInfo.Day = new Day()
                            {
                                Monday = WeekDay01,
                                Tuesday = WeekDay02,
                                Wednesday = WeekDay03,
                                Thursday = WeekDay04,
                                Friday = WeekDay05,
                                Saturday = WeekDay06,
                                Sunday = WeekDay07,
                            };
                            break;
                        case Frequency.Repeats.Monthly:
                            if (Frequency.MonthlyValue == Frequency.Monthly.MonthDay)
                            {
                                // The day-of-month rule takes the day number from the local picker
                                // date, not from the converted startDate.
                                newSerieEvent.RecurInfo.MonthDay = StartDateTimeViewItem.DateTime.Day;
                            }
                            else if (Frequency.MonthlyValue == Frequency.Monthly.WeekDay)
                            {
                                // The weekday rule sends which occurrence of its weekday the local
                                // start date is, with only that weekday set true in Day.
                                newSerieEvent.RecurInfo.DayStep = StartDateTimeViewItem.DateTime.GetDayOfWeekOccurrence();
                                newSerieEvent.RecurInfo.Day = new Day()
                                {
                                    Monday = StartDateTimeViewItem.DateTime.DayOfWeek == DayOfWeek.Monday,
                                    Tuesday = StartDateTimeViewItem.DateTime.DayOfWeek == DayOfWeek.Tuesday,
                                    Wednesday = StartDateTimeViewItem.DateTime.DayOfWeek == DayOfWeek.Wednesday,
                                    Thursday = StartDateTimeViewItem.DateTime.DayOfWeek == DayOfWeek.Thursday,
                                    Friday = StartDateTimeViewItem.DateTime.DayOfWeek == DayOfWeek.Friday,
                                    Saturday = StartDateTimeViewItem.DateTime.DayOfWeek == DayOfWeek.Saturday,
                                    Sunday = StartDateTimeViewItem.DateTime.DayOfWeek == DayOfWeek.Sunday
                                };
                            }
                            break;
                        case Frequency.Repeats.Daily:
                        default:
                            break;
                    }

                    if (Event == null)
                    {
                        // New series: same refresh, message and review count as a new single
                        // event, but with EventSerieAddedMessage.
                        var createSerie = await CalendarProvider.CreateSerieEventAsync(Team.Id, newSerieEvent);

                        await _calendarService.AssignUpcomingAndPastEventsAsync(Team, true);
                        WeakReferenceMessenger.Default.Send(new EventSerieAddedMessage(createSerie));
                        ReviewApp.Instance.TryIncrementCriteriaCount("GameEventSaved");
                        createSerie = null;
                    }
                    else
                    {
                        string teamId = Event.GetEventTeamPrincipal()?.id;
                        // Editing keeps the series' creation time, organisation and principals
                        // from the loaded series, and stamps the update with the device's local
                        // time.
                        newSerieEvent.CreatedAt = EventSerie.CreatedAt;
                        newSerieEvent.UpdatedAt = DateTime.Now;
                        newSerieEvent.EventSeriesId = EventSerie.Id;
                        newSerieEvent.Id = Event.Id;
                        newSerieEvent.OrgId = EventSerie.OrgId.Value;
                        newSerieEvent.Principals = EventSerie.Principals;

                        var updatedSerie = await CalendarProvider.ModifySerieEventAsync(teamId, EventSerie.Id, Event.Id, true, newSerieEvent);
                        await _calendarService.AssignUpcomingAndPastEventsAsync(Team, true);
                        WeakReferenceMessenger.Default.Send(new EventSerieUpdatedMessage(updatedSerie));
                        updatedSerie = null;
                    }

                    IsLoading = false;

                    if (Frequency.Repeat != Frequency.Repeats.Never)
                    {
                        await Task.Delay(500);
                        await Alerts.DisplayAlertAsync(BuildLocalizedString("RecurringEvent").Localized,
                            BuildLocalizedString("RecurringEventDescription").Localized, BuildLocalizedString("Gotit").Localized);
                    }
                }

                if (updatedEvent != null)
                {
                    await Navigation.NavigateBackAsync(EventDetailsQueryProperty.Create(updatedEvent), "..");
                }
                else
                {
                    await Navigation.NavigateBackAsync(TeamDetailsUpdatedQueryProperty.Create(TeamDetailsDataOptions.Schedule), "..");
                }

                updatedEvent = null;
            }
            catch (Exception ex)
            {
                // Any exception from the venue save, the requests or the navigation is passed to
                // HandleError.
                HandleError(ex);
            }
        }

        /// <summary>
        /// Deletes the edited event. A plain event gets a confirmation first; an occurrence of a
        /// series gets the choice of deleting only it or it and the following ones.
        /// </summary>
        private async Task DeleteEventAsync()
        {
            try
            {
                if (EventSerie == null)
                {
                    // Deletes only after the user confirms in the alert.
                    var delete = await Alerts.DisplayActionAlertAsync(BuildLocalizedString("DeleteEvent").Localized,
                    BuildLocalizedString("DeleteEventMessage").Localized, BuildLocalizedString("Delete").Localized);
                    
                    if (delete)
                    {
                        await DeleteSingleEventAsync();
                    }

                    return;
                }

                var deleteOptions = new string[] { BuildLocalizedString("ThisEvent").Localized, BuildLocalizedString("ThisAndFollowingEvents").Localized };
                // This sheet has a Cancel button. Cancel or any other answer outside the two
                // options returns without deleting.
                var deleteOption = await Alerts.DisplayActionSheetAsync(BuildLocalizedString("DeleteRecurringEvent").Localized, BuildLocalizedString("Cancel").Localized, null, deleteOptions);

                if (!deleteOptions.Contains(deleteOption))
                {
                    return;
                }

                if (deleteOption == BuildLocalizedString("ThisEvent").Localized)
                {
                    await DeleteSingleEventAsync();
                }
                else
                {
                    IsLoading = true;

                    var teamId = Event?.GetEventTeamPrincipal()?.id;

                    // Deletes through the series, passing both the series id and this occurrence's
                    // id, then refreshes the team's events and broadcasts the deleted series.
                    await CalendarProvider.DeleteSerieEventAsync(teamId, Event.EventSeriesId, Event?.Id);
                    await _calendarService.AssignUpcomingAndPastEventsAsync(Team, true);
                    WeakReferenceMessenger.Default.Send(new EventSerieDeletedMessage(EventSerie));

                    IsLoading = false;

                    await Task.Delay(500);

                    await Alerts.DisplayAlertAsync(BuildLocalizedString("RecurringEvent").Localized,
                        BuildLocalizedString("RecurringEventDescription").Localized, BuildLocalizedString("Gotit").Localized);

                    // Returns two levels with no query data, the same depth DeleteSingleEventAsync
                    // uses.
                    await Navigation.NavigateBackAsync(null, "../../");
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>
        /// The delete runs with the loading indicator. The refresh, the EventDeletedMessage and the
        /// two-level navigation back follow once it finishes.
        /// </summary>
        protected virtual async Task DeleteSingleEventAsync()
        {
            await ExecuteTaskWithLoadingAsync(async () =>
            {
                var teamId = Event?.GetEventTeamPrincipal()?.id;

                await CalendarProvider.DeleteEventAsync(teamId, Event?.Id);

                return;
            });

            await _calendarService.AssignUpcomingAndPastEventsAsync(Team, true);
            WeakReferenceMessenger.Default.Send(new EventDeletedMessage(Event));

            await Navigation.NavigateBackAsync(TeamDetailsUpdatedQueryProperty.Create(TeamDetailsDataOptions.Schedule), "../../");
        }

        /// <summary>
        /// Replaces one occurrence of a series with a separate single event built from the form. It
        /// creates the new event, deletes the occurrence, broadcasts both changes and opens the new
        /// event's details, or only goes back if nothing came back from the create.
        /// </summary>
        public virtual async Task UpdateSeriesEventToEventAsync()
        {
            // The create and the delete both use the principal team of the occurrence being
            // replaced.
            string teamId = Event.GetEventTeamPrincipal()?.id;
            var timeZone = GetTimeZoneInfo();
            var startDate = GetStartDateTime(timeZone);
            var endDateTime = GetEndDateTime(timeZone);
            var evenStatus = GetEventStatusString();
            var subVenueId = GetSubVenueIdString();
            var venueId = GetVenueIdString();
            var newEvent = new SingleEventRequest()
            {
                WithNotification = NotifyTeamViewItem.Active,
                Title = EventNameViewItem.Value ?? string.Empty,
                AllDayEvent = AllDayViewItem.Active,
                TbdTime = TimeTBDViewItem.Active,
                StartDateTime = startDate,
                EndDateTime = endDateTime,
                LocalTimezone = timeZone?.Id,
                InitialStartDateTime = startDate,
                Type = "event",
                Status = evenStatus ?? string.Empty,
                LocationAddress = LocationAddress ?? Event?.LocationAddress ?? string.Empty,
                LocationDescription = LocationDetails ?? Event?.LocationDescription ?? string.Empty,
                LocationName = LocationName ?? Event?.LocationName ?? string.Empty,
                VenueId = venueId ?? string.Empty,
                SubvenueId = subVenueId,
                Description = DescriptionViewItem?.Value ?? string.Empty
            };

            // The create runs first and the delete starts only after it succeeds, so a failed
            // create leaves the occurrence in place. Neither call is rolled back, so a failed
            // delete can leave both.
            var createTask = CalendarProvider.CreateSingleEventAsync(teamId, newEvent);

            await createTask;

            var deleteTask = CalendarProvider.DeleteEventAsync(teamId, Event.Id);

            // createTask has already finished, so this mainly waits on the delete. If either task
            // failed, the await throws and nothing after it runs.
            await Task.WhenAll(deleteTask, createTask);

            // The refresh and the delete message follow only a successful delete.
            if (deleteTask != null && deleteTask.IsCompletedSuccessfully)
            {
                await _calendarService.AssignUpcomingAndPastEventsAsync(Team, true);
                WeakReferenceMessenger.Default.Send(new EventDeletedMessage(Event));
            }

            // Reading Result does not block here, because the create task has completed.
            var newEvent2 = createTask?.Result;

            if (newEvent2 != null)
            {
                var principal = newEvent2?.GetEventTeamPrincipal();
                if (principal != null)
                {
                    // Attaches the team fetched by id to the new event's principal before the
                    // event is broadcast and passed to the details route.
                    var eventTeam = await TeamService.GetTeamByIdAsync(teamId);
                    principal.Team = eventTeam;
                }

                await _calendarService.AssignUpcomingAndPastEventsAsync(Team, true);
                WeakReferenceMessenger.Default.Send(new EventAddedMessage(newEvent2));
                Navigation.NavigateBack(EventDetailsQueryProperty.Create(newEvent2), "..");
            }
            else
            {
                Navigation.NavigateBack(null, "..");
            }
        }

        /// <summary>
        /// Turns a wall-clock time picked in a zone into the time sent to the API: UTC when a
        /// TimeZoneInfo is given, otherwise shifted by the picked zone's offset string.
        /// </summary>
        protected DateTime GetDateTimeInAPITimeZone(TimeZoneInfo timezone, DateTime dateTime)
        {
            if (timezone != null)
            {
                // The offset is the one the zone reports for that date and time; at −4 hours,
                // 15:00 becomes 19:00 UTC. The input needs Unspecified Kind, as the builders below
                // produce, or the DateTimeOffset constructor can throw for a mismatching offset.
                DateTimeOffset offset = new DateTimeOffset(dateTime, timezone.GetUtcOffset(dateTime));
                dateTime = offset.ToUniversalTime().DateTime;
            }
            else
            {
                // Without a TimeZoneInfo, the picked zone is found in SETimeZones by identifier or
                // name, ignoring case. Its Offset is added if it parses as a TimeSpan, so "05:30"
                // would turn 10:00 into 15:30; otherwise the value is returned unchanged.
                var selectedCode = SETimeZones?.FirstOrDefault(x => LanvaNix.ExtensionMethods.Strings.EqualsIgnoreCase(x?.Identifier, TimeZoneViewItem?.TimeZone?.Identifier) || LanvaNix.ExtensionMethods.Strings.EqualsIgnoreCase(x?.Name, TimeZoneViewItem?.TimeZone?.Name));
                if (selectedCode != null && TimeSpan.TryParse(selectedCode.Offset, out TimeSpan result))
                {
                    dateTime = dateTime.Add(result);
                }
            }

            return dateTime;
        }

        /// <summary>
        /// Reverse of the string overload for requests. Every2Weeks maps to "weekly" because the
        /// interval carries the difference, and Never or any unlisted value gives "never".
        /// </summary>
        private string FrequencyCode(Frequency.Repeats frequency)
        {
            switch (frequency)
            {
                case Frequency.Repeats.Daily:
                    return "daily";
                case Frequency.Repeats.Weekly:
                case Frequency.Repeats.Every2Weeks:
                    return "weekly";
                case Frequency.Repeats.Monthly:
                    return "monthly";
                case Frequency.Repeats.Never:
                default:
                    return "never";
            }
        }

        /// <summary>
        /// Ensures a team is known, using the event's principal team if needed, and creates any
        /// unsaved venue and sub-venue. It does nothing when no team can be found.
        /// </summary>
        protected virtual async Task SaveVenueAndSubVenueAsync()
        {
            var teamId = Event?.GetEventTeamPrincipal()?.id;
            Team ??= await TeamService.GetTeamByIdAsync(teamId);

            if (Team == null)
            {
                return;
            }

            // Venues are created only for season teams where CanCreateAndEditVenueAsync allows it.
            // Otherwise any unsaved Venue or Subvenue keeps Id 0.
            var canCreateVenue = Team.IsSeasonTeam() && await Team.CanCreateAndEditVenueAsync();

            if (canCreateVenue)
            {
                // The venue goes first because the sub-venue request needs the venue's server id.
                await SaveVenueAsync();
                await SaveSubVenueAsync();
            }
        }

        protected virtual async Task SaveSubVenueAsync()
        {
            // Creates the picked sub-venue only when it is new (Id 0) and its venue already has a
            // server id. On success the returned object replaces the local one, so its real id is
            // sent.
            var venueAdded = Venue != null && Venue.Id != 0;

            if (Subvenue != null && Subvenue.Id == 0 && venueAdded)
            {
                try
                {
                    var subvenueRequest = new SubVenueRequest()
                    {
                        Name = Subvenue.Name,
                        VenueId = Venue.Id
                    };

                    var subvenue = await LocationService.CreateSubVenueAsync(Venue, subvenueRequest);

                    if (subvenue != null)
                    {
                        Subvenue = subvenue;
                    }
                }
                catch (Exception ex)
                {
                    // A failed sub-venue creation is reported but does not stop the event save,
                    // and the unsaved sub-venue stays in place.
                    ex.ReportNonFatalException();
                }
            }
        }

        /// <summary>
        /// Creates the picked venue when it is new (Id 0) and replaces it with the server's copy.
        /// On failure the error is reported and the event save continues with the unsaved venue.
        /// </summary>
        protected virtual async Task SaveVenueAsync()
        {
            if (Venue != null && Venue.Id == 0)
            {
                try
                {
                    // OrgId falls back to 0 when the team has no organisation details.
                    var venueRequests = new VenueRequest()
                    {
                        Name = Venue.Name,
                        OrgId = Team?.OrgDetails?.Id ?? 0,
                        Website = Venue.Website,
                        Address = Venue.Address
                    };

                    var venue = await LocationService.CreateVenueAsync(venueRequests);

                    if (venue != null)
                    {
                        Venue = venue;
                    }
                }
                catch (Exception ex)
                {
                    ex.ReportNonFatalException();
                }
            }
        }

        /// <summary>
        /// Resolves the zone to convert times with. It prefers the picker's identifier, then the
        /// event's stored zone, and uses the device's zone when neither is set or the lookup fails.
        /// </summary>
        protected virtual TimeZoneInfo GetTimeZoneInfo()
        {
            TimeZoneInfo timeZone = TimeZoneInfo.Local;

            if (TimeZoneViewItem == null && Event == null)
            {
                return timeZone;
            }

            var timeZoneId = TimeZoneViewItem?.TimeZone?.Identifier ?? Event?.LocalTimezone ?? string.Empty;
            if (string.IsNullOrEmpty(timeZoneId))
            {
                return timeZone;
            }
            try
            {
                // An unknown identifier makes FindSystemTimeZoneById throw. The error is reported
                // with the id, and the device's zone is used instead.
                timeZone = TimeZoneInfo.FindSystemTimeZoneById(timeZoneId);
            }
            catch (Exception ex)
            {
                ex.GetFindSystemTimeZoneByIdDetailedException(timeZoneId).ReportNonFatalException();
                timeZone = TimeZoneInfo.Local;
            }
            return timeZone;
        }


        /// <summary>
        /// Builds the end on the start's calendar day with the end item's time, then converts it: a
        /// start on 3 June with end time 16:00 gives 3 June 16:00 in the chosen zone before
        /// conversion. The DateTime null check is true only when the start item itself is null,
        /// since DateTime is a value type.
        /// </summary>
        protected virtual DateTime GetEndDateTime(TimeZoneInfo timeZone)
        {
            if (StartDateTimeViewItem?.DateTime == null || timeZone == null || EndDateTimeViewItem == null)
            {
                return DateTime.Now;
            }

            // A DateTime built from date parts has Unspecified Kind, which the DateTimeOffset
            // constructor in GetDateTimeInAPITimeZone accepts with any offset.
            var endTime = new DateTime(StartDateTimeViewItem.DateTime.Year, StartDateTimeViewItem.DateTime.Month, StartDateTimeViewItem.DateTime.Day, 0, 0, 0);
            endTime = endTime.Add(EndDateTimeViewItem.DateTimeSpan);
            endTime = GetDateTimeInAPITimeZone(timeZone, endTime);

            return endTime;
        }

        /// <summary>
        /// Combines the start item's date with its time-of-day span and converts the result through
        /// the zone. A null start item gives DateTime.Now unconverted.
        /// </summary>
        protected virtual DateTime GetStartDateTime(TimeZoneInfo timeZone)
        {
            if (StartDateTimeViewItem?.DateTime == null)
            {
                return DateTime.Now;
            }
            var startTime = new DateTime(StartDateTimeViewItem.DateTime.Year, StartDateTimeViewItem.DateTime.Month, StartDateTimeViewItem.DateTime.Day, 0, 0, 0);
            startTime = startTime.Add(StartDateTimeViewItem.DateTimeSpan);
            startTime = GetDateTimeInAPITimeZone(timeZone, startTime);
            return startTime;
        }

        /// <summary>
        /// An Unknown status is sent as an empty string; any other status is sent as its
        /// EventStatusCode.
        /// </summary>
        protected virtual string GetEventStatusString()
        {
            if (EventStatusViewItem == null)
                return string.Empty;
            return EventStatusViewItem?.EventStatus != null && EventStatusViewItem.EventStatus != EventStatus.Unknown ? EventStatusViewItem?.EventStatus.EventStatusCode() : string.Empty;
        }

        /// <summary>
        /// A picked venue's id wins even while it is still 0, giving "0", for example when venue
        /// creation was skipped or failed. The event's stored id is used only when no venue is
        /// picked, and an empty string when neither exists.
        /// </summary>
        protected virtual string GetVenueIdString()
        {
            var venueId = Venue?.Id.ToString();

            venueId ??= Event?.VenueId;

            return venueId ?? string.Empty;
        }

        /// <summary>
        /// Same order for the sub-venue: the picked one's id, then the event's stored id, then an
        /// empty string.
        /// </summary>
        protected virtual string GetSubVenueIdString()
        {
            var subvenueId = Subvenue?.Id.ToString();
            subvenueId ??= Event?.SubvenueId;

            return subvenueId ?? string.Empty;
        }

        /// <summary>
        /// Attaches the team fetched by id to the event's principal, broadcasts EventChangedMessage
        /// and returns to the event's details with the updated event.
        /// </summary>
        public virtual async Task NotifiyEventChangedAsync(Event @event)
        {
            var principal = @event?.GetEventTeamPrincipal();
            if (principal != null)
            {
                var eventTeamId = principal?.id;
                var eventTeam = await TeamService.GetTeamByIdAsync(eventTeamId);
                principal.Team = eventTeam;
            }

            WeakReferenceMessenger.Default.Send(new EventChangedMessage(@event));
            Navigation.NavigateBack(EventDetailsQueryProperty.Create(@event), "..");
        }

        /// <summary>
        /// Takes the venue and sub-venue only when returning to this page (isUpdating), as the
        /// location search does. Both keys are removed so they are not applied again. A missing key
        /// or a value of another type sets the property to null, clearing any earlier choice.
        /// </summary>
        protected override void ApplyQueryAttributes(bool isUpdating, IDictionary<string, object> query)
        {
            if (isUpdating)
            {
                query.Remove("SubVenue", out var subvenue);
                Subvenue = subvenue as SubVenue;

                query.Remove("Venue", out var venue);
                Venue = venue as Venue;
            }
        }
    }
}
