/*
 * Drives the account-creation form. ItemsInitialization builds the entry and date-picker models.
 * The create command validates every field, then calls AuthenticationService.CreateAccountAsync
 * inside ExecuteTaskWithLoading. The terms command opens a web view. EmailInfo arrives through
 * query navigation; its email is read, and the service's verification result is written back onto
 * it. Validation sets each cell's ShowError flag and DobErrorMessage, so the view can show every
 * failure at once.
 */
using System.Globalization;
using System.Windows.Input;
using CommunityToolkit.Maui.Alerts;
using Microsoft.Extensions.DependencyInjection;
using LanvaNix.Common;
using LanvaNix.Resources.Strings;
using LanvaNix.Services.Analytics;
using LanvaNix.Services.Analytics.Events;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Cells;
using LanvaNix.Services.Auth.Models;
using LanvaNix.Services.Authentication;
using LanvaNix._Common.Utils;
using LanvaNix.Services.Exceptions;
using LanvaNix.ExtensionMethods;
using LanvaNix._Common.ViewModels;
using LanvaNix.Features;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanvaNix.Features.WebView;

namespace LanvaNix.Features;

[QueryProperty(nameof(EmailInfo), nameof(EmailInfo))]
public partial class CreateAccountViewModel : BaseLoginViewModel
{
    /// <summary>
    /// Each command is created on first access and cached in its backing field, so later reads
    /// return the same instance.
    /// </summary>
    public ICommand CreateAccountButtonClickedCommand => createAccountButtonClickedCommand ??= new Command(CreateAccountButtonClicked);
    public ICommand TearmsOfUserClickedCommand => tearmsOfUserClickedCommand ??= new Command(TermsOfUse);

    [ObservableProperty]
    EmailInfo emailInfo;

    [ObservableProperty]
    EntryCellModel passwordEC;

    [ObservableProperty]
    string dobErrorMessage;

    [ObservableProperty]
    EntryCellModel firstNameEC;

    [ObservableProperty]
    EntryCellModel lastNameEC;

    [ObservableProperty]
    DatePickerModel agePicker;

    Command createAccountButtonClickedCommand;
    Command tearmsOfUserClickedCommand;

    public CreateAccountViewModel(AuthenticationService authenticationService) : base(authenticationService) {
    }

    protected override void ItemsInitialization()
    {
	    FirstNameEC = new EntryCellModel {
            EntryCellTitle = AppRes.FirstName, 
            EntryCellText = string.Empty, 
            ErrorMessage = AppRes.NameRequired
        };
        LastNameEC = new EntryCellModel {
            EntryCellTitle = AppRes.LastName, 
            EntryCellText = string.Empty, 
            ErrorMessage = AppRes.NameRequired
        };
        PasswordEC = new EntryCellModel {
            IsPassword = true, 
            IsPasswordHidden = true, 
            EntryCellTitle = AppRes.PasswordEntryLabel,
            ErrorMessage = AppRes.LoginPasswordEntryErrorMessage, 
            ReturnType = ReturnType.Go, 
            ShowError = false
        };
        // SelectedDate starts at today, which ValidateDateOfBirth treats as no date chosen yet.
        AgePicker = new DatePickerModel { 
            HeaderTitle = AppRes.DateOfBirth,
            SelectedDate = DateTime.Today
        };
        DobErrorMessage = string.Empty;
    }

    protected virtual void TermsOfUse() =>
		Navigation.NavigateTo(Routes.Instance.Webview,
			WebViewQueryProperty.Create(new WebViewItem {
				Title = AppRes.TermsOfUse,
				Url = AppRes.TermsofUseUrl
			}), true);
	
	protected virtual void CreateAccountButtonClicked()
    {

        if (!AllFieldsValid())
            return;

        // The date is formatted with the invariant culture as yyyy/MM/dd, so the sent string does
        // not change with the device locale. The returned flag is stored on the shared EmailInfo
        // object.
        ExecuteTaskWithLoading(async () => 
            EmailInfo.DoesEmailNeedVerification = await AuthenticationService.CreateAccountAsync(
                new()
                {
                    User = new()
                    {
                        Email = EmailInfo.Email,
                        Password = PasswordEC.EntryCellText,
                        DateOfBirth = AgePicker.SelectedDate.Date.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture),
                        FirstName = FirstNameEC.EntryCellText,
                        LastName = LastNameEC.EntryCellText,
                    },
                }), null, null);
    }

    /// <summary>
    /// All checks run before their results are combined, so every invalid field shows its error at
    /// once instead of stopping at the first. A null EmailInfo fails validation without setting any
    /// error.
    /// </summary>
    protected virtual bool AllFieldsValid(){
        FirstNameEC.ShowError = string.IsNullOrWhiteSpace(FirstNameEC.EntryCellText);
        LastNameEC.ShowError = string.IsNullOrWhiteSpace(LastNameEC.EntryCellText);
        PasswordEC.ShowError = !PasswordEC.EntryCellText.IsPasswordValid();
        var dobValid = ValidateDateOfBirth(AgePicker.SelectedDate);


        return EmailInfo is not null &&
               !FirstNameEC.ShowError &&
               !LastNameEC.ShowError &&
               !PasswordEC.ShowError &&
               dobValid;
    }

    /// <summary>
    /// The boundary is inclusive. A birth date exactly 18 years before today equals minimumDate and
    /// passes. One day later is greater and fails with the age message.
    /// </summary>
    bool ValidateDateOfBirth(DateTime selectedDate)
    {
        var minimumDate = DateTime.Today.AddYears(-18);
        // Today is checked first because it is the picker's initial value, so it reports a missing
        // selection rather than an age failure.
        if (selectedDate == DateTime.Today)
        {
            DobErrorMessage = AppRes.PleaseSelectDateofBirth;
            return false;
        }
        else if (selectedDate > minimumDate)
        {
            // The age requirement text is filled with the number 18 and the app name.
            DobErrorMessage = string.Format(AppRes.AgeRequirementMessage, 18, AppInfo.Name);
            return false;
        }

        DobErrorMessage = string.Empty;
        return true;
    }
}
