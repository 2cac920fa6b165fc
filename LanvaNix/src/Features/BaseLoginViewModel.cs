/*
 * Base view model for login screens. It takes the authentication service, subscribes to its
 * success and error events when constructed, and detaches both handlers in Dispose. A success
 * event navigates to the team list; the error handler and ItemsInitialization are empty virtual
 * hooks for subclasses. After the page loads, ItemsInitialization runs on the main thread, and two
 * relay commands open the mail app or a help page in the web view.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.ApplicationModel;
using LanvaNix.Common;
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;
using LanvaNix.Features.WebView;
using LanvaNix.Resources.Strings;
using LanvaNix.Services.Authentication;

namespace LanvaNix.Features;

public partial class BaseLoginViewModel : BaseViewModel
{
    #region Properties

    protected AuthenticationService AuthenticationService { get; }

    #endregion

    #region Constructor

    public BaseLoginViewModel(AuthenticationService authenticationService)
    {
        // Fails fast on null, so the subscriptions below and every later use of the service need
        // no null checks.
        AuthenticationService =
            authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));

        // The service keeps these delegates, and with them this view model, reachable until
        // Dispose detaches them.
        AuthenticationService.AuthenticationSuccess += AuthenticationServiceAuthenticationSuccess;
        AuthenticationService.AuthenticationError += AuthenticationServiceAuthenticationError;
    }

    #endregion

    #region Actions

    public override void OnPageLoaded()
    {
        base.OnPageLoaded();
        // Subclass initialization is marshalled to the UI thread, so overrides may touch bound
        // state directly.
        MainThread.BeginInvokeOnMainThread(ItemsInitialization);
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        AuthenticationService.AuthenticationSuccess -= AuthenticationServiceAuthenticationSuccess;
        AuthenticationService.AuthenticationError -= AuthenticationServiceAuthenticationError;
    }

    #endregion

    #region Helper Methods

    protected virtual void ItemsInitialization()
    {
    }

    protected virtual void AuthenticationServiceAuthenticationError(object sender, AuthenticationErrorEventArgs e)
    {
    }

    protected virtual void AuthenticationServiceAuthenticationSuccess(object sender,
        AuthenticationSuccessEventArgs e)
    {
        // Subclasses can override this to change where a successful sign-in leads.
        Navigation.NavigateTo(Routes.Instance.TeamListRoute, TeamListQueryProperty.Create(true));
    }

    [RelayCommand]
    protected virtual async Task OpenEmailAppAsync()
    {
        try
        {
            // A mailto URI with no recipient just opens the handling mail app. Any launch failure
            // is swallowed, so the command never faults.
            await Launcher.OpenAsync("mailto:");
        }
        catch (Exception)
        {
            // ignored
        }
    }

    [RelayCommand]
    protected virtual void NeedHelpLink()
    {
        Navigation.NavigateTo(Routes.Instance.Webview,
            WebViewQueryProperty.Create(new WebViewItem
            {
                Title = AppRes.HowtoResetYourPassword,
                Url = "https://help.example/en/collections/account-basics"
            }));
    }

    #endregion
}
