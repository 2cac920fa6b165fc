/*
 * Drives the app's event features end to end: loading event details, RSVP, creating single and
 * weekly events, games, opponents, scoring, league feed data, venues and location search. Each
 * test signs in a fresh user with a team, builds what it needs straight through the calendar and
 * team Refit services, and then acts only through view-model commands, selections or page
 * navigation. Results are awaited with Eventually, which polls a condition against the view model
 * or a fresh backend read. The backend collection shares one app and one backend, so xUnit runs
 * these tests one at a time. DetailsAsync is internal static so other test classes can load the
 * details view model too.
 */
using Xunit;
using System.Text.Json.Nodes;
using LanvaNix.Common;
using LanvaNix.ExtensionMethods;
using LanvaNix.Features;
using LanvaNix.Features.Schedules;
using LanvaNix.Features.Schedules.BottomSheets;
using LanvaNix.Features.Team.AddGame;
using LanvaNix.Features.Schedules.ManageEvents;
using LanvaNix.Services;
using LanvaNix.Services.Auth;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using LanvaNix.Tests.App;
using LanvaNix.Tests.Services;
using static LanvaNix.Tests.SolviTro.SolviTroServerFixture;

namespace LanvaNix.Tests.Events;

/// <summary>
/// Event details and RSVP, creating events, series and games, and scoring a game: each through its
/// page's view model from the app's own container, signed in on the backend stand-in.
/// </summary>
[Collection("backend")]
public class EventJobsTests(BackendFixture backend)
{
    /// <summary>
    /// Resolves from the app container that AppFixture holds for this backend, so every service
    /// shares the app's signed-in state.
    /// </summary>
    private T Get<T>() => AppFixture.Get<T>(backend);

    /// <summary>A view model made on the app's main thread, as its page makes it.</summary>
    private Task<T> OnMainAsync<T>() => AppFixture.OnMainAsync(() => Task.FromResult(Get<T>()));

    /// <summary>Signs a new user in through the app's authentication service and gives a new team of theirs.</summary>
    private async Task<TSTeam> SignedInTeamAsync()
    {
        // The app is started before any service is resolved. The new user is then signed in
        // through the app's own AuthenticationService.
        AppFixture.Start(backend);
        var (email, _) = await backend.NewUserAsync(Get<OAuthRefitProviderService>());
        await Get<AuthenticationService>().AuthenticateUserAsync(email, "secret123");
        // Five hex characters of a new Guid keep team names distinct among all the teams on the
        // shared backend.
        var team = await AppFixture.NewTeamAsync(backend, new TSTeam { Name = "Tigers " + Guid.NewGuid().ToString("N")[..5], Sport = "soccer" });
        // The team is read back through TeamService, which gives the form the app's own view of
        // it.
        return await Get<TeamService>().GetTeamByIdAsync(team.Id);
    }

    /// <summary>The team's new-event form for tomorrow, loaded.</summary>
    private async Task<ManageEventViewModel> NewEventFormAsync(TSTeam team)
    {
        var vm = await OnMainAsync<ManageEventViewModel>();
        vm.Team = team;
        // Team and date are set before LoadPage. The form counts as loaded once its time-zone
        // items exist.
        vm.SelectedDate = DateTime.Today.AddDays(1);
        vm.LoadPage();
        await Eventually(() => vm.TimeZonesViewItems != null);
        return vm;
    }

    /// <summary>
    /// Reads the calendar from 30 days back to 90 days ahead in UTC. A null response or result
    /// becomes an empty list, so callers can count or assert empty without null checks.
    /// </summary>
    private async Task<List<Event>> TeamEventsAsync(TSTeam team) =>
        (await Get<SECalendarRefitProviderServices>().GetTeamCalendarEventsAsync(team.Id, null, DateTime.UtcNow.AddDays(-30), DateTime.UtcNow.AddDays(90)))?.Result ?? [];

    /// <summary>The event details page's view model (made on the main thread as its page makes it) for the team's event, loaded.</summary>
    internal static async Task<EventDetailsViewModel> DetailsAsync(BackendFixture backend, TSTeam team, string eventId, bool fromSchedule = false)
    {
        var vm = await AppFixture.OnMainAsync(() => Task.FromResult(AppFixture.Get<EventDetailsViewModel>(backend)));
        vm.Event = await AppFixture.Get<CalendarService>(backend).GetCalendarEventByIdAsync(team.Id, eventId);
        // The team is written straight into the view model's _team field.
        vm._team = team;
        vm.IsFromSchedule = fromSchedule;
        vm.LoadPage();
        // TabItems being set marks the details as loaded.
        await Eventually(() => vm.TabItems != null);
        return vm;
    }

    /// <summary>The team's new-game form for the day, opened as the app opens it, once ready.</summary>
    private static async Task<ManageGamePage> GameFormAsync(TSTeam team, DateTime day, Func<ManageGameViewModel, bool> ready)
    {
        // Opens the create-or-edit game route on the main thread, passing no event plus the team
        // and day, which means a new game. The lambda returns 0 only because OnMainAsync needs a
        // result.
        await AppFixture.OnMainAsync(async () => { await LanvaNix._Common.Utils.Navigation.NavigateToAsync(Routes.Instance.CreateOrEditGameRoute, LanvaNix._Common.QueryProperty.ManageEventQueryProperty.Create(null, team, day), true); return 0; });
        // Waits until the page on screen is a ManageGamePage whose bound view model passes the
        // given readiness test.
        return (ManageGamePage)await AppFixture.WaitForPageAsync(p => p is ManageGamePage { BindingContext: ManageGameViewModel vm } && ready(vm));
    }

    [Fact]
    public async Task The_user_answers_yes_on_the_event_details_page()
    {
        var team = await SignedInTeamAsync();
        var start = DateTime.UtcNow.AddDays(2);
        // The event starts two days ahead in UTC and is created straight through the service.
        var created = await Get<SECalendarRefitProviderServices>().CreateSingleEventAsync(team.Id, new SingleEventRequest { Title = "Practice", Type = "event", StartDateTime = start, EndDateTime = start.AddHours(1), LocalTimezone = "UTC" });
        var vm = await DetailsAsync(backend, team, created.Id, fromSchedule: true);
        // Assert.Single checks there is exactly one attendee row, the signed-in user's, on the
        // Details tab and returns it.
        var mine = Assert.Single(vm.TabItems.Single(t => t.TabType == EventDetailTabType.Details).TabCollectionViewItems.OfType<EventAttendeeItem>());
        Assert.Equal(EventAttendeeResponse.Unknown, mine.Response);
        mine.SelectResponseOptionYesCommand.Execute(null);

        // The answer is sent asynchronously, so the test waits for the row to show Yes and then
        // reads the stored event to find exactly one attendee with "yes".
        await Eventually(() => mine.Response == EventAttendeeResponse.Yes);
        var stored = await Get<CalendarService>().GetCalendarEventByIdAsync(team.Id, created.Id);
        Assert.Equal("yes", Assert.Single(stored.EventAttendees).Response);
    }

    [Fact]
    public async Task A_final_game_opens_on_its_summary_with_the_score()
    {
        var team = await SignedInTeamAsync();
        // The game is scored 2–0 and marked completed before its details load.
        var game = await NewGameAsync(team);
        await Get<SECalendarRefitProviderServices>().AddGameScoreAsync(team.Id, game.Id, new ScoreGameRequest
        {
            GameDetail = new GameDetailRequest { Status = "completed", Team1 = new TeamScoreRequest { Score = 2 }, Team2 = new TeamScoreRequest { Score = 0 } }
        });
        var vm = await DetailsAsync(backend, team, game.Id);

        // For a completed game the first tab is Summary, already selected, and its first item is
        // the score row.
        var summary = vm.TabItems[0];
        Assert.Equal((EventDetailTabType.Summary, true), (summary.TabType, summary.IsSelected));
        var score = Assert.IsType<GameSummaryScoreViewItem>(summary.TabCollectionViewItems[0]);
        Assert.Equal(("2", "0"), (score.EventTeamScore, score.OpponentTeamScore));
    }

    [Fact]
    public async Task The_score_button_of_a_game_page_opens_the_score_page_with_that_game()
    {
        var team = await SignedInTeamAsync();
        // The game is re-read through CalendarService, so navigation gets the event in the shape
        // the app loads it.
        var game = await Get<CalendarService>().GetCalendarEventByIdAsync(team.Id, (await NewGameAsync(team)).Id);

        await AppFixture.OnMainAsync(async () =>
        {
            await LanvaNix._Common.Utils.Navigation.NavigateToAsync(Routes.Instance.EventDetailsRoute, EventDetailsQueryProperty.Create(game, team, true));
            return true;
        });
        var details = (EventDetailsViewModel)(await AppFixture.WaitForPageAsync(p => p is EventDetailsPage)).BindingContext;
        // The Score action appears only once the details have loaded. The tap then runs on the
        // main thread, as a real tap would.
        await Eventually(() => details.TabBarItems?.ActionItems?.Any(i => i.ActionItemTitle == "Score") == true);
        await AppFixture.OnMainAsync(() =>
        {
            details.TabBarItems.ActionItems.Single(i => i.ActionItemTitle == "Score").TapCommand.Execute(null);
            return Task.FromResult(true);
        });

        var score = await AppFixture.WaitForPageAsync(p => p is ScoreGamePage);
        // The score page's view model holds the same event id that was passed in.
        Assert.Equal(game.Id, ((ScoreGameViewModel)score.BindingContext).Event.Id);
    }

    [Fact]
    public async Task An_event_needs_a_name_and_is_created_once_named()
    {
        var team = await SignedInTeamAsync();
        var vm = await NewEventFormAsync(team);
        // Its start is picked in New York time.
        var ny = vm.TimeZonesViewItems.OfType<TimeZoneViewItem>().First(t => t.Value.Identifier == "America/New_York");
        // Calls the item's own selection action with its value, just as a tap on the row does.
        ny.ItemSelectedAction(ny.Value);

        // A name of only spaces counts as empty: the form shows its error, and the backend still
        // has no events.
        vm.EventNameViewItem.Value = "  ";
        vm.CreateEventCommand.Execute(null);
        await Eventually(() => vm.EventNameViewItem.ShowMessageError);
        Assert.Empty(await TeamEventsAsync(team));

        vm.EventNameViewItem.Value = "Practice";
        vm.CreateEventCommand.Execute(null);
        // The condition blocks on TeamEventsAsync(...).Result inside each poll.
        await Eventually(() => TeamEventsAsync(team).Result.Count == 1);
        var ev = (await TeamEventsAsync(team))[0];
        // The expected start is tomorrow plus the form's start time, read in the event's own zone
        // through StartDateTimeInTimeZone. The zone must be stored as America/New_York.
        Assert.Equal(("Practice", "America/New_York", (DateTime?)DateTime.Today.AddDays(1).Add(vm.StartDateTimeViewItem.DateTimeSpan)), (ev.Title, ev.LocalTimezone, ev.StartDateTimeInTimeZone()));
    }

    [Fact]
    public async Task An_edited_event_keeps_its_time_in_its_own_time_zone()
    {
        var team = await SignedInTeamAsync();
        // 23:00 UTC three days ahead is 18:00 or 19:00 the same day in New York, depending on
        // daylight saving.
        var start = DateTime.UtcNow.Date.AddDays(3).AddHours(23); // the evening in New York
        var created = await Get<SECalendarRefitProviderServices>().CreateSingleEventAsync(team.Id, new SingleEventRequest { Title = "Practice", Type = "event", StartDateTime = start, EndDateTime = start.AddHours(1), LocalTimezone = "America/New_York" });
        var vm = await OnMainAsync<ManageEventViewModel>();
        // Setting Event rather than Team loads the form for that existing event.
        vm.Event = await Get<CalendarService>().GetCalendarEventByIdAsync(team.Id, created.Id);
        vm.LoadPage();
        await Eventually(() => vm.EventNameViewItem?.Value == "Practice");

        vm.EventNameViewItem.Value = "Late practice";
        vm.CreateEventCommand.Execute(null);
        await Eventually(() => TeamEventsAsync(team).Result.Single().Title == "Late practice");
        var ev = (await TeamEventsAsync(team)).Single();
        // After only the name was edited, the stored UTC start and end still equal the values the
        // event was created with.
        Assert.Equal(((DateTime?)start, (DateTime?)start.AddHours(1)), (ev.StartDateTime, ev.EndDateTime));
    }

    [Fact]
    public async Task A_weekly_series_makes_an_event_on_each_chosen_weekday()
    {
        var team = await SignedInTeamAsync();
        var vm = await NewEventFormAsync(team);

        vm.EventNameViewItem.Value = "Weekly practice";
        // FrequencyList is indexed by the integer value of Repeats.Weekly, so the list's order
        // follows the enum.
        vm.SelectedFrequency = vm.FrequencyList[(int)Frequency.Repeats.Weekly];
        // Per the assertion below, WeekDay01 and WeekDay03 give Mondays and Wednesdays.
        vm.WeekDay01 = true;
        vm.WeekDay03 = true;
        // Twenty-one days from tomorrow up to this end date hold three of each weekday, hence the
        // six events expected below.
        vm.EndsFrequency = DateTime.Today.AddDays(21);
        // The repeat settings are saved first; only then does CreateEvent run with them.
        vm.SaveFrequencyCommand.Execute(null);
        vm.CreateEventCommand.Execute(null);

        await Eventually(() => TeamEventsAsync(team).Result.Count > 0);
        var events = await TeamEventsAsync(team);
        // One distinct EventSeriesId shows that every event made belongs to a single series.
        Assert.Single(events.Select(e => e.EventSeriesId).Distinct());
        Assert.All(events, e => Assert.Contains(e.StartDateTimeInTimeZone()?.DayOfWeek, new DayOfWeek?[] { DayOfWeek.Monday, DayOfWeek.Wednesday }));
        Assert.Equal(6, events.Count);
    }

    [Fact]
    public async Task The_game_forms_duration_sheet_opens_and_a_tap_on_a_row_picks_that_duration()
    {
        var team = await SignedInTeamAsync();
        // The form is ready once its duration options have loaded.
        var page = await GameFormAsync(team, DateTime.Today.AddDays(1), vm => vm.DurationOptions != null);

        // The sheet's rows and its custom-duration editors (DevExpress's, over the runtime stand-in) are made; its 90-minute row, tapped.
        await AppFixture.OnMainAsync(() => { page.SelectDurationCommand.Execute(null); return Task.FromResult(true); });
        // Searches the open sheet's views for the check cell whose parameter is the boxed int 90.
        var row = await AppFixture.WaitForSheetAsync(views => views.OfType<LanvaNix._Common.Cells.TextCheckCell>().FirstOrDefault(c => c.CellTappedCommandParameter is 90));
        // Runs the cell's command with the cell's own parameter, as a tap passes it.
        await AppFixture.OnMainAsync(() => { row.CellTappedCommand.Execute(row.CellTappedCommandParameter); return Task.FromResult(true); });

        Assert.Equal(90, ((ManageGameViewModel)page.BindingContext).SelectedDuration.Minutes);
        // Picking a row also closes the sheet.
        await AppFixture.WaitForNoSheetAsync();
    }

    [Fact]
    public async Task A_game_against_a_chosen_opponent_is_created()
    {
        var team = await SignedInTeamAsync();
        var bears = await Get<SETeamsRefitProviderService>().CreateOpponentAsync(team.Id, "Bears");
        var vm = await OnMainAsync<ManageGameViewModel>();
        vm.Team = team;
        vm.SelectedDate = DateTime.Today.AddDays(1);
        vm.LoadPage();
        await Eventually(() => vm.OpponentOptions?.Count > 0);

        // The opponent is chosen by id, and the duration is set to 90 minutes directly.
        vm.OpponentSelectedCommand.Execute(bears.Id);
        vm.DurationSelected(90);
        vm.CreateGameCommand.Execute(null);

        await Eventually(() => TeamEventsAsync(team).Result.Count == 1);
        var game = (await TeamEventsAsync(team))[0];
        // Checks that the created event is a game, that Team2 is the chosen opponent, and that end
        // minus start is 90 minutes.
        Assert.Equal((EventType.Game, bears.Id, TimeSpan.FromMinutes(90)), (game.GetEventType(), game.GameDetails.Team2.Id, game.EndDateTime - game.StartDateTime));
    }

    [Fact]
    public async Task The_game_forms_opponent_sheet_lists_the_teams_opponents_and_one_is_picked()
    {
        // Unlike SignedInTeamAsync, this uses AppFixture's default sign-in and a fixed team name.
        await AppFixture.SignInAsync(backend);
        var team = await Get<TeamService>().GetTeamByIdAsync((await AppFixture.NewTeamAsync(backend, new TSTeam { Name = "Tigers", Sport = "soccer" })).Id);
        var bears = await Get<SETeamsRefitProviderService>().CreateOpponentAsync(team.Id, "Bears");
        var page = await GameFormAsync(team, DateTime.Now, vm => vm.OpponentOptions?.Count > 0);
        var vm = (ManageGameViewModel)page.BindingContext;

        // The form's opponent row, tapped: the sheet the page opens.
        await AppFixture.OnMainAsync(() => { page.SelectOpponentCommand.Execute(null); return Task.FromResult(0); });
        // The sheet is read from the page's private _opponentBottomSheet field by reflection, so
        // renaming that field fails here at run time, not at compile time.
        var sheet = (OpponentBottomSheet)typeof(ManageGamePage).GetField("_opponentBottomSheet", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(page);
        await Eventually(() => sheet.State != DevExpress.Maui.Controls.BottomSheetState.Hidden);
        var view = (OpponentSelectionView)sheet.BottomSheetContent;
        // The sheet's single switch cell starts off.
        Assert.False(((Microsoft.Maui.IVisualTreeElement)view).GetVisualTreeDescendants().OfType<LanvaNix._Common.Cells.SwitchCell>().Single().IsToggled);
        var list = ((Microsoft.Maui.IVisualTreeElement)view).GetVisualTreeDescendants().OfType<DevExpress.Maui.CollectionView.ZenbeDor>().Single();
        // The list's items are read as TeamSelector entries, and the new opponent must be among
        // them by name.
        Assert.Contains("Bears", ((IEnumerable<LanvaNix.Features.Team.AddGame.Models.TeamSelector>)list.ItemsSource).Select(o => o.TeamName));

        // A row's tap runs the command its template binds, with the opponent's id.
        await AppFixture.OnMainAsync(() => { vm.OpponentSelectedCommand.Execute(bears.Id); return Task.FromResult(0); });
        // Choosing an opponent hides the sheet and marks the chosen opponent as selected on the
        // view model.
        await Eventually(() => sheet.State == DevExpress.Maui.Controls.BottomSheetState.Hidden);
        Assert.Equal((bears.Id, true), (vm.SelectedOpponent.Team.Id, vm.SelectedOpponent.IsSelected));
    }

    [Fact]
    public async Task A_league_game_with_its_feed_posted_shows_its_stats_and_plays()
    {
        var team = await SignedInTeamAsync();
        // The team is a league's team instance: the league knows it by its own id.
        team.ExtendedAttributes = [.. team.ExtendedAttributes ?? [], new() { Key = "ralradex_team_id", Value = team.Id }];
        // The team is saved with the added attribute, and the returned copy replaces it for the
        // rest of the test.
        team = await Get<TeamService>().UpdateTeamInfoAsync(team, team.Id);
        var game = await NewGameAsync(team);
        await Get<SECalendarRefitProviderServices>().AddGameScoreAsync(team.Id, game.Id, new ScoreGameRequest
        {
            GameDetail = new GameDetailRequest { Status = "completed", Team1 = new TeamScoreRequest { Score = 2 }, Team2 = new TeamScoreRequest { Score = 1 } }
        });
        // The league's feed posts the game's id there, its players' lines and its plays.
        var (_, league) = await backend.NewUserAsync(Get<OAuthRefitProviderService>(), "League", "Feed");
        // The feed's originator_id is "9" followed by the game id. It carries one "pf" line per
        // team (2 for this team, 1 for the opponent) and one scoring play at 12:00 in the first
        // interval, leaving away 0 and home 1.
        await Messages.TeamMessagesJobTests.ApiAsync(backend, league.AccessToken, HttpMethod.Post, $"teams/{team.Id}/games/{game.Id}/feed", JsonNode.Parse($$"""
            { "originator_id": "9{{game.Id}}",
              "player_stats": [ { "player_id": 7, "team_id": "{{team.Id}}", "stat_module_id": "1", "values": { "pf": 2 } },
                                { "player_id": 8, "team_id": "{{game.GameDetails.Team2.Id}}", "stat_module_id": "1", "values": { "pf": 1 } } ],
              "plays": [ { "interval_number": 1, "name": "1st Half", "plays": [
                { "id": "p1", "team_id": {{team.Id}}, "play_string": "Goal by Ann Lee", "is_scoring_play": true, "away_team_score": 0, "home_team_score": 1, "elapsed_time": "12:00" } ] } ] }
            """).AsObject());
        var vm = await DetailsAsync(backend, team, game.Id);

        var tabs = vm.TabItems.ToDictionary(t => t.TabType, t => t.TabCollectionViewItems);
        // Exactly one non-header stat row is expected: "Points for", with this team's 2 against
        // the opponent's 1, taken from the pf values.
        var points = Assert.Single(tabs[EventDetailTabType.Stats].OfType<TeamStatsModel>(), s => s is not TeamStatsHeaderModel);
        Assert.Equal(("Points for", "2", "1"), (points.StatTitle, points.CurrentTeamStat, points.OpponentTeamStat));
        var play = Assert.Single(tabs[EventDetailTabType.Plays].OfType<PlayViewItem>());
        // The play text is the team name, then the play string, then the away and home scores,
        // giving "... Goal by Ann Lee  0 - 1".
        Assert.Equal(("12:00", $"{team.Name} Goal by Ann Lee  0 - 1"), (play.Time, play.Play));
        // The same play also appears on the Summary tab.
        Assert.Contains(tabs[EventDetailTabType.Summary].OfType<PlayViewItem>(), p => p.Play == play.Play);
    }

    [Fact]
    public async Task An_event_at_a_known_venue_shows_its_map_row()
    {
        var team = await SignedInTeamAsync();
        // The venue belongs to the team's organization and has coordinates.
        var venue = await Get<LocationService>().CreateVenueAsync(new VenueRequest
        {
            Name = "Elm Field", OrgId = team.OrgDetails.Id, Address = new VenueAddress { Address1 = "12 Elm St", City = "Shelbyville", State = "KY", Lat = 38.21, Lng = -85.22 }
        });
        var start = DateTime.UtcNow.AddDays(2);
        // The event carries only the venue's name and short address, not its id, yet the map row
        // below has the venue's latitude and longitude.
        var created = await Get<SECalendarRefitProviderServices>().CreateSingleEventAsync(team.Id, new SingleEventRequest
        {
            Title = "Practice", Type = "event", StartDateTime = start, EndDateTime = start.AddHours(1), LocalTimezone = "UTC", LocationName = venue.Name, LocationAddress = venue.Address.ShortAddress()
        });
        var vm = await DetailsAsync(backend, team, created.Id);

        var map = Assert.Single(vm.TabItems.Single(t => t.TabType == EventDetailTabType.Details).TabCollectionViewItems.OfType<MapViewItem>());
        Assert.Equal(("Elm Field", 38.21, -85.22), (map.LocationName, map.Location.Latitude, map.Location.Longitude));
    }

    /// <summary>A game against a new opponent that started three hours ago.</summary>
    private async Task<Event> NewGameAsync(TSTeam team)
    {
        // Each call makes a new opponent named Bears. The game started three hours ago and ran two
        // hours, with the team as the home side Team1.
        var bears = await Get<SETeamsRefitProviderService>().CreateOpponentAsync(team.Id, "Bears");
        var start = DateTime.UtcNow.AddHours(-3);
        return await Get<SECalendarRefitProviderServices>().CreateGameAsync(team.Id, new GameRequest
        {
            StartDateTime = start, EndDateTime = start.AddHours(2), LocalTimezone = "UTC",
            GameDetails = new GameDetailRequest { Team1 = new TeamScoreRequest { Id = team.Id, IsHomeTeam = true }, Team2 = new TeamScoreRequest { Id = bears.Id } }
        });
    }

    [Fact]
    public async Task A_game_is_scored_final_from_the_score_page()
    {
        var team = await SignedInTeamAsync();
        var created = await NewGameAsync(team);
        var vm = await OnMainAsync<ScoreGameViewModel>();
        vm.Event = await Get<CalendarService>().GetCalendarEventByIdAsync(team.Id, created.Id);

        vm.LoadPage();
        await Eventually(() => vm.Team1 != null);
        vm.Team1.Score = 3;
        vm.Team2.Score = 1;
        // Per the final assertion, StatusList[1] is the status stored as Final.
        vm.SelectedStatus = vm.StatusList[1];
        vm.SaveScoreCommand.Execute(null);

        // Polls by reading the event again from the backend until Team1's score is 3.
        await Eventually(() => Get<CalendarService>().GetCalendarEventByIdAsync(team.Id, created.Id).Result.GameDetails.Team1.Score == 3);
        var stored = await Get<CalendarService>().GetCalendarEventByIdAsync(team.Id, created.Id);
        Assert.Equal(((int?)3, (int?)1, EventStatus.Final), (stored.GameDetails.Team1.Score, stored.GameDetails.Team2.Score, stored.GameDetails.EventStatusGame));
    }

    [Fact]
    public async Task A_score_the_server_refuses_shows_an_error_and_the_score_page_stays()
    {
        var team = await SignedInTeamAsync();
        var game = await Get<CalendarService>().GetCalendarEventByIdAsync(team.Id, (await NewGameAsync(team)).Id);
        await AppFixture.OnMainAsync(async () =>
        {
            await LanvaNix._Common.Utils.Navigation.NavigateToAsync(Routes.Instance.ScoreGameRoute, ScoreGameQueryProperty.Create(game, team.Sport));
            return true;
        });
        var page = await AppFixture.WaitForPageAsync(p => p is ScoreGamePage);
        var vm = (ScoreGameViewModel)page.BindingContext;
        await Eventually(() => vm.Team1 != null);
        // Deleted meanwhile (from another phone), so the server refuses the score.
        await Get<SECalendarRefitProviderServices>().DeleteGameAsync(team.Id, game.Id);
        vm.Team1.Score = 3;
        vm.SaveScoreCommand.Execute(null);

        // The error alert is answered to dismiss it. The entered score stays at 3, and the page on
        // top is still the score page.
        var alert = await AppFixture.WaitForDialogAsync<Microsoft.Maui.Controls.Internals.AlertArguments>();
        alert.SetResult(true);
        Assert.Equal(("Error", 3), (alert.Title, vm.Team1.Score));
        Assert.Same(page, await AppFixture.WaitForPageAsync(_ => true));
    }

    [Fact]
    public async Task A_location_is_found_among_the_venues_and_places_and_its_details_load()
    {
        var team = await SignedInTeamAsync();
        await Get<LocationService>().CreateVenueAsync(new VenueRequest
        {
            Name = "Riverside Park", OrgId = team.OrgDetails.Id, Address = new VenueAddress { Address1 = "1 River Rd", City = "Springfield", State = "IL" }
        });
        var search = await OnMainAsync<LocationSearchViewModel>();
        search.OrgId = team.OrgDetails.Id;

        // The organization's venues load first. The search "riverside" then brings place
        // predictions, and exactly one venue item, Riverside Park, remains.
        search.LoadPage();
        await Eventually(() => search.Items?.OfType<SELocationsViewItem>().Any() == true);
        search.PerformSearch("riverside");
        await Eventually(() => search.Items?.OfType<GooglePredictionViewItem>().Any() == true);
        Assert.Equal("Riverside Park", Assert.Single(search.Items.OfType<SELocationsViewItem>()).Value.Name);

        var details = await OnMainAsync<LocationDetailsViewModel>();
        // Place details are loaded from the first prediction. The name and address must come back.
        details.PlacePrediction = search.Items.OfType<GooglePredictionViewItem>().First().Value;
        details.LoadPage();
        await Eventually(() => details.PlaceName != null);
        Assert.Equal("Riverside Park", details.PlaceName);
        Assert.Contains("Springfield", details.PlaceAddress);
    }
}
