/*
 * Each test signs a new account in through AppFixture, drives one of the app's view models or
 * pages as taps would, and then checks the result against the backend, usually by reading the
 * persona back through the app's own persona service. Anything that finishes asynchronously is
 * waited for with Until, which polls instead of relying on timing. Commands bound to the UI are
 * run through AppFixture.OnMainAsync. Guardian addresses carry a fresh Guid, so an address never
 * matches mail or listeners left by another test on the same backend.
 */
using Xunit;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using LanvaNix.Features;
using LanvaNix.Services;
using LanvaNix.Services.Auth;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Model;
using LanvaNix.Tests.App;
using LanvaNix.Tests.Services;

namespace LanvaNix.Tests.Account;

/// <summary>Account, profile, guardians and log out, through the app's own view models and services against the backend stand-in.</summary>
[Collection("backend")]
public class AccountJobsTests(BackendFixture backend)
{
    private T Get<T>() => AppFixture.Get<T>(backend);

    /// <summary>A new account, signed in through the app's authentication service.</summary>
    internal static async Task<(string email, Persona self)> SignedInAsync(BackendFixture backend)
    {
        // The persona is read once signing in is done, so its Id is the new account's, and the
        // tests use it later to read the persona back from the backend.
        var (email, auth) = await AppFixture.SignInAsync(backend);
        return (email, await auth.GetUserSelfPersonaAsync(true));
    }

    /// <summary>
    /// Checks done every 50 ms for up to seconds × 20 tries (10 seconds gives 200 tries), then
    /// calls done once more inside Assert.True. A condition that becomes true on the last try still
    /// passes, and a timeout fails the test instead of hanging, so done must be safe to call many
    /// times.
    /// </summary>
    internal static async Task Until(Func<Task<bool>> done, int seconds = 10)
    {
        for (var i = 0; i < seconds * 20 && !await done(); i++) await Task.Delay(50);
        Assert.True(await done());
    }

    [Fact]
    public async Task Edit_profile_saves_the_name_and_the_changed_emails_to_the_persona()
    {
        var (_, self) = await SignedInAsync(backend);
        var vm = Get<EditProfileViewModel>();
        vm.Persona = self;
        // The first-name item appears only some time after Persona is set, so the test waits for
        // it before LoadPage, and then waits again for the email rows that LoadPage brings.
        await Until(() => Task.FromResult(vm.FirstNameViewItem != null));
        vm.LoadPage();
        await Until(() => Task.FromResult(vm.EmailCollectionViewItems.Count > 0));

        vm.FirstNameViewItem.Value = "Anna";
        vm.EmailCollectionViewItems.Last().Value = "anna.work@example.com";
        // The row is kept before it is removed, so its address can be checked as gone from the
        // saved persona.
        var removed = vm.EmailCollectionViewItems[0];
        vm.EmailCollectionViewItems.Remove(removed); // as a confirmed tap on its minus icon does
        // The save is awaited on the main thread; the lambda returns 0 only because it is passed
        // as a function with a result.
        await AppFixture.OnMainAsync(async () => { await vm.SaveTeamCommand.ExecuteAsync(null); return 0; });

        var saved = await Get<SEUserPersonaRefitProviderService>().GetPersonaByIdAsync(self.Id.ToString());
        Assert.Equal("Anna", saved.FirstName);
        Assert.Contains(saved.EmailAddresses, e => e.Address == "anna.work@example.com");
        Assert.DoesNotContain(saved.EmailAddresses, e => e.Address == removed.Value);
    }

    [Fact]
    public async Task A_guardian_is_invited_by_email_shown_as_pending_and_removed_again()
    {
        var (_, self) = await SignedInAsync(backend);
        var guarded = Get<LanvaNix.Features.Account.GuardedAccount.GuardedAccountViewModel>();
        guarded.GuardedAccountpersona = self; // the guarded-account page, which opens "add a guardian"
        var vm = Get<AddAGuardianViewModel>();
        vm.AccountPersona = self;
        // The household holds only the signed-in persona.
        vm.HouseHoldPersonas = [self];
        vm.LoadPage();
        await Until(() => Task.FromResult(vm.AddGuardianItems != null));

        // An address that is not valid comes first: the send must be refused, and the field must
        // show its error.
        vm.EmailAddressViewItem.Value = "not-an-email";
        vm.SendInviteCommand.Execute(null);
        await Until(() => Task.FromResult(vm.EmailAddressViewItem.ShowMessageError));

        var guardian = $"guardian-{Guid.NewGuid():N}@example.com";
        vm.EmailAddressViewItem.Value = guardian;
        vm.SendInviteCommand.Execute(null);
        // The backend's outbox holding a mail to this address shows that the invite really went
        // out.
        await Until(async () => (await backend.Raw.GetFromJsonAsync<JsonArray>($"/outbox?to={guardian}")).Count > 0);

        var saved = await Get<SEUserPersonaRefitProviderService>().GetPersonaByIdAsync(self.Id.ToString());
        // Exactly one listener must carry this address; its Id later picks the matching row on the
        // remove page.
        var listener = Assert.Single(saved.PersonaListeners, l => l.EmailAddress?.Address == guardian);
        Assert.Equal("pending", listener.Status);
        // The guarded-account page set up earlier must now list the invite as pending; "== true"
        // turns a list that is not loaded yet (null) into false.
        await Until(() => Task.FromResult(guarded.GuardedAccountItems?.OfType<LanvaNix._Common.Cells.UserInvitationPendingModel>().Any(m => m.EmailAddress == guardian) == true));

        // Removing it again, as the remove-guardian page does: tick its row, then Remove.
        var remove = Get<RemoveGuardianViewModel>();
        // The persona read back after the invite is used, since it holds the new listener and the
        // persona read at sign-in does not.
        remove.AccountPersona = saved;
        remove.LoadPage();
        await Until(() => Task.FromResult(remove.RemoveGuardianItems?.Count > 0));
        var row = remove.RemoveGuardianItems.Single(r => r.Guardian.Id == listener.Id);
        row.TapCommand.Execute(row);
        remove.RemoveGuardianCommand.Execute(null);
        // Only this one guardian was ever added, so an empty listener list means it was removed.
        await Until(async () => (await Get<SEUserPersonaRefitProviderService>().GetPersonaByIdAsync(self.Id.ToString())).PersonaListeners.Count == 0);
    }

    [Fact]
    public async Task The_home_avatar_opens_the_account_page_which_lists_the_member_a_guardian_guards_under_household()
    {
        var (guardian, _) = await backend.NewUserAsync(Get<OAuthRefitProviderService>(), "Gus", "Hale");
        var (_, self) = await SignedInAsync(backend);
        // The first account adds the other user as its guardian by email; the test then signs in
        // as that user.
        await Get<SEUserPersonaRefitProviderService>().PostPersonaListeneesAsync(new LanvaNix.Services.Models.AddGuardianRequest { Email = guardian, PersonaId = self.Id.ToString() });

        await AppFixture.SignInAsync(backend, guardian);
        // The pattern waits until the home page's avatar command exists, since tapping earlier
        // would find it null.
        var home = (TeamListViewModel)(await AppFixture.WaitForPageAsync(p => p.BindingContext is TeamListViewModel { Avatar.MainAvatarCommand: not null })).BindingContext;
        await AppFixture.OnMainAsync(() => { home.Avatar.MainAvatarCommand.Execute(null); return Task.FromResult(0); });

        var account = (LanvaNix.Features.Account.AccountViewModel)(await AppFixture.WaitForPageAsync(p => p.BindingContext is LanvaNix.Features.Account.AccountViewModel vm && vm.AccountItems.Count > 0)).BindingContext;
        var member = Assert.Single(account.AccountItems.OfType<LanvaNix._Common.Cells.Models.PersonaAvatarPrimarySecondaryStackedActionCellModel>());
        // The single member row shows the guarded account, the one from SignedInAsync.
        Assert.Equal("Ann Lee", member.PrimaryText);
    }

    [Fact]
    public async Task Log_out_from_settings_reached_from_the_account_page_asks_first_then_revokes_the_token_and_returns_to_login()
    {
        await SignedInAsync(backend);
        var auth = Get<AuthenticationService>();
        // The token is kept so the test can show at the end that the backend no longer accepts it.
        var token = (await auth.GetCredentialsAsync()).AccessToken;
        var home = (TeamListViewModel)(await AppFixture.WaitForPageAsync(p => p.BindingContext is TeamListViewModel { Avatar.MainAvatarCommand: not null })).BindingContext;
        await AppFixture.OnMainAsync(() => { home.Avatar.MainAvatarCommand.Execute(null); return Task.FromResult(0); });
        var account = (LanvaNix.Features.Account.AccountViewModel)(await AppFixture.WaitForPageAsync(p => p is LanvaNix.Features.Account.AccountPage)).BindingContext;
        await AppFixture.OnMainAsync(() => { account.NavigateToSettingsCommand.Execute(null); return Task.FromResult(0); });
        var errors = new List<Exception>(); // what the main loop reports, as the window is moved on
        Foundation.MainLoop.UnhandledException += errors.Add;
        var settings = (LanvaNix.Features.Settings.SettingsViewModel)(await AppFixture.WaitForPageAsync(p => p is LanvaNix.Features.Settings.SettingsPage)).BindingContext;

        // The confirmation alert, answered as a tap would: first Cancel, then the accept button.
        foreach (var accept in new[] { false, true })
        {
            // Not awaited: the command does not finish until its alert is answered, so the test
            // carries on to find and answer that alert.
            _ = AppFixture.OnMainAsync(async () => { await settings.LogOutCommand.ExecuteAsync(null); return 0; });
            Microsoft.Maui.Controls.Internals.AlertArguments alert = null;
            // The assignment inside the check keeps the alert that was found, so SetResult can
            // answer it next.
            await Until(() => Task.FromResult((alert = Microsoft.Maui.MauiUIApplicationDelegate.Current.Presenter.Dialog as Microsoft.Maui.Controls.Internals.AlertArguments)?.Title == "Are you sure you would like to log out?"));
            alert.SetResult(accept);
            // Nothing signals that logging out has finished, hence the fixed wait. Cancel (false)
            // must leave the user signed in and accept (true) must sign them out.
            await Task.Delay(500);
            Assert.Equal(!accept, await auth.IsAuthenticatedAsync());
        }

        // A request made with the old token must now be rejected by the backend.
        await Assert.ThrowsAsync<Refit.ApiException>(() => backend.Client<ISEUserPersonaRefitService>("api.evviria.com", token).GetPersonaAsync());
        await AppFixture.WaitForPageAsync(p => p is LoginPage);
        // The handler is removed before the assert, so it does not go on collecting errors for
        // later tests.
        Foundation.MainLoop.UnhandledException -= errors.Add;
        Assert.Empty(errors);
    }
}
