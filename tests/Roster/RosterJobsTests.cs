/*
 * Drives the app's roster screens end to end against the shared backend fixture. Each test starts
 * the app, signs in a new user who makes a team, adds members through the app's RosterService, and
 * then works the roster list, member details, member input and permission view models. It takes
 * those view models from the container or reads them from the BindingContext of the page a
 * navigation shows. The view models load in the background, so tests either poll them with Until
 * or read the roster back from the server. The refusal tests share one setup: a second admin
 * removes the signed-in maker, and the "Something went wrong." alert the next write raises is
 * awaited and closed.
 */
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using CommunityToolkit.Mvvm.Input;
using LanvaNix._Common.Cells;
using LanvaNix._Common.Cells.Models;
using LanvaNix.Features.Roster;
using Microsoft.Maui.Controls;
using LanvaNix.Services;
using LanvaNix.Services.Auth;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;
using LanvaNix.Tests.App;
using LanvaNix.Tests.Services;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace LanvaNix.Tests.Roster;

/// <summary>The roster jobs through the app's own view models (from its container) against the backend stand-in.</summary>
[Collection("backend")]
public class RosterJobsTests(BackendFixture backend)
{
    /// <summary>
    /// Polls done through the server fixture's Eventually helper until it returns true. The view
    /// models fill Items and TabBarItems after background loads, so assertions on them are guarded
    /// by this rather than by a fixed delay.
    /// </summary>
    private static Task Until(Func<bool> done) => SolviTro.SolviTroServerFixture.Eventually(done, 20);

    /// <summary>Runs work on the main thread as the page would; navigating back afterwards has no page to return to here.</summary>
    private static Task OnMainAsync(Func<Task> work) => AppFixture.OnMainAsync(async () =>
    {
        // Only exceptions whose stack trace mentions navigation are swallowed, such as a back
        // navigation after a save with no earlier page. Any other exception still fails the test.
        // The 0 only gives AppFixture.OnMainAsync a result to return.
        try { await work(); } catch (Exception e) when (e.StackTrace?.Contains("Navigat") == true) { }
        return 0;
    });

    /// <summary>A new user's new team (its maker is staff with every right), as the app loads it, and the app's roster service.</summary>
    private async Task<(TSTeam team, RosterService roster)> MyTeamAsync(int? orgId = null)
    {
        // The returned provider is the running app's container, so services resolved from it share
        // the session that SignInAsync sets up below.
        var services = AppFixture.Start(backend);
        // The start settles on its first screen (signed out) before this test signs in.
        await AppFixture.WaitForPageAsync(p => p is not LanvaNix.Features.RouterPage);
        await AppFixture.SignInAsync(backend);
        var teams = services.GetRequiredService<TeamService>();
        // orgId is passed through, so a test can put the team in organisation 1, which has
        // granular permissions, or in none. Only the new id is kept, and the team is then looked
        // up among the teams the app loads, which fills its Rosters.
        var id = (await AppFixture.NewTeamAsync(backend, new TSTeam { Name = "Hawks", Sport = "soccer", OrgId = orgId })).Id;
        // Single fails setup unless the new team appears exactly once in the user's teams.
        var team = (await teams.GetMyTeamsAsync()).Result.Single(t => t.Id == id);
        return (team, services.GetRequiredService<RosterService>());
    }

    /// <summary>
    /// Every member goes on the team's first roster with jersey "7" and an invitation to the given
    /// email. The "#7" and "7" assertions below rely on that fixed jersey.
    /// </summary>
    private static Task<RosterPersona> AddAsync(RosterService roster, TSTeam team, string name, string role, string email) =>
        roster.AddRosteredPersonaAsync(new RosteringPersonaRequest { RosterId = team.Rosters[0].Id, Name = name, RosterRole = role, JerseyNumber = "7", Invitation = new RosterInvitation { EmailAddress = email } });

    [Fact]
    public async Task The_roster_lists_an_invited_player_as_pending()
    {
        var (team, roster) = await MyTeamAsync();
        await AddAsync(roster, team, "Max Power", "player", "max@example.com");
        // The view model comes from the app container with no page behind it, so Team is set by
        // hand before OnPageAppearing starts the load.
        var list = AppFixture.Get<RosterViewModel>(backend);
        list.Team = team;

        await OnMainAsync(() => { list.OnPageAppearing(); return Task.CompletedTask; });

        // Items is null until the load finishes; the null-conditional turns that into false so
        // Until keeps waiting.
        await Until(() => list.Items?.OfType<RosterPendingMemberItem>().Any() == true);
        // The list starts with a header row, and the invited player follows as a pending row whose
        // secondary text is the jersey with a leading "#".
        Assert.IsType<HeaderCellModel>(list.Items[0]);
        var max = Assert.Single(list.Items.OfType<RosterPendingMemberItem>());
        Assert.Equal(("Max Power", "#7", "max@example.com"), (max.PrimaryText, max.SecondaryText, max.EmailAddress));

        // The row's resend action mails the invite again.
        max.OnResendInviteClickCommand.Execute(null);
        // Counts the outbox mails to Max whose kind is roster_invite. AddAsync already sent one,
        // so a count of 2 means the resend reached the server.
        Task<int> Invites() => backend.Raw.GetFromJsonAsync<JsonArray>("/outbox?to=max@example.com").ContinueWith(t => t.Result.Count(m => (string)m["kind"] == "roster_invite"));
        // Execute does not hand back the send's task, so the count is polled up to 100 times, 100
        // ms apart, before the final check.
        for (var i = 0; i < 100 && await Invites() < 2; i++) await Task.Delay(100);
        Assert.Equal(2, await Invites());
    }

    [Fact]
    public async Task The_rosters_Add_asks_Player_or_Staff_and_Staff_opens_the_staff_form()
    {
        var (team, _) = await MyTeamAsync();
        // Opens the roster page through the app's own navigation with the team as its query
        // property, so the page builds its view model as it would in use.
        await OnMainAsync(() => LanvaNix._Common.Utils.Navigation.NavigateToAsync(LanvaNix.Common.Routes.Instance.TeamRosterRoute, RosterQueryProperty.Create(team), true));
        var list = (RosterViewModel)(await AppFixture.WaitForPageAsync(p => p is RosterPage)).BindingContext;
        await Until(() => list.TabBarItems?.ActionItems?.Any(i => i.ActionItemTitle == "Add") == true);

        // The Add command is started without being awaited because it waits on the action sheet.
        // Awaiting it here would block until the sheet is answered, which only happens below.
        _ = OnMainAsync(() => ((IAsyncRelayCommand)list.TabBarItems.ActionItems.Single(i => i.ActionItemTitle == "Add").TapCommand).ExecuteAsync(null));
        var sheet = await AppFixture.WaitForDialogAsync<Microsoft.Maui.Controls.Internals.ActionSheetArguments>();
        Assert.Equal(new[] { "Player", "Staff" }, sheet.Buttons);
        // SetResult answers the sheet as a tap on Staff would, and that choice opens the member
        // form in staff mode.
        sheet.SetResult("Staff");

        var form = (RosterMemberInputViewModel)(await AppFixture.WaitForPageAsync(p => p is RosterMemberInputPage)).BindingContext;
        Assert.True(form.IsStaff);
    }

    [Fact]
    public async Task A_members_details_show_the_contact_of_the_account_behind_them()
    {
        var (team, roster) = await MyTeamAsync();
        // Zoe is made a real account, so the member added with her email is tied to an account
        // whose contact info the details page can show.
        var (email, _) = await backend.NewUserAsync(AppFixture.Get<OAuthRefitProviderService>(backend), "Zoe", "Hart");
        var member = await AddAsync(roster, team, "Zoe Hart", "player", email);
        // Team, persona and roster id are set directly, standing in for the query a navigation
        // would carry, before OnPageAppearing loads the page.
        var details = AppFixture.Get<RosterMemberDetailsViewModel>(backend);
        (details.Team, details.RosterMemberPersona, details.RosterId) = (team, member, team.Rosters[0].Id);

        await OnMainAsync(() => { details.OnPageAppearing(); return Task.CompletedTask; });

        // The contact row appears only once the account behind the member has been fetched. Its
        // email must be the account's.
        await Until(() => details.Items?.OfType<UserContactInfoModel>().Any() == true);
        Assert.Equal(email, details.Items.OfType<UserContactInfoModel>().First().EmailAddress);
        Assert.Contains("7", details.Items.OfType<InformationCellModel>().Select(i => i.Information));

        // Signed in, the player sees the team at home tagged as player.
        await AppFixture.SignInAsync(backend, email);
        // Waits for the team list to show a team home item after signing in as Zoe. Single then
        // requires that she sees exactly one team, and IsPlayer that her invitation linked her as
        // a player.
        var home = (LanvaNix.Features.TeamListViewModel)(await AppFixture.WaitForPageAsync(p => p.BindingContext is LanvaNix.Features.TeamListViewModel vm && vm.Items.OfType<LanvaNix.Features.ViewModels.TeamHomeItem>().Any())).BindingContext;
        Assert.True(home.Items.OfType<LanvaNix.Features.ViewModels.TeamHomeItem>().Single().IsPlayer);
    }

    /// <summary>A member's details page, opened as a tap on the member's roster row opens it.</summary>
    private static async Task<(Page page, RosterMemberDetailsViewModel details)> DetailsPageAsync(TSTeam team, RosterPersona member, Func<RosterMemberDetailsViewModel, bool> ready)
    {
        // Navigates to the member details route with team, member and roster id, the same query a
        // tap on the roster row passes.
        await OnMainAsync(() => LanvaNix._Common.Utils.Navigation.NavigateToAsync(LanvaNix.Common.Routes.Instance.TeamRosterMemberDetailRoute, RosterMemberDetailQueryProperty.Create(team, member, team.Rosters[0].Id)));
        // Matching on the persona id keeps a details page for another member from satisfying the
        // wait. ready lets each caller also wait for the part it needs, such as the tab bar, a
        // toggle, the permission row or the contact row.
        var page = await AppFixture.WaitForPageAsync(p => p.BindingContext is RosterMemberDetailsViewModel vm && vm.RosterMemberPersona?.Id == member.Id && vm.Items != null && ready(vm));
        return (page, (RosterMemberDetailsViewModel)page.BindingContext);
    }

    [Fact]
    public async Task A_pending_invitees_details_offer_edit_and_remove_and_an_edit_keeps_the_invite()
    {
        var (team, roster) = await MyTeamAsync();
        var mia = await AddAsync(roster, team, "Mia Stone", "player", "mia@example.com");

        // Spacer items (IsEmptySpace) are dropped so that index 0 is Remove and index 1 is Edit.
        var (_, details) = await DetailsPageAsync(team, mia, vm => vm.TabBarItems != null);
        var actions = details.TabBarItems.ActionItems.Where(a => !a.IsEmptySpace).ToList();
        // Take(2) checks only the first two titles, so further actions do not affect the test.
        Assert.Equal(new[] { "Remove", "Edit" }, actions.Select(a => a.ActionItemTitle).Take(2));

        // Edit, then Update: the edit form has no email field, so it sends an invitation without address.
        await OnMainAsync(() => { actions[1].TapCommand.Execute(actions[1]); return Task.CompletedTask; });
        // The form counts as built once it has at least two entry items. Saving before that would
        // send an unfilled form.
        var input = (RosterMemberInputViewModel)(await AppFixture.WaitForPageAsync(p => p.BindingContext is RosterMemberInputViewModel vm && vm.Items?.OfType<GenericEntryViewItem>().Count() >= 2)).BindingContext;
        await OnMainAsync(() => ((IAsyncRelayCommand)input.SaveProfileCommand).ExecuteAsync(null));
        // The roster is read back from the server, which shows that the invite kept its address
        // and pending status even though the edit sent none.
        var saved = (await roster.GetTeamRosterByIdAsync(team.Rosters[0].Id, true)).RosterPersonas.Single(p => p.Id == mia.Id);
        Assert.Equal(("mia@example.com", "pending"), (saved.Invitation.EmailAddress, saved.Invitation.Status));
    }

    /// <summary>Cal, who coaches the team too, takes me (its maker) off it.</summary>
    private async Task TakenOffTheTeamAsync(TSTeam team, RosterService roster)
    {
        // Cal needs an account of his own, because the removal below is made with his token and
        // not the app's.
        var (calEmail, cal) = await backend.NewUserAsync(AppFixture.Get<OAuthRefitProviderService>(backend), "Cal", "Coach");
        // Cal is added as staff with the admin permission, which gives his token the right to
        // delete members.
        await roster.AddRosteredPersonaAsync(new RosteringPersonaRequest { RosterId = team.Rosters[0].Id, Name = "Cal Coach", RosterRole = "staff", TeamPermissions = ["admin"], Invitation = new RosterInvitation { EmailAddress = calEmail } });
        // The only admin persona that is not Cal is the maker, that is, the signed-in app user.
        var me = (await roster.GetTeamRosterByIdAsync(team.Rosters[0].Id, true)).RosterPersonas.Single(p => p.TeamPermissions?.Contains("admin") == true && p.Name != "Cal Coach");
        // The deletion goes through a client built on Cal's access token. The app stays signed in
        // as the maker but loses his rights, so the next roster write from an open screen is
        // refused.
        await new SERosterRefitProviderService(backend.Client<ISERosterRefitService>("api.evviria.com", cal.AccessToken)).DeleteRosteredPersonaByIdAsync(me.Id);
    }

    /// <summary>Waits for the app's "Something went wrong." alert and closes it.</summary>
    private static async Task WentWrongShownAsync()
    {
        // Reads whatever the host's presenter shows now. The as cast gives null when no dialog is
        // up or when it is not an alert.
        Microsoft.Maui.Controls.Internals.AlertArguments Shown() => Microsoft.Maui.MauiUIApplicationDelegate.Current.Presenter.Dialog as Microsoft.Maui.Controls.Internals.AlertArguments;
        await Until(() => Shown()?.Title == "Something went wrong.");
        // Closing the alert frees the presenter so a later dialog can show.
        Shown().SetResult(false);
    }

    [Fact]
    public async Task A_removal_the_server_refuses_is_reported_as_failed()
    {
        // Rex's details are open when I am taken off the team; then I remove him.
        var (team, roster) = await MyTeamAsync();
        var rex = await AddAsync(roster, team, "Rex Hale", "player", "rex@example.com");
        // Rex's details are opened before the maker loses his rights, so the page still offers
        // Remove.
        var (_, details) = await DetailsPageAsync(team, rex, vm => vm.TabBarItems != null);
        await TakenOffTheTeamAsync(team, roster);

        var remove = details.TabBarItems.ActionItems.Single(a => a.ActionItemTitle == "Remove");
        // The tap asks for confirmation first, so it is not awaited; the confirmation is answered
        // with true on the next line.
        _ = OnMainAsync(() => { remove.TapCommand.Execute(remove); return Task.CompletedTask; });
        (await AppFixture.WaitForDialogAsync<Microsoft.Maui.Controls.Internals.AlertArguments>()).SetResult(true);

        await WentWrongShownAsync();
    }

    [Fact]
    public async Task A_Team_Manager_switch_the_server_refuses_is_reported_as_failed()
    {
        // Uma's details (a team without granular permissions shows the switch) are open when I am taken off the team; then I switch her on.
        var (team, roster) = await MyTeamAsync();
        var uma = await AddAsync(roster, team, "Uma Reed", "staff", "uma@example.com");
        // Waits until the details list has the Team Manager toggle, which the later step executes.
        var (_, details) = await DetailsPageAsync(team, uma, vm => vm.Items.OfType<TeamManagerToggleViewItem>().Any());
        await TakenOffTheTeamAsync(team, roster);

        // Executing the toggle's command sends the change at once, and the server refuses it.
        await OnMainAsync(() => { details.Items.OfType<TeamManagerToggleViewItem>().Single().Command.Execute(null); return Task.CompletedTask; });

        await WentWrongShownAsync();
        // After the failure the details still belong to Uma; the persona was neither cleared nor
        // swapped.
        Assert.Equal(uma.Id, details.RosterMemberPersona?.Id);
    }

    [Fact]
    public async Task An_edit_the_server_refuses_is_reported_as_failed()
    {
        // Ida's edit form is open when I am taken off the team; then I save it.
        var (team, roster) = await MyTeamAsync();
        var ida = await AddAsync(roster, team, "Ida Wells", "player", "ida@example.com");
        var (_, details) = await DetailsPageAsync(team, ida, vm => vm.TabBarItems != null);
        var edit = details.TabBarItems.ActionItems.Single(a => a.ActionItemTitle == "Edit");
        await OnMainAsync(() => { edit.TapCommand.Execute(edit); return Task.CompletedTask; });
        // EditingPersona ties the awaited form to Ida, and two or more entries show that its
        // fields are built before it is saved.
        var form = (RosterMemberInputViewModel)(await AppFixture.WaitForPageAsync(p => p.BindingContext is RosterMemberInputViewModel vm && vm.EditingPersona?.Id == ida.Id && vm.Items?.OfType<GenericEntryViewItem>().Count() >= 2)).BindingContext;
        await TakenOffTheTeamAsync(team, roster);

        // The save is not awaited; the test waits for the failure alert instead and closes it.
        _ = OnMainAsync(() => ((IAsyncRelayCommand)form.SaveProfileCommand).ExecuteAsync(null));

        await WentWrongShownAsync();
    }

    [Fact]
    public async Task A_staff_members_permission_row_opens_the_permission_choice_on_a_team_of_an_organisation_with_granular_permissions()
    {
        // Organisation 1 of the stand-in's data has granular permissions on.
        var (team, roster) = await MyTeamAsync(orgId: 1);
        var coach = await AddAsync(roster, team, "Cal Coach", "staff", "cal@example.com");

        // Waits for the staff permission row, which the details build only on this organisation's
        // team.
        var (page, details) = await DetailsPageAsync(team, coach, vm => vm.Items.OfType<TeamStaffPermissionViewItem>().Any());
        var row = details.Items.OfType<TeamStaffPermissionViewItem>().Single();
        // TapRowAsync finds the row's cell in the list named by its template selector and taps it,
        // so it runs OnCellClickCommand the way a user's tap would.
        await AppFixture.TapRowAsync(page, "MyDataTemplateSelector", row, row.OnCellClickCommand);

        await AppFixture.WaitForPageAsync(p => p is RosterPermissionSelectionPage);
    }

    [Fact]
    public async Task A_player_is_added_with_an_invite_once_the_email_is_valid()
    {
        var (team, roster) = await MyTeamAsync();
        // Without IsStaff the form is the player form, whose fourth entry is the jersey number.
        var input = AppFixture.Get<RosterMemberInputViewModel>(backend);
        (input.Team, input.RosterId) = (team, team.Rosters[0].Id);
        await OnMainAsync(() => { input.OnPageAppearing(); return Task.CompletedTask; });
        await Until(() => input.Items?.OfType<GenericEntryViewItem>().Count() >= 4);
        // First name, last name, email, jersey number.
        var entries = input.Items.OfType<GenericEntryViewItem>().ToList();
        (entries[0].Value, entries[1].Value, entries[2].Value, entries[3].Value) = ("Ada", "Byron", "ada-at-example.com", "10");

        // The first save carries a malformed email. It must flag the email entry and add no
        // member.
        await OnMainAsync(() => ((IAsyncRelayCommand)input.SaveProfileCommand).ExecuteAsync(null));
        Assert.True(entries[2].ShowMessageError);
        Assert.DoesNotContain((await roster.GetTeamRosterByIdAsync(team.Rosters[0].Id, true)).RosterPersonas, p => p.Name == "Ada Byron");

        entries[2].Value = "ada@example.com";
        await OnMainAsync(() => ((IAsyncRelayCommand)input.SaveProfileCommand).ExecuteAsync(null));
        // With a valid address the error flag is cleared and the member is added exactly once.
        Assert.False(entries[2].ShowMessageError);
        var ada = Assert.Single((await roster.GetTeamRosterByIdAsync(team.Rosters[0].Id, true)).RosterPersonas, p => p.Name == "Ada Byron");
        Assert.Equal(("player", "10", "pending"), (ada.RosterRole, ada.JerseyNumber, ada.Invitation.Status));
        // A roster_invite mail to Ada must exist, which shows the invitation was sent as well as
        // stored.
        Assert.NotNull(await backend.MailTokenAsync("ada@example.com", "roster_invite"));
    }

    [Fact]
    public async Task A_staff_member_is_given_full_access()
    {
        var (team, roster) = await MyTeamAsync();
        var coach = await AddAsync(roster, team, "Cal Coach", "staff", "cal@example.com");
        // The starting selection is an empty TeamPermissions, so full access can only come from
        // the type change below.
        var permissions = AppFixture.Get<RosterPermissionSelectionViewModel>(backend);
        (permissions.RosterPersona, permissions.SelectedPermissions) = (coach, new TeamPermissions());
        // Details view models that earlier tests made and let go of still hear the save until they are collected.
        GC.Collect();
        GC.WaitForPendingFinalizers();

        // The calls run in page order on the main thread: load, pick the type, then save.
        await OnMainAsync(async () =>
        {
            permissions.OnPageLoaded();
            permissions.PermissionTypeChangedCommand.Execute(PermissionType.FullAccess);
            await permissions.SavePermissionsCommand.ExecuteAsync(null);
        });

        var saved = (await roster.GetTeamRosterByIdAsync(team.Rosters[0].Id, true)).RosterPersonas.Single(p => p.Id == coach.Id);
        // The saved permission strings are parsed back through SetTeamPermissions, so the check
        // covers the round trip from PermissionType to the server and back.
        var granted = new TeamPermissions();
        granted.SetTeamPermissions(saved.TeamPermissions);
        Assert.Equal(PermissionType.FullAccess, granted.PermissionType);
    }

    [Fact]
    public async Task A_staff_member_added_as_Team_Manager_keeps_the_right_when_his_role_is_edited()
    {
        // A team of no organisation has no granular permissions: the staff form shows the Team Manager switch.
        var (team, roster) = await MyTeamAsync();
        var input = AppFixture.Get<RosterMemberInputViewModel>(backend);
        (input.Team, input.RosterId, input.IsStaff) = (team, team.Rosters[0].Id, true);
        await OnMainAsync(() => { input.OnPageAppearing(); return Task.CompletedTask; });
        await Until(() => input.Items?.OfType<TeamManagerToggleViewItem>().Any() == true);
        var entries = input.Items.OfType<GenericEntryViewItem>().ToList();
        (entries[0].Value, entries[1].Value, entries[2].Value) = ("Kim", "Lee", "kim@example.com");
        // The toggle is switched on before the save, and the save stores it as the admin
        // permission checked below.
        input.Items.OfType<TeamManagerToggleViewItem>().Single().Command.Execute(null);
        await OnMainAsync(() => ((IAsyncRelayCommand)input.SaveProfileCommand).ExecuteAsync(null));
        async Task<RosterPersona> KimAsync() => (await roster.GetTeamRosterByIdAsync(team.Rosters[0].Id, true)).RosterPersonas.Single(p => p.Name == "Kim Lee");
        var kim = await KimAsync();
        Assert.Contains("admin", kim.TeamPermissions);

        // Opened again from his details, the switch is on; only his role is edited.
        var (_, details) = await DetailsPageAsync(team, kim, vm => vm.TabBarItems != null);
        var edit = details.TabBarItems.ActionItems.Single(a => a.ActionItemTitle == "Edit");
        await OnMainAsync(() => { edit.TapCommand.Execute(edit); return Task.CompletedTask; });
        var form = (RosterMemberInputViewModel)(await AppFixture.WaitForPageAsync(p => p.BindingContext is RosterMemberInputViewModel vm && vm.EditingPersona?.Id == kim.Id && vm.Items?.OfType<TeamManagerToggleViewItem>().Any() == true)).BindingContext;
        // The edit form starts with the toggle on, read from Kim's saved admin permission.
        Assert.True(form.Items.OfType<TeamManagerToggleViewItem>().Single().Active);
        // The last entry is the role, which is saved as the "title" extended attribute.
        form.Items.OfType<GenericEntryViewItem>().Last().Value = "Coach";
        await OnMainAsync(() => ((IAsyncRelayCommand)form.SaveProfileCommand).ExecuteAsync(null));
        kim = await KimAsync();
        Assert.Equal("Coach", kim.ExtendedAttributes.Single(a => a.Key == "title").Value);
        Assert.Contains("admin", kim.TeamPermissions);
    }

    /// <summary>Taps the contact row's phone, as its cell's tap recognizer (carrying the number) reports it, and answers the "Send Text / Call" sheet.</summary>
    private static async Task PhoneAsync(Page page, UserContactInfoModel row, string answer)
    {
        // Waits until no dialog is shown, so the sheet caught next is the one this tap opens and
        // not a leftover.
        await Until(() => Microsoft.Maui.MauiUIApplicationDelegate.Current.Presenter.Dialog == null);
        // The phone tap is told apart from the email tap by the CommandParameter its recognizer
        // carries.
        await AppFixture.TapRowAsync(page, "MyDataTemplateSelector", row, t => Equals(t.CommandParameter, row.PhoneNumber));
        var sheet = await AppFixture.WaitForDialogAsync<Microsoft.Maui.Controls.Internals.ActionSheetArguments>();
        Assert.Equal(new[] { "Send Text", "Call" }, sheet.Buttons);
        sheet.SetResult(answer);
    }

    [Fact]
    public async Task A_players_contact_row_shows_her_saved_number_and_calls_texts_and_mails_her()
    {
        // The player saves her number in her own profile.
        var oauth = AppFixture.Get<OAuthRefitProviderService>(backend);
        var (email, _) = await backend.NewUserAsync(oauth, "Zoe", "Hart");
        // Nia has an account with no phone number, for the case at the end.
        var (noPhone, _) = await backend.NewUserAsync(oauth, "Nia", "Cole");
        // Signing in as Zoe lets her edit her own profile; MyTeamAsync later signs in a new coach.
        var (_, auth) = await AppFixture.SignInAsync(backend, email);
        var profile = AppFixture.Get<LanvaNix.Features.EditProfileViewModel>(backend);
        profile.Persona = await auth.GetUserSelfPersonaAsync(true);
        await Until(() => profile.FirstNameViewItem != null);
        // LoadPage is called only once FirstNameViewItem exists, and the phone items are filled
        // after that.
        profile.LoadPage();
        await Until(() => profile.PhoneNumberCollectionViewItems.Count > 0);
        // The number is entered in its formatted form; the dial and text checks below expect the
        // digits only.
        profile.PhoneNumberCollectionViewItems.Last().Value = "(555) 201-7788";
        await OnMainAsync(() => profile.SaveTeamCommand.ExecuteAsync(null));

        // A coach puts her (and a player with no number) on his team's roster by email and opens her details.
        var (team, roster) = await MyTeamAsync();
        // Both players go on the coach's roster by their account emails, which links each row to
        // an account.
        var (zoe, nia) = (await AddAsync(roster, team, "Zoe Hart", "player", email), await AddAsync(roster, team, "Nia Cole", "player", noPhone));
        var (page, details) = await DetailsPageAsync(team, zoe, vm => vm.Items.OfType<UserContactInfoModel>().Any());
        var row = details.Items.OfType<UserContactInfoModel>().First();
        Assert.Equal(("(555) 201-7788", email), (row.PhoneNumber, row.EmailAddress));

        // Call dials her number, Send Text addresses it, and her email row mails her.
        var (dialer, sms, mail) = ((Maui.iOS.Essentials.HostPhoneDialer)Microsoft.Maui.ApplicationModel.Communication.PhoneDialer.Default,
            (Maui.iOS.Essentials.HostSms)Microsoft.Maui.ApplicationModel.Communication.Sms.Default, (Maui.iOS.Essentials.HostEmail)Microsoft.Maui.ApplicationModel.Communication.Email.Default);
        await PhoneAsync(page, row, "Call");
        // The host dialer records each opened URI. The check waits for a tel: URI with the
        // formatting stripped.
        await Until(() => dialer.Opened.LastOrDefault()?.OriginalString == "tel:5552017788");
        // The count is taken before the tap, so a new composition is recognised by the count
        // growing.
        var texts = sms.Composed.Count;
        await PhoneAsync(page, row, "Send Text");
        await Until(() => sms.Composed.Count > texts);
        Assert.Equal(new[] { "5552017788" }, sms.Composed[^1].Recipients);
        var mails = mail.Composed.Count;
        // The email row is tapped through the recognizer whose parameter is Zoe's address.
        await AppFixture.TapRowAsync(page, "MyDataTemplateSelector", row, t => Equals(t.CommandParameter, email));
        await Until(() => mail.Composed.Count > mails);
        Assert.Equal(new[] { email }, mail.Composed[^1].To);

        // A player with no number: Call shows the app's error alert and dials nothing.
        var dialled = dialer.Opened.Count;
        (page, details) = await DetailsPageAsync(team, nia, vm => vm.Items.OfType<UserContactInfoModel>().Any());
        // Nia's contact row has no number, so Call raises an alert, which is confirmed on the next
        // line.
        await PhoneAsync(page, details.Items.OfType<UserContactInfoModel>().First(), "Call");
        (await AppFixture.WaitForDialogAsync<Microsoft.Maui.Controls.Internals.AlertArguments>()).SetResult(true);
        // An unchanged count of opened URIs shows that nothing was dialled.
        Assert.Equal(dialled, dialer.Opened.Count);
    }
}
