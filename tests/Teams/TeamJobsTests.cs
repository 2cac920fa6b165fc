/*
 * Drives the app's team flows through view models taken from its own container, against the shared
 * backend fixture, one test at a time within the "backend" collection. Each test starts the app,
 * waits for it to settle signed out, then either signs in a fresh user (AsNewUserAsync) or first
 * gives a fresh user teams on the backend and then signs in (WithMyTeamAsync), and signs out in a
 * finally block so the next test starts clean. OpenAsync runs a command on the main thread, as a
 * tap would, and returns the view model of the page it opens, optionally waiting until that view
 * model has loaded. Checks that depend on work the app finishes after a command returns wait
 * through Until rather than asserting at once.
 */
using LanvaNix.Features;
using LanvaNix.Features.Roster;
using LanvaNix.Features.ViewModels;
using LanvaNix.Services;
using LanvaNix.Services.Auth;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Chat;
using LanvaNix.Services.Firebase;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using LanvaNix.Tests.App;
using LanvaNix.Tests.Services;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace LanvaNix.Tests.Teams;

/// <summary>The team jobs through the app's own view models (from its container) against the backend stand-in.</summary>
[Collection("backend")]
public class TeamJobsTests(BackendFixture backend)
{
    /// <summary>
    /// Waits for the condition through the server fixture's Eventually helper, passing it 20, so
    /// checks can follow changes the app makes after a command has returned.
    /// </summary>
    private static Task Until(Func<bool> done) => SolviTro.SolviTroServerFixture.Eventually(done, 20);

    /// <summary>Signs in a new user and runs the job as that user, signing out after.</summary>
    private async Task AsNewUserAsync(Func<IServiceProvider, Task> job)
    {
        // Each job gets the provider of a freshly started app, so the services it resolves belong
        // to that run.
        var services = AppFixture.Start(backend);
        // Signed out, the start ends on the login page; signing in before that races the start's own clean-up.
        await AppFixture.SignedOutAsync();
        // Signs in a new user through the fixture; the returned auth service must then report the
        // session as authenticated before the job runs.
        var (_, auth) = await AppFixture.SignInAsync(backend);
        Assert.True(await auth.IsAuthenticatedAsync());
        // Sign-out in finally runs even when the job's asserts throw, so a failed test does not
        // leave the next one signed in.
        try { await job(services); }
        finally { await AppFixture.SignedOutAsync(); }
    }

    /// <summary>A team made by another account, through the app's own team client.</summary>
    private async Task<string> OthersTeamAsync(IServiceProvider services, string name)
    {
        // A second account, separate from the signed-in user, so the team made here is not one of
        // the user's own and can only be reached through search.
        var (_, token) = await backend.NewUserAsync(services.GetRequiredService<OAuthRefitProviderService>(), "Cy", "Fox");
        // Creates the team with that account's access token and returns just its id, which tests
        // compare against what the app finds.
        return (await backend.NewTeamAsync(token.AccessToken, new TSTeam { Name = name, Sport = "soccer" })).Id;
    }

    /// <summary>A new user with a team of their own signs in; the job starts on the home page that lists it.</summary>
    private async Task WithMyTeamAsync(string name, Func<TeamListViewModel, Task> job, int count = 1)
    {
        // Teams must exist on the backend before sign-in, so the sequence is: start, settle signed
        // out, create user and teams, then sign in.
        var services = AppFixture.Start(backend);
        await AppFixture.SignedOutAsync();
        var (email, token) = await backend.NewUserAsync(services.GetRequiredService<OAuthRefitProviderService>());
        // With count 1 the team keeps the given name; otherwise names get a two-digit suffix, so
        // count 11 with "Bears" makes "Bears 01" through "Bears 11".
        for (var i = 1; i <= count; i++) await backend.NewTeamAsync(token.AccessToken, new TSTeam { Name = count == 1 ? name : $"{name} {i:00}", Sport = "soccer" });
        var auth = services.GetRequiredService<AuthenticationService>();
        // Signing in only after the teams exist means the home list's first load already has them
        // to show.
        await auth.AuthenticateUserAsync(email, "secret123");
        try
        {
            // Matching the page alone is not enough: the predicate also requires at least one team
            // item, so the job starts after the list has loaded.
            var page = await AppFixture.WaitForPageAsync(p => p is TeamListPage { BindingContext: TeamListViewModel vm } && vm.Items.OfType<TeamHomeItem>().Any());
            // The predicate above already proved the binding context is a TeamListViewModel.
            await job((TeamListViewModel)page.BindingContext);
        }
        finally
        {
            await AppFixture.SignedOutAsync();
        }
    }

    [Fact]
    public Task After_sign_in_the_home_page_lists_my_teams_under_its_header() => WithMyTeamAsync("Hawks", async list =>
    {
        // The header row comes first, ahead of the team rows.
        Assert.IsType<TeamHomeHeaderItem>(list.Items[0]);
        Assert.Equal("Hawks", Assert.Single(list.Items.OfType<TeamHomeItem>()).TeamName);
        Assert.False(list.ShowEmptyListView);

        // The last team leaving the list (removed elsewhere) leaves the empty view, header and all.
        await AppFixture.OnMainAsync(() => Task.FromResult(WeakReferenceMessenger.Default.Send(new TeamListDeleteItemMessage(list.Items.OfType<TeamHomeItem>().Single().Team))));
        // With no team left, the header goes too: the list is empty and the empty view shows.
        Assert.True(list.ShowEmptyListView);
        Assert.Empty(list.Items);
    });

    /// <summary>Runs a view model's command on the main thread, as a tap does, and waits for the page it opens.</summary>
    private static async Task<T> OpenAsync<T>(System.Windows.Input.ICommand command, object parameter, Func<T, bool> ready = null) where T : class
    {
        // OnMainAsync takes a task-returning function, so the synchronous Execute is wrapped with
        // a completed task.
        await AppFixture.OnMainAsync(() => { command.Execute(parameter); return Task.FromResult(0); });
        // The ready check lets a caller wait for loaded state, not just for a page bound to the
        // right view model type.
        var page = await AppFixture.WaitForPageAsync(p => p.BindingContext is T vm && (ready == null || ready(vm)));
        return (T)page.BindingContext;
    }

    [Fact]
    public Task The_home_list_pages_ten_teams_at_a_time() => WithMyTeamAsync("Bears", async list =>
    {
        // Eleven teams exist but only ten come back on the first load, and more are still offered.
        Assert.Equal(10, list.Items.OfType<TeamHomeItem>().Count());
        Assert.True(list.IsLoadMoreEnabled);

        // ExecuteAsync is awaited on the main thread so the load starts as a tap would start it.
        await AppFixture.OnMainAsync(async () => { await list.LoadMoreItemsCommand.ExecuteAsync(null); return 0; });

        // The eleventh team arrives after the command, hence the wait.
        await Until(() => list.Items.OfType<TeamHomeItem>().Count() == 11);
        Assert.Equal("Bears 11", list.Items.OfType<TeamHomeItem>().Last().TeamName);
        // Once the eleventh is shown, load-more turns off.
        Assert.False(list.IsLoadMoreEnabled);
    }, count: 11);

    [Fact]
    public Task A_searched_team_is_followed_from_its_details_page() => AsNewUserAsync(async services =>
    {
        var teamId = await OthersTeamAsync(services, "Owls of Lyon");
        var home = (TeamListViewModel)(await AppFixture.WaitForPageAsync(p => p is TeamListPage)).BindingContext;

        var search = await OpenAsync<TeamSearchViewModel>(home.NavigateToSearchTeamCommand, null);
        // A partial name is enough to find the team.
        search.PerformSearch("Owls of");
        await Until(() => search.Items.OfType<TeamSearchItem>().Any());
        // Exactly one result is expected, and it must be the other account's team.
        var found = Assert.Single(search.Items.OfType<TeamSearchItem>());
        Assert.Equal(teamId, found.Team.Id);

        // Waits until the details view model holds this team and its tab bar, so the favourite
        // state read next is the loaded one.
        var details = await OpenAsync<TeamDetailsViewModel>(found.ShowTeamDetailCommand, found, vm => vm.Team?.Id == teamId && vm.TabBarItems != null);
        Assert.False(details.IsFavoriteTeam);
        await AppFixture.OnMainAsync(() => { details.UpdateTeamFavoriteStatusCommand.Execute(null); return Task.FromResult(0); });

        // Following completes after the command returns, so the flag is awaited rather than
        // asserted.
        await Until(() => details.IsFavoriteTeam);
        // The home list reloads with the followed team.
        await Until(() => home.Items.OfType<TeamHomeItem>().Any(t => t.Team.Id == teamId));
    });

    [Fact]
    public Task Two_reads_that_miss_together_both_find_my_team() => AsNewUserAsync(async services =>
    {
        var cache = services.GetRequiredService<TeamCacheService>();
        // Created as the signed-in user, so the cache has not read it yet and both reads below
        // start with a miss.
        var mine = await AppFixture.NewTeamAsync(backend, new TSTeam { Name = "Mine", Sport = "soccer" });

        // The second read joins the reload the first one started.
        var both = await Task.WhenAll(cache.GetTeamAsync(mine.Id), cache.GetTeamAsync(mine.Id));

        // The null-conditional lets a null result fail this assert instead of throwing.
        Assert.All(both, team => Assert.Equal("Mine", team?.Name));
    });

    [Fact]
    public Task My_teams_keep_their_rights_when_one_teams_policy_is_already_kept() => AsNewUserAsync(async services =>
    {
        var teams = services.GetRequiredService<TeamService>();
        var first = await AppFixture.NewTeamAsync(backend, new TSTeam { Name = "Kites", Sport = "soccer" });
        await AppFixture.NewTeamAsync(backend, new TSTeam { Name = "Wrens", Sport = "soccer" });
        // Loading the first team's permissions beforehand means its policy is already held when
        // the team list is read.
        await teams.GetTeamDetailsPermissions(first);

        var mine = (await teams.GetMyTeamsAsync()).Result;

        Assert.Equal(2, mine.Count);
        // The team name is the assert's message, so a failure names the team that lost roster
        // rights.
        Assert.All(mine, team => Assert.True(team.TeamPermissions.CanRoster, team.Name));
    });

    [Fact]
    public Task A_search_with_no_result_shows_the_not_found_message() => AsNewUserAsync(async _ =>
    {
        var home = (TeamListViewModel)(await AppFixture.WaitForPageAsync(p => p is TeamListPage)).BindingContext;
        var search = await OpenAsync<TeamSearchViewModel>(home.NavigateToSearchTeamCommand, null);
        search.PerformSearch("Zzyzx nobody plays here");

        // The empty title is set after the search finishes, so it is awaited before the other
        // checks.
        await Until(() => search.EmptyTitle == "No results found");
        Assert.True(search.ShowEmptyView);
        Assert.Empty(search.Items);
    });

    /// <summary>Home, then the add-team chooser, then its create card: the team form, loaded.</summary>
    private static async Task<CreateTeamViewModel> OpenTeamFormAsync()
    {
        var home = (TeamListViewModel)(await AppFixture.WaitForPageAsync(p => p is TeamListPage)).BindingContext;
        // The chooser is ready once it holds three items; the second of them is the create card
        // used below.
        var chooser = await OpenAsync<AddTeamViewModel>(home.NavigateToAddTeamCommand, null, vm => vm.Items?.Count == 3);
        // The form counts as loaded once its sports list has items.
        return await OpenAsync<CreateTeamViewModel>(((AddTeamCardViewItem)chooser.Items[1]).ButtonCommand, null, vm => vm.SportsCollectionViewItems?.Count > 0);
    }

    /// <summary>The menu tiles of the team page, from its rows of one, two or three tiles.</summary>
    private static List<TeamDetailOptionItem> Menu(TeamDetailsViewModel vm) => vm.Items.SelectMany(Menu).ToList();

    /// <summary>
    /// Flattens one row: grouped rows yield their tiles, a single tile yields itself and any other
    /// row yields nothing.
    /// </summary>
    private static List<TeamDetailOptionItem> Menu(object row) => row switch
    {
        Group2TeamDetailOption group => group.Items, Group3TeamDetailOption group => group.Items, TeamDetailOptionItem tile => [tile], _ => []
    };

    [Fact]
    public Task The_sport_sheet_opens_and_a_tap_on_a_row_picks_that_sport() => AsNewUserAsync(async _ =>
    {
        var form = await OpenTeamFormAsync();

        // Tapping the sports field opens the sheet that the next step searches.
        await AppFixture.OnMainAsync(() => { form.SportsViewItem.TapCommand.Execute(null); return Task.FromResult(0); });

        // The sheet's row for basketball, tapped.
        var tap = await AppFixture.WaitForSheetAsync(views => views.OfType<Microsoft.Maui.Controls.Grid>()
            .Where(g => g.BindingContext is SportViewItem { Key: "basketball" }).SelectMany(g => g.GestureRecognizers.OfType<Microsoft.Maui.Controls.TapGestureRecognizer>()).FirstOrDefault());
        // Runs the row's tap command with its parameter, as a real tap on that row does.
        await AppFixture.OnMainAsync(() => { tap.Command.Execute(tap.CommandParameter); return Task.FromResult(0); });

        // The field shows the display name while the picked row's key is "basketball".
        Assert.Equal("Basketball", form.SportsViewItem.Value);
        // Picking a row also closes the sheet.
        await AppFixture.WaitForNoSheetAsync();
    });

    [Fact]
    public Task A_new_team_is_created_from_the_form_and_its_roster_tile_lists_its_maker_once_as_manager() => AsNewUserAsync(async services =>
    {
        var form = await OpenTeamFormAsync();

        await AppFixture.OnMainAsync(() =>
        {
            // The padding is deliberate; the saved team's name is checked as "Foxes", so saving
            // trims it.
            form.TeamNameViewItem.Value = " Foxes ";
            form.SportItemSelectedCommand.Execute(form.SportsCollectionViewItems.First(s => s.Key == "basketball"));
            // The second age group is the one stored as "13_to_17_years", checked below.
            form.AgeGroupItemSelectedCommand.Execute(form.AgeGroupsCollectionViewItems[1]);
            // What the location search hands back.
            form.ApplyQueryAttributes(new Dictionary<string, object> { ["IsUpdated"] = true, ["Venue"] = new Venue { Name = "Hall", Address = new VenueAddress { City = "Lyon" } } });
            // What the colour picker hands back ("Color"), taken when the page appears again.
            form.TeamColor = Microsoft.Maui.Graphics.Color.FromArgb("#1E90FF");
            // Applies TeamColor as the page does on reappearing, so the saved team takes
            // "#1E90FF".
            form.UpdateTeamColor();
            form.SaveTeam();
            return Task.FromResult(0);
        });

        // The app opens the new team's page, with its menu.
        var page = await AppFixture.WaitForPageAsync(p => p.BindingContext is TeamDetailsViewModel { Team.Name: "Foxes" } vm && Menu(vm).Any(o => o.Type == MenuItemsEnum.Roster));
        // The form's save made exactly one team for this new user.
        var created = Assert.Single((await services.GetRequiredService<TeamService>().GetMyTeamsAsync()).Result);
        // The sport is stored by its key, and the status comes out as "active".
        Assert.Equal(("Foxes", "basketball", "active", "#1E90FF"), (created.Name, created.Sport, created.Status, created.PrimaryColor));
        Assert.Contains(created.ExtendedAttributes, a => a.Key == "age_group" && a.Value == "13_to_17_years");
        Assert.Contains(created.ExtendedAttributes, a => a.Key == "location_city" && a.Value == "Lyon");

        // Each row of the page gets its view; a tap on the Roster tile opens the roster, where the maker is staff once, as manager.
        var details = (TeamDetailsViewModel)page.BindingContext;
        // Builds each row's view through the page's template selector first, so the roster tile
        // has a view to be tapped.
        await AppFixture.OnMainAsync(() => Task.FromResult(details.Items.Select(row => AppFixture.RowView(page, "TeamDetailsItemTemplateSelector", row)).ToList()));
        var rosterRow = details.Items.First(row => Menu(row).Any(o => o.Type == MenuItemsEnum.Roster));
        // Taps the roster tile through its row's view with the tile's own command.
        await AppFixture.TapRowAsync(page, "TeamDetailsItemTemplateSelector", rosterRow, Menu(rosterRow).Single(o => o.Type == MenuItemsEnum.Roster).OptionCommand);
        var roster = (RosterViewModel)(await AppFixture.WaitForPageAsync(p => p is RosterPage)).BindingContext;
        await AppFixture.OnMainAsync(() => { roster.IsStaffView = true; roster.ReloadPage(); return Task.FromResult(0); }); // as the Staff tab does
        // Staff rows arrive after the reload, so their presence is awaited.
        await Until(() => roster.Items?.OfType<RosterActiveMemberItem>().Any() == true);
        // The maker appears once, not twice, among the staff.
        var maker = Assert.Single(roster.Items.OfType<RosterActiveMemberItem>());
        Assert.Equal(("Ann Lee", typeof(RosterActiveMemberItem)), (maker.PrimaryText, maker.GetType()));

        await AppFixture.OnMainAsync(() => { maker.OnCellClickCommand.Execute(null); return Task.FromResult(0); });
        var member = (RosterMemberDetailsViewModel)(await AppFixture.WaitForPageAsync(p => p.BindingContext is RosterMemberDetailsViewModel vm && vm.Items?.OfType<TeamManagerToggleViewItem>().Any() == true)).BindingContext;
        // The member page's manager toggle is on, so the maker is staff as manager.
        Assert.True(member.Items.OfType<TeamManagerToggleViewItem>().Single().Active);
    });

    [Fact]
    public Task A_new_teams_page_prompts_to_schedule_and_opens_the_add_choice() => WithMyTeamAsync("Cubs", async home =>
    {
        var team = home.Items.OfType<TeamHomeItem>().Single();
        // Waits until the details page offers the scheduling prompt that a team with nothing
        // scheduled shows.
        var details = await OpenAsync<TeamDetailsViewModel>(team.ShowTeamDetailsCommand, team, vm => vm.Items.OfType<EmptyTeamDetailOption>().Any(o => o.ActionText == "Schedule Games and Events"));

        var prompt = details.Items.OfType<EmptyTeamDetailOption>().Single(o => o.ActionText == "Schedule Games and Events");
        // Not awaited: the tap opens an action sheet that stays open until it is answered below,
        // so the call is left running.
        _ = AppFixture.OnMainAsync(() => { prompt.TapCommand.Execute(prompt); return Task.FromResult(0); });
        var sheet = await AppFixture.WaitForDialogAsync<Microsoft.Maui.Controls.Internals.ActionSheetArguments>();
        // The sheet offers exactly these two choices, in this order.
        Assert.Equal(new[] { "Add Event", "Add Game" }, sheet.Buttons);
        sheet.SetResult("Add Game");
        // Choosing "Add Game" opens the game form for this team.
        await AppFixture.WaitForPageAsync(p => p.BindingContext is ManageGameViewModel { Team.Name: "Cubs" });
    });

    [Fact]
    public Task My_team_is_renamed_from_its_details_page() => WithMyTeamAsync("Pumas", async home =>
    {
        var team = home.Items.OfType<TeamHomeItem>().Single();
        var details = await OpenAsync<TeamDetailsViewModel>(team.ShowTeamDetailsCommand, team, vm => vm.TabBarItems != null);
        // The last action of the tab bar is the one that opens the edit form.
        var edit = details.TabBarItems.ActionItems.Last();
        // Filled in by the form's first load, which also sets the location that saving needs: it has ended once no longer busy.
        var form = await OpenAsync<CreateTeamViewModel>(edit.TapCommand, edit, vm => vm.TeamNameViewItem?.Value == "Pumas" && vm.SportsViewItem.Value == "Soccer" && !vm.IsBusy);

        await AppFixture.OnMainAsync(() =>
        {
            form.TeamNameViewItem.Value = "Pumas FC";
            // A different age group from the one first loaded, so the save sends a changed form.
            form.AgeGroupItemSelectedCommand.Execute(form.AgeGroupsCollectionViewItems[2]);
            form.SaveTeam();
            return Task.FromResult(0);
        });

        // Back on the details page, and on the home list, under the new name.
        await Until(() => details.TeamName == "Pumas FC" && home.Items.OfType<TeamHomeItem>().Single().TeamName == "Pumas FC");
        // Saving leads back to the same details view model instance, not to a new page.
        await AppFixture.WaitForPageAsync(p => p.BindingContext == details);
    });

    [Fact]
    public Task Saving_an_empty_form_marks_the_required_fields_and_creates_nothing() => AsNewUserAsync(async services =>
    {
        var form = await OpenTeamFormAsync();

        await AppFixture.OnMainAsync(() => { form.SaveTeam(); return Task.FromResult(0); });

        // An empty save flags all four required fields at once.
        Assert.True(form.TeamNameViewItem.ShowMessageError && form.SportsViewItem.ShowMessageError && form.AgeGroupViewItem.ShowMessageError && form.ChooseLocationViewItem.ShowMessageError);
        // No team was made, both on the form and on the backend below.
        Assert.Null(form.Team);
        Assert.Empty((await services.GetRequiredService<TeamService>().GetMyTeamsAsync()).Result);
    });

    [Fact]
    public Task The_details_page_of_my_team_shows_its_menu_with_the_chat_unread_dot() => WithMyTeamAsync("Lynx", async home =>
    {
        var team = home.Items.OfType<TeamHomeItem>().Single();
        var messages = new FirebaseDatabase("channel-messages-v2");
        // A message from another user under the team's id gives the signed-in user an unread chat
        // message before the page opens.
        await messages.CreateAsync($"{team.Team.Id}/{await messages.GetChildAutoId()}", new FirebaseTextMessage { Text = "practice at 5", UserId = "coach" });
        // The page is used once its menu has tiles.
        var details = await OpenAsync<TeamDetailsViewModel>(team.ShowTeamDetailsCommand, team, vm => Menu(vm).Count > 0);

        Assert.Equal("Lynx", details.TeamName);
        var menu = Menu(details).ToDictionary(o => o.Type);
        // The menu must include at least these five tiles; it may have more.
        Assert.Subset(menu.Keys.ToHashSet(), new HashSet<MenuItemsEnum> { MenuItemsEnum.Chat, MenuItemsEnum.Messages, MenuItemsEnum.Stats, MenuItemsEnum.Gallery, MenuItemsEnum.News });
        // The unread message lights the chat tile's dot, while news, with nothing new, stays
        // without one.
        Assert.True(menu[MenuItemsEnum.Chat].ShowDotIndicator);
        Assert.False(menu[MenuItemsEnum.News].ShowDotIndicator);
    });
}
