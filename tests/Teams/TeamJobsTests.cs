using LanvaNix.Features;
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
    private static Task Until(Func<bool> done) => SolviTro.SolviTroServerFixture.Eventually(done, 20);

    /// <summary>Signs in a new user and runs the job as that user, signing out after.</summary>
    private async Task AsNewUserAsync(Func<IServiceProvider, Task> job)
    {
        var services = AppFixture.Start(backend);
        // Signed out, the start ends on the login page; signing in before that races the start's own clean-up.
        await AppFixture.SignedOutAsync();
        var (_, auth) = await AppFixture.SignInAsync(backend);
        Assert.True(await auth.IsAuthenticatedAsync());
        try { await job(services); }
        finally { await AppFixture.SignedOutAsync(); }
    }

    /// <summary>A team made by another account, through the app's own team client.</summary>
    private async Task<string> OthersTeamAsync(IServiceProvider services, string name)
    {
        var (_, token) = await backend.NewUserAsync(services.GetRequiredService<OAuthRefitProviderService>(), "Cy", "Fox");
        var teams = new SETeamsRefitProviderService(backend.Client<ISETeamsRefitService>("api.evviria.com", token.AccessToken));
        return (await teams.CreateTeamAsync(new TSTeam { Name = name, Sport = "soccer" })).Id;
    }

    /// <summary>A new user with a team of their own signs in; the job starts on the home page that lists it.</summary>
    private async Task WithMyTeamAsync(string name, Func<TeamListViewModel, Task> job, int count = 1)
    {
        var services = AppFixture.Start(backend);
        await AppFixture.SignedOutAsync();
        var (email, token) = await backend.NewUserAsync(services.GetRequiredService<OAuthRefitProviderService>());
        var teams = new SETeamsRefitProviderService(backend.Client<ISETeamsRefitService>("api.evviria.com", token.AccessToken));
        for (var i = 1; i <= count; i++) await teams.CreateTeamAsync(new TSTeam { Name = count == 1 ? name : $"{name} {i:00}", Sport = "soccer" });
        var auth = services.GetRequiredService<AuthenticationService>();
        await auth.AuthenticateUserAsync(email, "secret123");
        try
        {
            var page = await AppFixture.WaitForPageAsync(p => p is TeamListPage { BindingContext: TeamListViewModel vm } && vm.Items.OfType<TeamHomeItem>().Any());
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
        Assert.IsType<TeamHomeHeaderItem>(list.Items[0]);
        Assert.Equal("Hawks", Assert.Single(list.Items.OfType<TeamHomeItem>()).TeamName);
        Assert.False(list.ShowEmptyListView);

        // The last team leaving the list (removed elsewhere) leaves the empty view, header and all.
        await AppFixture.OnMainAsync(() => Task.FromResult(WeakReferenceMessenger.Default.Send(new TeamListDeleteItemMessage(list.Items.OfType<TeamHomeItem>().Single().Team))));
        Assert.True(list.ShowEmptyListView);
        Assert.Empty(list.Items);
    });

    /// <summary>Runs a view model's command on the main thread, as a tap does, and waits for the page it opens.</summary>
    private static async Task<T> OpenAsync<T>(System.Windows.Input.ICommand command, object parameter, Func<T, bool> ready = null) where T : class
    {
        await AppFixture.OnMainAsync(() => { command.Execute(parameter); return Task.FromResult(0); });
        var page = await AppFixture.WaitForPageAsync(p => p.BindingContext is T vm && (ready == null || ready(vm)));
        return (T)page.BindingContext;
    }

    [Fact]
    public Task The_home_list_pages_ten_teams_at_a_time() => WithMyTeamAsync("Bears", async list =>
    {
        Assert.Equal(10, list.Items.OfType<TeamHomeItem>().Count());
        Assert.True(list.IsLoadMoreEnabled);

        await AppFixture.OnMainAsync(async () => { await list.LoadMoreItemsCommand.ExecuteAsync(null); return 0; });

        await Until(() => list.Items.OfType<TeamHomeItem>().Count() == 11);
        Assert.Equal("Bears 11", list.Items.OfType<TeamHomeItem>().Last().TeamName);
        Assert.False(list.IsLoadMoreEnabled);
    }, count: 11);

    [Fact]
    public Task A_searched_team_is_followed_from_its_details_page() => AsNewUserAsync(async services =>
    {
        var teamId = await OthersTeamAsync(services, "Owls of Lyon");
        var home = (TeamListViewModel)(await AppFixture.WaitForPageAsync(p => p is TeamListPage)).BindingContext;

        var search = await OpenAsync<TeamSearchViewModel>(home.NavigateToSearchTeamCommand, null);
        search.PerformSearch("Owls of");
        await Until(() => search.Items.OfType<TeamSearchItem>().Any());
        var found = Assert.Single(search.Items.OfType<TeamSearchItem>());
        Assert.Equal(teamId, found.Team.Id);

        var details = await OpenAsync<TeamDetailsViewModel>(found.ShowTeamDetailCommand, found, vm => vm.Team?.Id == teamId && vm.TabBarItems != null);
        Assert.False(details.IsFavoriteTeam);
        await AppFixture.OnMainAsync(() => { details.UpdateTeamFavoriteStatusCommand.Execute(null); return Task.FromResult(0); });

        await Until(() => details.IsFavoriteTeam);
        // The home list reloads with the followed team.
        await Until(() => home.Items.OfType<TeamHomeItem>().Any(t => t.Team.Id == teamId));
    });

    [Fact]
    public Task A_search_with_no_result_shows_the_not_found_message() => AsNewUserAsync(async _ =>
    {
        var home = (TeamListViewModel)(await AppFixture.WaitForPageAsync(p => p is TeamListPage)).BindingContext;
        var search = await OpenAsync<TeamSearchViewModel>(home.NavigateToSearchTeamCommand, null);
        search.PerformSearch("Zzyzx nobody plays here");

        await Until(() => search.EmptyTitle == "No results found");
        Assert.True(search.ShowEmptyView);
        Assert.Empty(search.Items);
    });

    [Fact]
    public Task The_sport_sheet_opens_and_a_tap_on_a_row_picks_that_sport() => AsNewUserAsync(async _ =>
    {
        var form = await OpenTeamFormAsync();

        await AppFixture.OnMainAsync(() => { form.SportsViewItem.TapCommand.Execute(null); return Task.FromResult(0); });

        // The sheet's row for basketball, tapped.
        Microsoft.Maui.Controls.TapGestureRecognizer tap = null;
        await Until(() => AppFixture.OnMainAsync(() => Task.FromResult(tap = AppFixture.SheetViews().OfType<Microsoft.Maui.Controls.Grid>()
            .Where(g => g.BindingContext is SportViewItem { Key: "basketball" }).SelectMany(g => g.GestureRecognizers.OfType<Microsoft.Maui.Controls.TapGestureRecognizer>()).FirstOrDefault())).Result != null);
        await AppFixture.OnMainAsync(() => { tap.Command.Execute(tap.CommandParameter); return Task.FromResult(0); });

        Assert.Equal("Basketball", form.SportsViewItem.Value);
        await Until(() => AppFixture.OnMainAsync(() => Task.FromResult(AppFixture.SheetViews().Any())).Result == false);
    });

    /// <summary>Home, then the add-team chooser, then its create card: the team form, loaded.</summary>
    private static async Task<CreateTeamViewModel> OpenTeamFormAsync()
    {
        var home = (TeamListViewModel)(await AppFixture.WaitForPageAsync(p => p is TeamListPage)).BindingContext;
        var chooser = await OpenAsync<AddTeamViewModel>(home.NavigateToAddTeamCommand, null, vm => vm.Items?.Count == 3);
        return await OpenAsync<CreateTeamViewModel>(((AddTeamCardViewItem)chooser.Items[1]).ButtonCommand, null, vm => vm.SportsCollectionViewItems?.Count > 0);
    }

    [Fact]
    public Task A_new_team_is_created_from_the_form() => AsNewUserAsync(async services =>
    {
        var form = await OpenTeamFormAsync();

        await AppFixture.OnMainAsync(() =>
        {
            form.TeamNameViewItem.Value = " Foxes ";
            form.SportItemSelectedCommand.Execute(form.SportsCollectionViewItems.First(s => s.Key == "basketball"));
            form.AgeGroupItemSelectedCommand.Execute(form.AgeGroupsCollectionViewItems[1]);
            // What the location search hands back.
            form.ApplyQueryAttributes(new Dictionary<string, object> { ["IsUpdated"] = true, ["Venue"] = new Venue { Name = "Hall", Address = new VenueAddress { City = "Lyon" } } });
            // What the colour picker hands back ("Color"), taken when the page appears again.
            form.TeamColor = Microsoft.Maui.Graphics.Color.FromArgb("#1E90FF");
            form.UpdateTeamColor();
            form.SaveTeam();
            return Task.FromResult(0);
        });

        // The app opens the new team's page.
        await AppFixture.WaitForPageAsync(p => p.BindingContext is TeamDetailsViewModel { Team.Name: "Foxes" });
        var created = Assert.Single((await services.GetRequiredService<TeamService>().GetMyTeamsAsync()).Result);
        Assert.Equal(("Foxes", "basketball", "active", "#1E90FF"), (created.Name, created.Sport, created.Status, created.PrimaryColor));
        Assert.Contains(created.ExtendedAttributes, a => a.Key == "age_group" && a.Value == "13_to_17_years");
        Assert.Contains(created.ExtendedAttributes, a => a.Key == "location_city" && a.Value == "Lyon");
    });

    [Fact]
    public Task My_team_is_renamed_from_its_details_page() => WithMyTeamAsync("Pumas", async home =>
    {
        var team = home.Items.OfType<TeamHomeItem>().Single();
        var details = await OpenAsync<TeamDetailsViewModel>(team.ShowTeamDetailsCommand, team, vm => vm.TabBarItems != null);
        var edit = details.TabBarItems.ActionItems.Last();
        // Filled in by the form's first load, which also sets the location that saving needs: it has ended once no longer busy.
        var form = await OpenAsync<CreateTeamViewModel>(edit.TapCommand, edit, vm => vm.TeamNameViewItem?.Value == "Pumas" && vm.SportsViewItem.Value == "Soccer" && !vm.IsBusy);

        await AppFixture.OnMainAsync(() =>
        {
            form.TeamNameViewItem.Value = "Pumas FC";
            form.AgeGroupItemSelectedCommand.Execute(form.AgeGroupsCollectionViewItems[2]);
            form.SaveTeam();
            return Task.FromResult(0);
        });

        // Back on the details page, and on the home list, under the new name.
        await Until(() => details.TeamName == "Pumas FC" && home.Items.OfType<TeamHomeItem>().Single().TeamName == "Pumas FC");
        await AppFixture.WaitForPageAsync(p => p.BindingContext == details);
    });

    [Fact]
    public Task Saving_an_empty_form_marks_the_required_fields_and_creates_nothing() => AsNewUserAsync(async services =>
    {
        var form = await OpenTeamFormAsync();

        await AppFixture.OnMainAsync(() => { form.SaveTeam(); return Task.FromResult(0); });

        Assert.True(form.TeamNameViewItem.ShowMessageError && form.SportsViewItem.ShowMessageError && form.AgeGroupViewItem.ShowMessageError && form.ChooseLocationViewItem.ShowMessageError);
        Assert.Null(form.Team);
        Assert.Empty((await services.GetRequiredService<TeamService>().GetMyTeamsAsync()).Result);
    });

    [Fact]
    public Task The_details_page_of_my_team_shows_its_menu_with_the_chat_unread_dot() => WithMyTeamAsync("Lynx", async home =>
    {
        var team = home.Items.OfType<TeamHomeItem>().Single();
        var messages = new FirebaseDatabase("channel-messages-v2");
        await messages.CreateAsync($"{team.Team.Id}/{await messages.GetChildAutoId()}", new FirebaseTextMessage { Text = "practice at 5", UserId = "coach" });
        List<TeamDetailOptionItem> Menu(TeamDetailsViewModel vm) => vm.Items.SelectMany(i => i switch
        {
            Group2TeamDetailOption row => row.Items, Group3TeamDetailOption row => row.Items, TeamDetailOptionItem tile => [tile], _ => []
        }).ToList();

        var details = await OpenAsync<TeamDetailsViewModel>(team.ShowTeamDetailsCommand, team, vm => Menu(vm).Count > 0);

        Assert.Equal("Lynx", details.TeamName);
        var menu = Menu(details).ToDictionary(o => o.Type);
        Assert.Subset(menu.Keys.ToHashSet(), new HashSet<MenuItemsEnum> { MenuItemsEnum.Chat, MenuItemsEnum.Messages, MenuItemsEnum.Stats, MenuItemsEnum.Gallery, MenuItemsEnum.News });
        Assert.True(menu[MenuItemsEnum.Chat].ShowDotIndicator);
        Assert.False(menu[MenuItemsEnum.News].ShowDotIndicator);
    });
}
