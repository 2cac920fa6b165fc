/*
 * Tests the schedule screen and calendar subscription with the running app and the shared backend
 * fixture. Each test signs in a new user who makes a Tigers team, opens its schedule through
 * navigation, and creates events through the app's calendar service. ScheduleViewProbe implements
 * the native view's interface by recording the list, week, carousel and month the view model hands
 * it, so assertions read what would be drawn. Calendar tests reach a day through CalendarDayAsync,
 * where the carousel's middle page is the selected day. DisposeAsync signs out after any test that
 * signed in, leaving the app at its signed-out start.
 */
using Xunit;
using Maui.iOS.Essentials;
using LanvaNix.ExtensionMethods;
using LanvaNix.Features;
using LanvaNix.Features.Schedules;
using LanvaNix.Features.Schedules.Model;
using LanvaNix.Services;
using LanvaNix.Services.Auth;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using LanvaNix.Tests.App;
using LanvaNix.Common;
using LanvaNix._Common.Utils;
using LanvaNix.Tests.Services;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.DataTransfer;

namespace LanvaNix.Tests.Schedule;

/// <summary>The schedule and the calendar subscription, from the app's container, against the backend stand-in.</summary>
[Collection("backend")]
public class ScheduleJobTests(BackendFixture backend) : IAsyncLifetime
{
    /// <summary>The native schedule view's part: keeps what the view model hands it.</summary>
    private sealed class ScheduleViewProbe(IPageViewManager page) : IScheduleViewManager
    {
        /// <summary>
        /// Holds the page the view model talks to; the view model is expected to register itself on
        /// it.
        /// </summary>
        public IPageViewManager PageViewManager { get; set; } = page;
        public List<DayWrapper> List { get; private set; } = new();
        public IList<CalendarDay> Week { get; private set; }
        public IList<CarouselDay> Carousel { get; private set; }
        public IList<CalendarDay> Month { get; private set; }
        /// <summary>
        /// The first page replaces the recorded list and later pages are appended, so the list
        /// matches the order in which pages were loaded.
        /// </summary>
        public void LoadCalendarListItems(List<DayWrapper> events, bool firstPage = true) => List = firstPage ? events : [.. List, .. events];
        public void ReloadWeekCalendar(IList<CalendarDay> weekDays, int midWeekIndex, bool forceRefresh) => Week = weekDays;
        public void ReloadCarouselItems(IList<CarouselDay> carouselDays) => Carousel = carouselDays;
        /// <summary>
        /// Actions run on the real main thread, as the native view would run them.
        /// </summary>
        public void InvokeActionOnMainThread(Action action) => MainThread.BeginInvokeOnMainThread(action);
        /// <summary>
        /// A loading error is rethrown rather than shown, so it is not hidden behind an error
        /// state.
        /// </summary>
        public void OnLoadingError(Exception ex) => throw ex;
        public void ReloadMonthCalendar(IList<CalendarDay> monthDays, int midMonthIndex, bool forceRefresh) => Month = monthDays;
        /// <summary>
        /// The calls from here down only redraw UI that no test checks, so they do nothing.
        /// </summary>
        public void UpdateToolbarView() { }
        public void CollapseToWeekView() { }
        public void ReloadMonthLabel(string calendarLabelText) { }
        public void RefreshSelectedDayLabel(string formattedDate) { }
        public void RefreshCalendarTypeSelected() { }
        public void InitiliazeCalendarView(bool forceInitiliazation) { }
        public void ScrollToEventDateListView(DateTime selectedDate, bool animated = true) { }
        public void UpdateCalendarListViewHeaderLabel(string newFormattedDate) { }
        public void UpdateCalendarListItemAfterUpdateRsvp(EventAttendee attendee, EventAttendee oldAttendee) { }
        public void EnabledOrDisabledCalendarTypeSwitching(bool enable) { }
        public void UpdateAllTeamsCalSubscription() { }
    }

    private static Task Until(Func<bool> done) => SolviTro.SolviTroServerFixture.Eventually(done, 20);

    /// <summary>
    /// Set by OpenTeamScheduleAsync. It stays null when a test never signed in, and then
    /// DisposeAsync has nothing to sign out.
    /// </summary>
    private AuthenticationService auth;

    /// <summary>
    /// There is nothing to prepare per test; IAsyncLifetime requires the method.
    /// </summary>
    public Task InitializeAsync() => Task.CompletedTask;

    /// <summary>Signs the user out again, so the app is back on its signed-out start for the next test.</summary>
    public Task DisposeAsync() => auth == null ? Task.CompletedTask : AppFixture.SignedOutAsync();

    /// <summary>Signs a new user in through the app, makes their team and opens its schedule as the team's page does.</summary>
    private async Task<(IServiceProvider services, TSTeam team, SchedulesPage page)> OpenTeamScheduleAsync()
    {
        var services = AppFixture.Start(backend);
        (_, auth) = await AppFixture.SignInAsync(backend);
        var created = await AppFixture.NewTeamAsync(backend, new TSTeam { Name = "Tigers", Sport = "soccer" });
        // The team is read back through TeamService, so it has the shape the app uses in its query
        // property.
        var team = await services.GetRequiredService<TeamService>().GetTeamByIdAsync(created.Id);
        // Signing in sends the app to its team list; a schedule opened before that lands is left, so it is opened again.
        for (var tries = 1; ; tries++)
        {
            // Navigation runs on the main thread, as a tap on the team's page would run it.
            await AppFixture.OnMainAsync(async () => { await Navigation.NavigateToAsync(Routes.Instance.ScheduleRoute, SchedulesQueryProperty.Create(team)); return 0; });
            // Waits up to 10 for a schedule page of this team. The first two timeouts retry the
            // navigation, and the third is thrown and fails the test.
            try { return (services, team, (SchedulesPage)await AppFixture.WaitForPageAsync(p => p is SchedulesPage s && s.ViewModel.Team?.Id == team.Id, 10)); }
            catch (TimeoutException) when (tries < 3) { }
        }
    }

    [Fact]
    public async Task A_team_schedule_groups_its_events_by_local_day_and_filters_games()
    {
        var (services, team, page) = await OpenTeamScheduleAsync();
        var calendar = services.GetRequiredService<SECalendarRefitProviderServices>();
        // day1 is tomorrow at midnight UTC, so the game runs 10:00 to 12:00 UTC and the practice
        // 18:00 to 19:00 UTC.
        var day1 = DateTime.UtcNow.Date.AddDays(1);
        await calendar.CreateGameAsync(team.Id, new GameRequest { StartDateTime = day1.AddHours(10), EndDateTime = day1.AddHours(12), LocalTimezone = "UTC" });
        await calendar.CreateSingleEventAsync(team.Id, new SingleEventRequest { Title = "Practice", StartDateTime = day1.AddHours(18), EndDateTime = day1.AddHours(19), LocalTimezone = "UTC" });
        // 02:00 UTC two days on is the evening before in New York: it belongs to that day.
        await calendar.CreateSingleEventAsync(team.Id, new SingleEventRequest { Title = "Team dinner", StartDateTime = day1.AddDays(2).AddHours(2), EndDateTime = day1.AddDays(2).AddHours(3), LocalTimezone = "America/New_York" });

        await Until(() => page.ViewModel.TabBarItems != null);
        // The middle action has no title; Subscribe comes first, which the subscription test
        // relies on.
        Assert.Equal(new[] { "Subscribe", null, "Event" }, page.ViewModel.TabBarItems.ActionItems.Select(i => i.ActionItemTitle));
        var view = new ScheduleViewProbe(page);
        // Building the view model on the page makes it the page's CalendarViewModel, which is
        // asserted below.
        var schedule = new ScheduleViewModel(view);
        await schedule.LoadAsync();
        await Until(() => view.List.OfType<EventWrapper>().Count() == 3);

        Assert.Same(schedule, page.CalendarViewModel);
        // Rows are turned into labels. A day title becomes its distance from DateTime.Today in
        // days, and an event becomes its title.
        var rows = view.List.Select(r => r switch
        {
            DayTitleWrapper t => $"day {(t.Date.Date - DateTime.Today).Days}",
            EventWrapper e => e.Event.Title,
            _ => r.GetType().Name,
        });
        // Today has no events, so it gets a zero-state row. The game (titled against an unnamed
        // opponent) and the practice fall on day 1, and the dinner on day 2.
        Assert.Equal(new[] { "SwitchToScheduleWrapper", "day 0", "ZeroStateDayWrapper", "day 1", "Tigers vs TBD", "Practice", "day 2", "Team dinner" }, rows);

        schedule.OnCalendarTypeTapped(CalendarViewType.Calendar);
        // Reads a day's marker count from the week the probe recorded, and gives -1 while that day
        // is not shown.
        int Markers(DateTime day) => view.Week?.FirstOrDefault(d => d.Date.Date == day)?.DayMarkerCount ?? -1;
        await Until(() => Markers(day1) == 2);
        schedule.FilterBy(CalendarFilterType.Games);
        // With the games filter on, day1 keeps only the game and the dinner's day drops to zero
        // markers.
        await Until(() => Markers(day1) == 1 && Markers(day1.AddDays(1)) == 0);

        schedule.ChangeSelectedDate(day1.AddDays(1), false);
        // Carousel index 1 is the selected day. The wait ends once the selection has moved there.
        await Until(() => view.Carousel?[1].Date.Date == day1.AddDays(1));
        var shown = new TaskCompletionSource<ZeroStateSchedule>();
        // UpdateEvents reports the lists it builds. Only the first zero-state that is no longer
        // loading completes the task.
        view.Carousel[1].UpdateEvents(view.Carousel[1], list => { if (list[0] is ZeroStateEventWrapper { State.State: not ScheduleZeroState.Loading } z) shown.TrySetResult(z.State); }, CancellationToken.None, true);
        var state = await shown.Task.WaitAsync(TimeSpan.FromSeconds(20));
        // The selected day has only the dinner, so the games filter gives a NoGames state that
        // still counts one event.
        Assert.Equal((ScheduleZeroState.NoGames, "No games but you have 1 event"), (state.State, state.Title));
    }

    [Fact]
    public async Task After_an_rsvp_the_schedule_row_shows_it()
    {
        var (services, team, page) = await OpenTeamScheduleAsync();
        var calendar = services.GetRequiredService<SECalendarRefitProviderServices>();
        var day1 = DateTime.UtcNow.Date.AddDays(1);
        var created = await calendar.CreateSingleEventAsync(team.Id, new SingleEventRequest { Title = "Practice", StartDateTime = day1.AddHours(18), EndDateTime = day1.AddHours(19), LocalTimezone = "UTC" });
        // Reads the event back to find the attendee row of the signed-in user, whose persona id
        // the RSVP needs.
        var mine = (await services.GetRequiredService<CalendarService>().GetCalendarEventByIdAsync(team.Id, created.Id)).EventAttendees.Single(a => a.IsMyPersona);
        await calendar.UpadteEventAttendeeAsync(new RsvpRequest { TeamId = team.Id, EventId = created.Id, PersonaId = mine.PersonaId.ToString(), Response = "yes" });

        await Until(() => page.ViewModel.TabBarItems != null);
        var view = new ScheduleViewProbe(page);
        await new ScheduleViewModel(view).LoadAsync();
        await Until(() => view.List.OfType<EventWrapper>().Any());

        var row = view.List.OfType<EventWrapper>().Single();
        // The row shows the answer and its link to the attendee sheet.
        Assert.True(row.ShowAttendeeSection && row.ShowAttendeeLink);
        // The row's single attendee carries the Yes answer sent before the schedule was loaded.
        Assert.Equal(EventAttendeeResponse.Yes, Assert.Single(row.Attendees).EventAttendee.GetEventAttendeeResponse());
    }

    [Fact]
    public async Task Subscribing_from_the_team_schedule_opens_and_copies_its_webcal_link()
    {
        var (_, team, page) = await OpenTeamScheduleAsync();
        await Until(() => page.ViewModel.TabBarItems != null);

        page.ViewModel.TabBarItems.ActionItems[0].TapCommand.Execute(null);
        var vm = (CalendarSubscriptionViewModel)(await AppFixture.WaitForPageAsync(p => p is CalendarSubscriptionPage)).BindingContext;
        // The page's first load sets the calendar type twice (device, then Apple): it has ended once no longer busy.
        await Until(() => vm.DeviceCalendarType != null && !vm.IsBusy);
        // Subscribes first with the device calendar type, then with "Other Calendar". The link
        // checks below read the launcher's last URI and the clipboard.
        await vm.SubscribeToCalendarCommand.ExecuteAsync(vm.DeviceCalendarType);
        await vm.SubscribeToCalendarCommand.ExecuteAsync("Other Calendar");

        // Only the link's prefix up to "v=" is compared, so the value after it can vary.
        var link = $"webcal://ical.lanvanix.com/v3/calendar/ical?team_ids={team.Id}&v=";
        // The host launcher records each URI it opens; the last one must be the team's webcal
        // link.
        Assert.StartsWith(link, ((HostLauncher)Launcher.Default).Opened[^1].OriginalString);
        Assert.StartsWith(link, await Clipboard.Default.GetTextAsync());
        Assert.Contains("Tigers", vm.Title);
    }

    [Fact]
    public async Task A_game_of_two_of_my_teams_shows_once_for_each_in_my_schedule()
    {
        var (services, team, _) = await OpenTeamScheduleAsync();
        var (_, _, other, _) = await TwoTeamGameAsync(services, team, DateTime.UtcNow.Date.AddDays(1).AddHours(15));

        // The schedules tab: no team, so every team of the user.
        var view = new ScheduleViewProbe(await SchedulesTabAsync(services));
        await new ScheduleViewModel(view).LoadAsync();
        await Until(() => view.List.OfType<EventWrapper>().Any());

        // Each copy names one team principal. Sorting both sides makes the comparison ignore the
        // order in which the copies arrive.
        var copies = view.List.OfType<EventWrapper>().Select(e => e.Event.Principals.Single(p => p.Type == "team").id).Order();
        Assert.Equal(new[] { team.Id, other.Id }.Order(), copies);
    }

    /// <summary>A game of the user's two teams (Tigers, and Lions made here) at the start.</summary>
    private async Task<(SECalendarRefitProviderServices calendar, TSTeam team, TSTeam other, Event game)> TwoTeamGameAsync(IServiceProvider services, TSTeam team, DateTime start)
    {
        var other = await AppFixture.NewTeamAsync(backend, new TSTeam { Name = "Lions", Sport = "soccer" });
        // Both team ids must be valid in the app's team cache before the game is made.
        Assert.Equal(2, (await services.GetRequiredService<TeamCacheService>().AreTeamsValidAsync([team.Id, other.Id])).Count);
        var calendar = services.GetRequiredService<SECalendarRefitProviderServices>();
        // The game is created under the first team but names both teams as principals.
        var game = await calendar.CreateGameAsync(team.Id, new GameRequest
        {
            StartDateTime = start, EndDateTime = start.AddHours(2), LocalTimezone = "UTC",
            Principals = [new Principal { id = team.Id, Type = "team" }, new Principal { id = other.Id, Type = "team" }],
        });
        return (calendar, team, other, game);
    }

    /// <summary>The schedule of the page (the team's, or the schedules tab's: every team) in calendar view, on the day once it has its events.</summary>
    private static async Task<(ScheduleViewProbe view, ScheduleViewModel schedule)> CalendarDayAsync(IPageViewManager page, DateTime day, int events)
    {
        var view = new ScheduleViewProbe(page);
        var schedule = new ScheduleViewModel(view);
        schedule.OnCalendarTypeTapped(CalendarViewType.Calendar);
        // Switches to calendar view and waits until the day's marker count equals events, which
        // shows that the day's events are loaded.
        await Until(() => view.Week?.FirstOrDefault(d => d.Date.Date == day)?.DayMarkerCount == events);
        // Selecting the day moves it to the carousel's middle page, index 1, which callers then
        // read.
        schedule.ChangeSelectedDate(day, false);
        await Until(() => view.Carousel?[1].Date.Date == day);
        return (view, schedule);
    }

    /// <summary>
    /// The page is resolved from the container on the main thread with no team, which makes it the
    /// schedules tab over all of the user's teams.
    /// </summary>
    private Task<SchedulesPage> SchedulesTabAsync(IServiceProvider services) => AppFixture.OnMainAsync(() => Task.FromResult(services.GetRequiredService<SchedulesPage>()));

    [Fact]
    public async Task An_event_moved_to_the_next_day_leaves_its_old_day_in_the_calendar()
    {
        var (services, team, page) = await OpenTeamScheduleAsync();
        var calendar = services.GetRequiredService<SECalendarRefitProviderServices>();
        var day1 = DateTime.UtcNow.Date.AddDays(1);
        var request = new SingleEventRequest { Title = "Practice", StartDateTime = day1.AddHours(18), EndDateTime = day1.AddHours(19), LocalTimezone = "UTC" };
        var created = await calendar.CreateSingleEventAsync(team.Id, request);
        await Until(() => page.ViewModel.TabBarItems != null);
        // The day holds the practice's one marker before the move.
        var (view, schedule) = await CalendarDayAsync(page, day1, 1);

        (request.StartDateTime, request.EndDateTime) = (request.StartDateTime.AddDays(1), request.EndDateTime.AddDays(1));
        // The view model is told about the change with the event as the server returns it after
        // the move.
        await schedule.OnEventUpdatedAsync(await calendar.ModifySingleEventAsync(team.Id, created.Id, request));

        // The moved event must leave the selected day (index 1) and appear on the next page (index
        // 2).
        await Until(() => view.Carousel[1].Events.Count == 0 && view.Carousel[2].Events.Count == 1);
        Assert.Equal(day1.AddDays(1), view.Carousel[2].Date.Date);
    }

    [Fact]
    public async Task A_game_of_two_of_my_teams_changes_and_leaves_my_calendar_in_both_copies()
    {
        var (services, team, _) = await OpenTeamScheduleAsync();
        var start = DateTime.UtcNow.Date.AddDays(1).AddHours(15);
        var (calendar, _, other, game) = await TwoTeamGameAsync(services, team, start);
        // Two markers on the game's day, one for each team's copy of the game.
        var (view, schedule) = await CalendarDayAsync(await SchedulesTabAsync(services), start.Date, 2);

        var moved = await calendar.UpdateGameAsync(team.Id, game.Id, new GameRequest
        {
            StartDateTime = start.AddHours(2), EndDateTime = start.AddHours(4), LocalTimezone = "UTC", Principals = game.Principals.ToList(),
        });
        await schedule.OnEventUpdatedAsync(moved);
        // Both copies must show the new start, which shows that the update reached each of them.
        await Until(() => view.Carousel[1].Events.Count(e => e.Event.StartDateTime == moved.StartDateTime) == 2);
        var copies = view.Carousel[1].Events.Select(e => e.Event.Principals.Single(p => p.Type == "team").id).Order();
        Assert.Equal(new[] { team.Id, other.Id }.Order(), copies);

        schedule.OnEventRemoved(moved);
        await Until(() => view.Carousel[1].Events.Count == 0);
    }

    [Fact]
    public async Task A_game_of_two_of_my_teams_shows_in_time_order_on_its_day_in_my_calendar()
    {
        var (services, team, _) = await OpenTeamScheduleAsync();
        var day = DateTime.UtcNow.Date.AddDays(1);
        var (calendar, _, _, _) = await TwoTeamGameAsync(services, team, day.AddHours(10));
        await calendar.CreateSingleEventAsync(team.Id, new SingleEventRequest { Title = "Practice", StartDateTime = day.AddHours(18), EndDateTime = day.AddHours(19), LocalTimezone = "UTC" });
        // The game's two copies and the practice give the day three markers.
        var (view, _) = await CalendarDayAsync(await SchedulesTabAsync(services), day, 3);

        // Events are ordered by start: the two game copies at 10, then the practice at 18.
        Assert.Equal(new[] { 10, 10, 18 }, view.Carousel[1].Events.Select(e => e.Event.StartDateTime.Value.Hour));
    }

    [Fact]
    public async Task Day_pages_fetched_at_once_each_drop_their_deleted_events_from_the_calendar()
    {
        var (services, team, page) = await OpenTeamScheduleAsync();
        var calendar = services.GetRequiredService<SECalendarRefitProviderServices>();
        var today = DateTime.UtcNow.Date;
        Task<Event> Practice(DateTime day) => calendar.CreateSingleEventAsync(team.Id, new SingleEventRequest { Title = "Practice", StartDateTime = day.AddHours(18), EndDateTime = day.AddHours(19), LocalTimezone = "UTC" });
        // A crowded day before today: each page's merge of the cached events takes a while.
        for (var i = 0; i < 400; i++) await Practice(today.AddDays(-3));
        // Sixteen days with one practice each: tomorrow, then every second day up to 31 days on.
        var days = Enumerable.Range(0, 16).Select(i => today.AddDays(1 + 2 * i)).ToList();
        var practices = new List<Event>();
        foreach (var day in days) practices.Add(await Practice(day));
        await Until(() => page.ViewModel.TabBarItems != null);
        // Opens the crowded day and waits for its marker count to read 3.
        var (view, schedule) = await CalendarDayAsync(page, today.AddDays(-3), 3);

        // Deleted since (on another phone); the cache is aged as a changed series ages it, so each day page
        // fetches its day again, all at once as the carousel's pages do.
        foreach (var practice in practices) await calendar.DeleteEventAsync(team.Id, practice.Id);
        // Resets the schedule's data before the refetch below.
        schedule.ResetScheduleData();
        // Select is deferred, so nothing runs here. Task.WhenAll enumerates it once and starts all
        // sixteen day updates together.
        var shown = days.Select(day =>
        {
            var done = new TaskCompletionSource();
            // Each update completes once its first row is a settled zero state, which is expected
            // because that day's practice was deleted.
            view.Carousel[1].UpdateEvents(new CarouselDay { Date = day }, list => { if (list[0] is ZeroStateEventWrapper { State.State: not ScheduleZeroState.Loading }) done.TrySetResult(); }, CancellationToken.None, false);
            return done.Task;
        });
        await Task.WhenAll(shown).WaitAsync(TimeSpan.FromSeconds(20));

        var month = view.Month;
        // The old month is kept so the wait can tell when RefreshMonthSelection has handed over a
        // new one.
        schedule.RefreshMonthSelection();
        await Until(() => view.Month != month);
        // No day after today may keep a marker, so each concurrent day page must have dropped its
        // deleted practice.
        Assert.Empty(view.Month.Where(d => d.Date > today && d.DayMarkerCount > 0));
    }

    /// <summary>
    /// Days next to DateTime.Today (local) are named relative to today.
    /// </summary>
    [Theory]
    [InlineData(0, "Nothing scheduled for today.")]
    [InlineData(-1, "Nothing scheduled for yesterday.")]
    [InlineData(1, "Nothing scheduled for tomorrow.")]
    public void A_free_day_near_today_is_named_relatively(int days, string text) =>
        Assert.Equal(text, ScheduleStringUtil.GetNothingTodayDetailsFormattedText(DateTime.Today.AddDays(days)));

    /// <summary>
    /// A date in another year is written out in full, including its year.
    /// </summary>
    [Fact]
    public void A_free_day_in_another_year_carries_its_year() =>
        Assert.Equal("Nothing scheduled for March 4, 2001.", ScheduleStringUtil.GetNothingTodayDetailsFormattedText(new DateTime(2001, 3, 4)));
}
