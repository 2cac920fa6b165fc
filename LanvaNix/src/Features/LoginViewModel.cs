/*
 * Drives the first sign-in page. It shows version and rights text, takes an email address and
 * routes the user by the status the authentication service returns. It also offers a separate
 * access-token login gated by a developer-mode password. Because the page reloads on every
 * appearance, LoadPageAsync rebuilds the email field only when it is null, clears both token
 * fields and hides the token panel, then goes straight to the team list when a session already
 * exists. A successful authentication nulls the email field so the next load builds a fresh one.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Akavache;
using LanvaNix.Services;
using LanvaNix.Services.Authentication;
using LanvaNix._Common;
using LanvaNix._Common.ViewModels;
using LanvaNix._Common.Cells;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Utils;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using LanvaNix.Common;
using LanvaNix.ExtensionMethods;
using LanvaNix.Resources.Strings;
using Microsoft.Maui.ApplicationModel;
using LocalizationResourceManager.Maui;
using LanvaNix.Common.Serialization;
using CommunityToolkit.Maui.Extensions;
using LanvaNix.Services.Auth.Models;

namespace LanvaNix.Features;

public partial class LoginViewModel : BaseLoginViewModel
{
    [ObservableProperty]
    private string? appVersionText;

    [ObservableProperty]
    private string? appRightsText;

    [NotNull]
    [ObservableProperty]
    private EntryCellModel? emailEC;

    [ObservableProperty]
    private bool isAccessTokenLoginVisible;

    [NotNull]
    [ObservableProperty]
    private GenericEntryViewItem? developerModePasswordViewItem;

    [NotNull]
    [ObservableProperty]
    private GenericEntryViewItem? accessTokenViewItem;
    
    private ICommand? _checkUsersEmailCommand;
    public ICommand CheckUsersEmailCommand => _checkUsersEmailCommand ?? (_checkUsersEmailCommand = new AsyncRelayCommand(OnCheckUsersEmailAsyncCommand));

    private ICommand? _tryAccessTokenLogIn;
    public ICommand TryAccessTokenLogInCommand => _tryAccessTokenLogIn ?? (_tryAccessTokenLogIn = new AsyncRelayCommand(OnTryAccessTokenLogInCommand));

    public override PageLoadBehavior PageLoadBehavior => PageLoadBehavior.ReloadOnEveryAppearance;

    protected readonly ISecureBlobCache SecureCache;
    protected readonly AppCoordinatorService AppCoordinatorService;

    public LoginViewModel(ISecureBlobCache secureCache, AppCoordinatorService appCoordinatorService, AuthenticationService authenticationService)
        : base(authenticationService)
    {
        // Both dependencies are required; null fails construction immediately instead of at first
        // use.
        SecureCache = secureCache ?? throw new ArgumentNullException(nameof(secureCache));
        AppCoordinatorService = appCoordinatorService ?? throw new ArgumentNullException(nameof(appCoordinatorService));
    }

    protected override void AuthenticationServiceAuthenticationSuccess(object sender, AuthenticationSuccessEventArgs e)
    {
        base.AuthenticationServiceAuthenticationSuccess(sender, e);
        this.EmailEC = null; //on logging we need to clear the data inliene with the inital loading state of this class
    }

    protected override void ItemsInitialization()
    {
        // The fallbacks keep the version text formattable when AppInfo is unavailable; with no
        // AppInfo, the version text receives 1 and 0.
        string versionString = AppInfo.Current?.VersionString ?? "1";
        string buildString = AppInfo.Current?.BuildString ?? "0";
        LocalizedString appRightsMessage = this.BuildLocalizedString(nameof(AppRes.LoginPageRights));
        LocalizedString appVersionMessage = this.BuildLocalizedString(nameof(AppRes.LoginPageVersion));
        // The rights text is formatted with the current year alone, and the version text with the
        // version and then the build string.
        this.AppRightsText = string.Format(appRightsMessage.Localized, DateTime.Now.Year);
        this.AppVersionText = string.Format(appVersionMessage.Localized, versionString, buildString);

        // Both entry items are built once here. LoadPageAsync only resets their values, which is
        // why it reads them without null checks.
        this.DeveloperModePasswordViewItem = new GenericEntryViewItem()
        {
            Title = this.BuildLocalizedString("DeveloperModePassword").Localized,
            Placeholder = this.BuildLocalizedString("DeveloperModePassword").Localized,
            ShowMessageError = false,
            MessageError = this.BuildLocalizedString("LoginPasswordEntryErrorMessage").Localized
        };

        this.AccessTokenViewItem = new GenericEntryViewItem()
        {
            Title = AppRes.AccessToken,
            Placeholder = AppRes.AccessToken,
            ShowMessageError = false,
            MessageError = AppRes.InvalidAccessToken
        };
    }

    /// <summary>
    /// Only forwards the signal to the coordinator service; this view model keeps no state about
    /// it.
    /// </summary>
    public void NotifyUiReady()
    {
        this.AppCoordinatorService.UiReady();
    }

    protected override async Task LoadPageAsync(PageLoadArgs<NullDataLoadOptions> loadArgs)
    {
        // The field is null on first load and after a successful login; otherwise the typed email
        // survives the page reappearing.
        if (this.EmailEC == null)
        {
            var newEmailEC = new EntryCellModel()
            {
                EntryCellTitle = AppRes.EmailEntryLabel,
                ErrorMessage = AppRes.InvalidEmailAddress,
                KeyBoardType = Keyboard.Email,
                ReturnType = ReturnType.Go,
                ReturnTypeCommand = CheckUsersEmailCommand
            };

            this.EmailEC = newEmailEC;
        }

        // These resets run on every appearance, so a token or developer password typed earlier is
        // not shown again.
        this.IsAccessTokenLoginVisible = false;
        this.AccessTokenViewItem.Value = string.Empty;
        this.DeveloperModePasswordViewItem.Value = string.Empty;

        // The check comes after the resets, so the fields are cleared even when the page
        // immediately navigates to the team list.
        if (await AuthenticationService.IsAuthenticatedAsync())
        {
            Navigation.NavigateTo(Routes.Instance.TeamListRoute, TeamListQueryProperty.Create(true), true);
        }
    }

    protected override void AuthenticationServiceAuthenticationError(object sender, AuthenticationErrorEventArgs e)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            // Only the invalid-token message marks the token field. This override does not call
            // the base handler, so other errors show nothing here.
            if (string.Equals(e.ErrorMessage, AppRes.InvalidAccessToken))
            {
                AccessTokenViewItem!.ShowMessageError = true;
            }
        });
    }

    protected virtual async Task OnCheckUsersEmailAsyncCommand()
    {
        (bool success, UserStatus? status) checkResult = default;

        await this.ExecuteTaskWithLoadingAsync(async () =>
        {
            this.EmailEC!.ShowError = false;
            this.EmailEC!.EntryCellText = this.EmailEC?.EntryCellText?.Trim(); //only the text, not the error message
            string? email = this.EmailEC?.EntryCellText;

            if (!email!.IsValidEmailAddress())
            {
                this.ShowInvalidEmailError();
                return;
            }

            // A null status still counts as success here; below, it means no account exists for
            // the address.
            var status = await AuthenticationService?.GetUserStatusAsync(email!)!;
            checkResult = (true, status);
        });

        if (!checkResult.success)
        {
            return;
        }

        EmailInfo emailInfo = new EmailInfo()
        {
            Email = this.EmailEC?.EntryCellText,
        };

        // The four outcomes are: null status goes to account creation; a non-primary address gets
        // an alert with the masked primary address; a primary, validated address goes to the
        // password page; a primary, unvalidated address goes to account creation with the
        // verification flag set.
        if (checkResult.status == null)
        {
            await Navigation.NavigateToAsync(Routes.Instance.CreateAccountPageRoute, CreateAccountQueryProperty.Create(emailInfo), concatRoute: true);
        }
        else if (!checkResult.status.EmailIsPrimary)
        {
            this.ShowPrimaryEmailError(checkResult.status.MaskedPrimaryEmail);
        }
        else if (checkResult.status.EmailIsValidated)
        {
            await Navigation.NavigateToAsync(Routes.Instance.LoginPasswordPageRoute, LoginPasswordQueryProperty.Create(emailInfo), concatRoute: true);
        }
        else
        {
            emailInfo.DoesEmailNeedVerification = true;
            await Navigation.NavigateToAsync(Routes.Instance.CreateAccountPageRoute, CreateAccountQueryProperty.Create(emailInfo), concatRoute: true);
        }
    }

    protected virtual void ShowInvalidEmailError()
    {
        this.EmailEC!.ErrorMessage = AppRes.InvalidEmailAddress;
        this.EmailEC.ShowError = true;
    }

    protected virtual void ShowPrimaryEmailError(string? maskedPrimaryEmail)
    {
        // The masked address is interpolated as is; a null value leaves that line empty.
        Alerts.DisplayAlert(AppRes.UnableToSignYouIn, $"Only primary email addresses can be used to sign in to LanvaNix Mobile.\nPlease try again with your primary email address:\n\n{maskedPrimaryEmail}");
    }

    protected virtual async Task OnTryAccessTokenLogInCommand()
    {
        // Validation runs before the loading wrapper, so bad input shows field errors without a
        // loading state.
        if (!this.AreAccessTokenLoginFieldsValid())
        {
            return;
        }

        await this.ExecuteTaskWithLoadingAsync(async () =>
        {
            var request = new AccessTokenRequest()
            {
                AccessToken = this.AccessTokenViewItem.Value
            };

            // The entered developer-mode password is stored under a fixed key before
            // authentication, and this method does not remove it if authentication fails.
            await this.SecureCache.InsertObject("CacheDeveloperModePasswordKey", this.DeveloperModePasswordViewItem?.Value);
            await AuthenticationService.AuthenticateUserAsync(request);
        });
    }

    protected virtual bool AreAccessTokenLoginFieldsValid()
    {
        // Missing items count as empty strings. The comparison against the remote config value
        // uses the current culture and is case-sensitive.
        string developerModePassword = this.DeveloperModePasswordViewItem?.Value ?? string.Empty;
        string accessToken = this.AccessTokenViewItem?.Value ?? string.Empty;

        bool correctDevModePassword = string.Equals(developerModePassword, RemoteConfig.Current.DeveloperModePassword, StringComparison.CurrentCulture);
        bool hasAccessToken = !string.IsNullOrWhiteSpace(accessToken);

        // Both flags are set on every call, which also clears an error the user has since
        // corrected. The return value uses the same locals as the display.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            this.DeveloperModePasswordViewItem!.ShowMessageError = !correctDevModePassword;
            this.AccessTokenViewItem!.ShowMessageError = !hasAccessToken;
        });

        return correctDevModePassword && hasAccessToken;
    }

    /// <summary>
    /// The toolkit generates NavigateToSettingsCommand from this method.
    /// </summary>
    [RelayCommand]
    private async Task NavigateToSettings() => await Navigation.NavigateToAsync(Routes.Instance.Settings, concatRoute: true);
}
