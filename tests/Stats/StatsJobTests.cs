/*
 * UI-level tests that start the app's container against the backend fixture, sign a user in, and
 * drive the stats and standings view models and their DevExpress grids. ProgramWithAGameAsync
 * builds the shared data: two teams in one program, a completed 3:1 game, and one player line from
 * the league feed. Grid reads run on the main thread through AppFixture.OnMainAsync. Tests that
 * sign in also sign out in finally, so the next test starts from the login state.
 */
using Xunit;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using DevExpress.Maui.DataGrid;
using LanvaNix.Common;
using LanvaNix.Features;
using LanvaNix._Common.Utils;
using LanvaNix.Services;
using LanvaNix.Services.Auth;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Model;
using LanvaNix.Tests.App;
using LanvaNix.Tests.Services;
using Microsoft.Extensions.DependencyInjection;

namespace LanvaNix.Tests.Stats;

/// <summary>The stats and standings pages of a program team, from the app's container, against the backend stand-in.</summary>
[Collection("backend")]
public class StatsJobTests(BackendFixture backend)
{
    /// <summary>
    /// Polls every 100 ms for up to 10 seconds, then asserts the condition once more so a timeout
    /// fails the test.
    /// </summary>
    private static Task Until(Func<bool> done) => SolviTro.SolviTroServerFixture.Eventually(done, 10);

    /// <summary>Signs a new user in to the app, makes two teams of one program and a completed game between them (3:1).</summary>
    private async Task<(IServiceProvider services, TSTeam tigers)> ProgramWithAGameAsync()
    {
        // Starts the app and returns its service provider, connected to the backend fixture.
        var services = AppFixture.Start(backend);
        // Signed in from the login page, the app goes on to the home page; pages opened here come after it.
        await AppFixture.SignedOutAsync();
        // The user is created through the app's own OAuth provider and then signed in with the
        // same password "secret123".
        var (email, token) = await backend.NewUserAsync(services.GetRequiredService<OAuthRefitProviderService>());
        await services.GetRequiredService<AuthenticationService>().AuthenticateUserAsync(email, "secret123");
        // The sign-in is complete once the team list page is shown.
        await AppFixture.WaitForPageAsync(p => p is TeamListPage);
        var teams = services.GetRequiredService<SETeamsRefitProviderService>();
        // A fresh program id per run, so standings and opponents include only these two teams.
        var program = "program-" + Guid.NewGuid().ToString("N");
        var tigers = await backend.NewTeamAsync(token.AccessToken, new TSTeam { Name = "Tigers", Sport = "soccer", ProgramOriginatorId = program });
        var lions = await backend.NewTeamAsync(token.AccessToken, new TSTeam { Name = "Lions", Sport = "soccer", ProgramOriginatorId = program });
        // A plain HttpClient with the bearer token posts raw JSON straight to the backend, so the
        // game is created already completed with both scores.
        using var http = new HttpClient { BaseAddress = new Uri(backend.Url) };
        http.DefaultRequestHeaders.Authorization = new("Bearer", token.AccessToken);
        var game = await http.PostAsJsonAsync($"/api.evviria.com/teams/{tigers.Id}/games", JsonNode.Parse($$"""
            { "start_date_time": "2026-01-10T10:00:00Z", "game_details": { "status": "completed",
              "team_1": { "id": "{{tigers.Id}}", "score": 3 }, "team_2": { "id": "{{lions.Id}}", "score": 1 } } }
            """));
        game.EnsureSuccessStatusCode();
        // The league's feed posts the game's player lines.
        var gameId = (await game.Content.ReadFromJsonAsync<JsonObject>())["result"]["id"].ToString();
        (await http.PostAsJsonAsync($"/api.evviria.com/teams/{tigers.Id}/games/{gameId}/feed", JsonNode.Parse($$"""
            { "player_stats": [ { "player_id": 7, "team_id": "{{tigers.Id}}", "first_name": "Ann", "last_name": "Lee", "jersey_number": "7", "stat_module_id": "1", "values": { "pf": 3 } } ] }
            """))).EnsureSuccessStatusCode();
        // Tigers is returned because every test reads its stats or standings from Tigers' side.
        return (services, tigers);
    }

    [Fact]
    public async Task The_player_stats_show_the_lines_the_league_feed_posted()
    {
        var (services, tigers) = await ProgramWithAGameAsync();
        try
        {
            var vm = services.GetRequiredService<StatsViewModel>();
            // Team is set before LoadPage. The load finishes in the background, so the view model
            // is polled.
            vm.Team = tigers;
            vm.LoadPage();
            await Until(() => vm.PlayerStatSectionsItems?.Count > 0);

            var ann = Assert.Single(Assert.Single(vm.PlayerStatSectionsItems).PlayerStatsList);
            // The feed's "pf" key is exposed as "PF", and stat module "1" is titled "SCR".
            Assert.Equal(("Ann Lee", "7", "SCR", "3"), (ann.PlayerName, ann.JerseyNumber, ann.StatsDataTitle, ann.StatsData["PF"]));
            Assert.True(vm.ShowPlayerStats);
        }
        finally
        {
            await AppFixture.SignedOutAsync();
        }
    }

    [Fact]
    public async Task The_team_stats_tab_shows_the_team_against_its_opponents_in_the_grid()
    {
        var (services, tigers) = await ProgramWithAGameAsync();
        try
        {
            // Opened as the team details menu opens it: its route, with the team as query property.
            await AppFixture.OnMainAsync(async () => { await Navigation.NavigateToAsync(Routes.Instance.TeamStatsRoute, StatsQueryProperty.Create(tigers), true); return true; });
            // The navigated page is found on the shell, and its BindingContext is the view model
            // under test.
            var page = await AppFixture.WaitForPageAsync(p => p is StatsPage);
            var vm = (StatsViewModel)page.BindingContext;
            Assert.Equal(tigers.Id, vm.Team?.Id);
            // The page's first load (player stats) ends first: a tab switch while it is busy drops its reload.
            await Until(() => (vm.ShowEmptyView || vm.PlayerStatSectionsItems != null) && !vm.IsBusy);

            // Switching to the team stats tab starts the load that fills TeamStatsGridItems.
            vm.TabSwitched(isSwitchingToTeamStatsView: true);
            await Until(() => vm.TeamStatsGridItems != null);

            // Rows are keyed by module title plus stat title, each holding the Tigers value and
            // the opponent value as text.
            var rows = vm.TeamStatsGridItems.ToDictionary(r => $"{r.StatModuleTitle} {r.StatTitle}", r => (r.CurrentTeamStat, r.OpponentTeamStat));
            Assert.Equal(("1", "1"), rows["SCR Games played"]);
            Assert.Equal(("3", "1"), rows["SCR Points for"]);
            Assert.Equal(("1", "0"), rows["Team Record Wins"]);
            Assert.Equal(("0", "1"), rows["Team Record Losses"]);
            // A stat both sides have at zero is left out.
            Assert.False(rows.ContainsKey("Team Record Ties"));
            Assert.True(vm.ShowTeamStats);
            Assert.False(vm.ShowEmptyView);

            // The page's grid groups the rows by module, the team record first (the page's custom sort).
            var grid = page.FindByName<DataGridView>("TeamStatsDxDataGridView");
            // Group header rows and data rows share the visible indexes. IsGroupRow keeps only the
            // headers, and each becomes its group value and child count.
            var groups = await AppFixture.OnMainAsync(() => Task.FromResult(Enumerable.Range(0, grid.VisibleRowCount).Select(grid.GetRowHandleByVisibleIndex)
                .Where(grid.IsGroupRow).Select(h => $"{grid.GetGroupValue(h)}:{grid.GetChildRowCount(h)}").ToArray()));
            // Team Record comes before SCR, with 3 rows and 5 rows.
            Assert.Equal(new[] { "Team Record:3", "SCR:5" }, groups);
        }
        finally
        {
            // Back to where the app was, for the tests that follow.
            await AppFixture.OnMainAsync(async () => { await Shell.Current.GoToAsync(Navigation.BackwardsNavigationString); return true; });
            // The test waits for StatsPage to leave before signing out, so the sign-out does not
            // race the back navigation.
            await AppFixture.WaitForPageAsync(p => p is not StatsPage);
            await AppFixture.SignedOutAsync();
        }
    }

    [Fact]
    public async Task Standings_show_the_program_teams_in_the_grid_with_a_column_per_abbreviation()
    {
        var (services, tigers) = await ProgramWithAGameAsync();
        try
        {
            // MAUI's XAML loader may meet an assembly that loads meanwhile on another thread ("Collection was modified"): once more then.
            var page = await AppFixture.OnMainAsync(() => Task.FromResult(services.GetRequiredService<StandingsPage>()))
                .ContinueWith(t => t.IsFaulted ? AppFixture.OnMainAsync(() => Task.FromResult(services.GetRequiredService<StandingsPage>())) : t).Unwrap();
            var vm = (StandingsViewModel)page.BindingContext;
            vm.Team = tigers;

            vm.LoadPage();
            await Until(() => vm.HasStandings);
            Assert.Equal(new[] { "Tigers", "Lions" }, vm.StandingsViewItems.Select(i => i.TeamName));
            // For a program team, the standings division name is its ProgramOriginatorId.
            Assert.Equal(tigers.ProgramOriginatorId, vm.StandingsDivisionName);

            // The page adds a column per standings key; the grid asks the page for their values.
            var grid = page.FindByName<DataGridView>("DxDataGridView");
            // The page adds its columns after the load, so the test waits for all seven.
            await Until(() => grid.Columns.Count == 7);
            var cells = await AppFixture.OnMainAsync(() => Task.FromResult(new[] { "TeamName", "W", "L", "PF" }
                .Select(f => grid.GetCellValue(grid.GetRowHandleByVisibleIndex(0), f)?.ToString()).ToArray()));
            Assert.Equal(new[] { "TeamName", "W", "L", "T", "PCT", "PF", "PA" }, grid.Columns.Select(c => c.FieldName));
            Assert.Equal(new[] { "Tigers", "1", "0", "3" }, cells);
        }
        finally
        {
            await AppFixture.SignedOutAsync();
        }
    }

    [Fact]
    public async Task A_player_stats_section_shows_a_column_per_stat_filled_with_each_players_value()
    {
        // This test needs only the running app, with no user signed in.
        AppFixture.Start(backend);
        await AppFixture.WaitForPageAsync(_ => true);
        var section = new StatSection
        {
            PlayerStatsList = new List<PlayerStat>
            {
                new() { PlayerName = "Ann Lee", JerseyNumber = "7", StatsDataTitle = "SCR", StatsData = new() { ["G"] = "3", ["A"] = "1" } },
                new() { PlayerName = "Bo Kim", JerseyNumber = "", StatsDataTitle = "SCR", StatsData = new() { ["G"] = "1" } },
            }
        };

        // Setting PlayerStats on the cell builds the inner grid for the section.
        var cell = await AppFixture.OnMainAsync(() => Task.FromResult(new PlayerStatsCell { Height = 44.6, PlayerStats = section }));
        var grid = ((Layout)cell.Content).OfType<PlayerStatsView>().Single().FindByName<DataGridView>("PlayerStatsGridView");
        // Three columns: the jersey number plus one per stat key found across the players, G and
        // A.
        await Until(() => grid.Columns.Count == 3);

        var values = await AppFixture.OnMainAsync(() => Task.FromResult(Enumerable.Range(0, grid.VisibleRowCount).Select(grid.GetRowHandleByVisibleIndex)
            .Select(h => $"{grid.GetCellValue(h, "JerseyNumber")}|{grid.GetCellValue(h, "G")}|{grid.GetCellValue(h, "A")}").ToArray()));
        Assert.Equal(new[] { "JerseyNumber", "G", "A" }, grid.Columns.Select(c => c.FieldName));
        // Values a player lacks come out empty. Bo Kim has no jersey and no "A" value.
        Assert.Equal(new[] { "7|3|1", "|1|" }, values);
        // The jersey column is captioned "#".
        Assert.Equal("#", grid.Columns[0].Caption);
    }

    [Fact]
    public async Task A_ralradex_team_reads_its_current_season_team_for_stats_and_standings()
    {
        var (services, tigers) = await ProgramWithAGameAsync();
        try
        {
            // The app's team mirrors a Ralradex team instance (here the Tigers of the stand-in).
            var mirror = await AppFixture.NewTeamAsync(backend, new TSTeam
            {
                Name = "Tigers", Sport = "soccer", OriginatorSystem = "Ralradex", OriginatorType = "team_instance",
                ExtendedAttributes = new() { new() { Key = "ralradex_team_id", Value = tigers.Id } }
            });
            // Both view models follow the mirror's ralradex_team_id attribute to Tigers, which is
            // why the values match the 3:1 game.
            var stats = services.GetRequiredService<StatsViewModel>();
            stats.Team = mirror;
            stats.TabSwitched(isSwitchingToTeamStatsView: true);
            var standings = services.GetRequiredService<StandingsViewModel>();
            standings.Team = mirror;
            standings.LoadPage();
            await Until(() => stats.TeamStatsGridItems != null && standings.StandingsViewItems?.Count > 0);

            var rows = stats.TeamStatsGridItems.ToDictionary(r => $"{r.StatModuleTitle} {r.StatTitle}", r => (r.CurrentTeamStat, r.OpponentTeamStat));
            Assert.Equal(("3", "1"), rows["SCR Points for"]);
            Assert.Equal(("1", "0"), rows["Team Record Wins"]);
            Assert.Equal("Subseason 1", standings.StandingsDivisionName);
            Assert.Equal("Tigers", standings.StandingsViewItems[0].TeamName);
            // The standings data keys arrive in lower case and in this order, ending with "diff".
            Assert.Equal(new[] { "gp", "w", "l", "t", "pct", "pf", "pa", "diff" }, standings.StandingsViewItems[0].StandingsData.Keys);
        }
        finally
        {
            await AppFixture.SignedOutAsync();
        }
    }
}
