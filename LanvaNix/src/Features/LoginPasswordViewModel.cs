/*
 * Drives the password step of sign-in for an email address handed over through navigation. The
 * static helper packs the EmailInfo into a query dictionary under the key EmailInfo, and the
 * QueryProperty attribute maps that key back into the EmailInfo property when the page opens.
 * ItemsInitialization builds the password field, and its Go key runs the same cached login command
 * as the button. That command checks the field is not blank before calling the authentication
 * service. Authentication errors raised by the service turn on the field's error flag on the main
 * thread. The magic-link command requests a link and then navigates onward with the same email.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Windows.Input;
using LanvaNix._Common.ViewModels;
using LanvaNix.Services.Authentication;
using LanvaNix._Common.Cells;
using LanvaNix._Common.Utils;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using LanvaNix.Common;
using LanvaNix.Resources.Strings;

namespace LanvaNix.Features;

public static class LoginPasswordQueryProperty
{
    public static Dictionary<string, object>? Create(EmailInfo? email)
    {
        // A null argument fails the type test, so callers get null instead of an empty dictionary
        // when no email is given.
        if (email is LanvaNix.Features.EmailInfo)
        {
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add("EmailInfo", email);
            Dictionary<string, object> result = dictionary;
            return result;
        }
        return null;
    }
}

[QueryProperty(nameof(EmailInfo), nameof(EmailInfo))]
public partial class LoginPasswordViewModel : BaseLoginViewModel
{
    [ObservableProperty]
    private EmailInfo? emailInfo;

    [NotNull]
    [ObservableProperty]
    private EntryCellModel? passwordEC;

    private ICommand? tryLogInAsyncCommand;
    /// <summary>
    /// Created on first access and then reused, so the Go-key binding set in ItemsInitialization
    /// and any page binding share one instance.
    /// </summary>
    public ICommand TryLogInAsyncCommand => tryLogInAsyncCommand ?? (tryLogInAsyncCommand = new Command(() => this.ExecuteTaskWithLoading(TryLogInAsync)));

    public LoginPasswordViewModel(AuthenticationService authenticationService)
        : base(authenticationService)
    {
    }

    protected override void ItemsInitialization()
    {
        PasswordEC = new EntryCellModel
        {
            IsPassword = true,
            IsPasswordHidden = true,
            EntryCellTitle = AppRes.PasswordEntryLabel,
            ErrorMessage = AppRes.LoginPasswordEntryErrorMessage,
            ReturnType = ReturnType.Go,
            ShowError = false,
            ReturnTypeCommand = TryLogInAsyncCommand,
        };
    }

    protected virtual async Task TryLogInAsync()
    {
        // The blank check is computed once, so the error flag set on the main thread and the early
        // return below agree.
        bool isPasswordFieldEmpty = string.IsNullOrWhiteSpace(this.PasswordEC!.EntryCellText);

        MainThread.BeginInvokeOnMainThread(() =>
        {
            this.PasswordEC.ShowError = isPasswordFieldEmpty;
        });

        if (isPasswordFieldEmpty)
        {
            return;
        }

        // EmailInfo and its Email are assumed to have been set by navigation before the user can
        // submit.
        await AuthenticationService.AuthenticateUserAsync(this.EmailInfo!.Email!, this.PasswordEC.EntryCellText!);
    }

    /// <summary>
    /// The toolkit generates MagicLinkClickedCommand from this method.
    /// </summary>
    [RelayCommand]
    protected virtual void MagicLinkClicked()
    {
        this.ExecuteTaskWithLoading(async () =>
        {
            await AuthenticationService.RequestMagicLinkAsync(this.EmailInfo!.Email!);

            Navigation.NavigateTo(Routes.Instance.LoginMagicLinkPageRoute, LoginMagicLinkQueryProperty.Create(this.EmailInfo), concatRoute: true);
        });
    }

    protected override void AuthenticationServiceAuthenticationError(object sender, AuthenticationErrorEventArgs e)
    {
        // Every authentication error is shown as the password field's error, whatever its message.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            this.PasswordEC!.ShowError = true;
        });
    }
}
