using Xunit;
using Microsoft.Maui;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using LanvaNix.Features;
using LanvaNix.Features.AppMessaging;
using LanvaNix.Services;
using LanvaNix.Services.Auth;
using LanvaNix.Services.Authentication;
using LanvaNix.Tests.App;
using LanvaNix.Tests.Services;

namespace LanvaNix.Tests.Account;

/// <summary>Sign-in jobs through the app's login view models, against the backend stand-in.</summary>
[Collection("backend")]
public class SignInJobsTests(BackendFixture backend)
{
    private T Get<T>() => AppFixture.Get<T>(backend);

    [Fact]
    public async Task A_wrong_password_marks_the_field_and_the_right_one_signs_in()
    {
        var auth = Get<AuthenticationService>();
        await AppFixture.SignedOutAsync();
        var (email, _) = await backend.NewUserAsync(Get<OAuthRefitProviderService>());
        var vm = await EmailStepAsync<LoginPasswordPage, LoginPasswordViewModel>(email);
        await AccountJobsTests.Until(() => Task.FromResult(vm.PasswordEC != null));

        vm.PasswordEC.EntryCellText = "wrong-pass";
        vm.TryLogInAsyncCommand.Execute(null);
        await AccountJobsTests.Until(() => Task.FromResult(vm.PasswordEC.ShowError));
        Assert.False(await auth.IsAuthenticatedAsync());

        vm.PasswordEC.EntryCellText = "secret123";
        vm.TryLogInAsyncCommand.Execute(null);
        await SignedInAsAsync(email);
    }

    [Fact]
    public async Task Create_account_marks_empty_names_and_an_age_under_18_then_creates_the_account()
    {
        var email = $"new-{Guid.NewGuid():N}@example.com";
        AppFixture.Start(backend);
        await AppFixture.SignedOutAsync();
        var vm = await EmailStepAsync<CreateAccountPage, CreateAccountViewModel>(email);
        await AccountJobsTests.Until(() => Task.FromResult(vm.PasswordEC != null));
        vm.PasswordEC.EntryCellText = "Secret123!";
        vm.AgePicker.SelectedDate = DateTime.Today.AddYears(-12);

        vm.CreateAccountButtonClickedCommand.Execute(null);
        Assert.True(vm.FirstNameEC.ShowError && vm.LastNameEC.ShowError);
        Assert.Equal("Age is required. You must be 18 or older to sign up for LanvaNix.", vm.DobErrorMessage);

        vm.AgePicker.SelectedDate = new DateTime(1990, 4, 23);
        vm.FirstNameEC.EntryCellText = "Maya";
        vm.LastNameEC.EntryCellText = "Cruz";
        vm.CreateAccountButtonClickedCommand.Execute(null);
        await AccountJobsTests.Until(async () => (await backend.Raw.GetFromJsonAsync<JsonArray>($"/outbox?to={email}")).Count > 0);

        // The activation mail's link, opened as an app link, activates the account and signs the user in.
        var activation = await backend.MailTokenAsync(email, "activation");
        await AppFixture.OnMainAsync(() => Task.FromResult(AppLinkHelper.HandleAppLinkUrl($"https://my.team-app.example/account/activate/{activation}")));
        await SignedInAsAsync(email);
    }

    /// <summary>Waits until the user is signed in and the app has gone on to its home page.</summary>
    private async Task SignedInAsAsync(string email)
    {
        var auth = Get<AuthenticationService>();
        await AccountJobsTests.Until(auth.IsAuthenticatedAsync);
        Assert.Contains((await auth.GetAuthenticatedUserAsync()).EmailAddresses, e => e.Address == email);
        // Until the home page's first load is done its requests are in flight; signed out meanwhile, they come back unauthorized and sign out again.
        await AppFixture.WaitForPageAsync(p => p is TeamListPage { BindingContext: TeamListViewModel vm } && (vm.ShowEmptyListView || vm.Items.Any()));
    }

    /// <summary>The login page's email step with this address; gives the view model of the page it opens.</summary>
    private static async Task<T> EmailStepAsync<TPage, T>(string email)
    {
        var page = await AppFixture.WaitForPageAsync(p => p is LoginPage);
        var login = (LoginViewModel)page.BindingContext;
        await AccountJobsTests.Until(() => Task.FromResult(login.EmailEC != null));
        // Typed into the page's email field.
        await AppFixture.OnMainAsync(async () => { page.GetVisualTreeDescendants().OfType<Microsoft.Maui.Controls.Entry>().First().Text = email; login.CheckUsersEmailCommand.Execute(null); return 0; });
        return (T)(await AppFixture.WaitForPageAsync(p => p is TPage)).BindingContext;
    }

    [Fact]
    public async Task A_magic_link_opened_as_an_app_link_signs_the_user_in()
    {
        Get<AppMessagingViewModel>(); // the handler of app links and push messages
        await AppFixture.SignedOutAsync();
        var (email, _) = await backend.NewUserAsync(Get<OAuthRefitProviderService>());
        var vm = await EmailStepAsync<LoginPasswordPage, LoginPasswordViewModel>(email);

        vm.MagicLinkClickedCommand.Execute(null);
        await AppFixture.WaitForPageAsync(p => p is LoginMagicLinkPage);
        var token = await backend.MailTokenAsync(email, "magic_link");
        await AppFixture.OnMainAsync(() => Task.FromResult(AppLinkHelper.HandleAppLinkUrl($"https://my.team-app.example/magic_links/{token}")));

        await SignedInAsAsync(email);
    }
}
