/*
 * Shows a user's contact details and turns taps into actions: a tapped phone number brings up an
 * action sheet offering text or call, then opens SMS or the dialer, and a tapped email starts a
 * message to that address. The view binds to a new UserContactInfoModel whose phone and email
 * start as a filler string.
 */
using LanvaNix._Common.Components;
using LanvaNix._Common.Utils;
using LanvaNix.Resources.Strings;

namespace LanvaNix._Common.Cells;

public partial class UserContactInfoCell : ContentView
{
    public UserContactInfoCell()
    {
        InitializeComponent();

        BindingContext = new UserContactInfoModel();
    }

    protected virtual void PhoneNumberClicked(object sender, TappedEventArgs e)
    {
        var phoneNumber = e?.Parameter?.ToString() ?? string.Empty;

        // The handler does not await this task, so the tap returns at once; the chosen action then
        // runs on the main thread.
        _ = Task.Run(async () =>
        {
            var selectedAction = await SelectContactTypeAlertAsync(phoneNumber);
            if (string.IsNullOrEmpty(selectedAction))
                return;

            await MainThread.InvokeOnMainThreadAsync(async () =>
            {
                if (string.Equals(selectedAction, AppRes.Call))
                {
                    PhoneUtil.OpenPhoneDialer(phoneNumber);
                }
                else if (string.Equals(selectedAction, AppRes.SendText))
                {
                    await PhoneUtil.SendSms(phoneNumber);
                }
            });
        });
    }

    protected virtual async Task<string> SelectContactTypeAlertAsync(string phoneNumber)
    {
        string message = string.Format(AppRes.ContactNumber, phoneNumber);

        string[] buttonOptions = [AppRes.SendText, AppRes.Call];
        var selectedOption = await Alerts.DisplayActionSheetAsync(message, null, null, buttonOptions);
        // Any result outside the two options, such as a dismissed sheet, becomes null, and the
        // caller stops without acting.
        return buttonOptions.Contains(selectedOption) ? selectedOption : null;
    }

    protected virtual void EmailClicked(object sender, TappedEventArgs e)
    {
        // A missing tap parameter still gives a one-item list holding null.
        List<string> emails = [e?.Parameter?.ToString()];

        EmailUtil.SendEmail(emails);
    }
}

public class UserContactInfoModel : Models.BaseCellModel
{
    public Avatar Avatar { get; set; }
    public string UserName { get; set; }
    public string PhoneNumber { get; set; }
    public string EmailAddress { get; set; }

    public UserContactInfoModel()
    {
        PhoneNumber = AppRes.BlankDataFiller;
        EmailAddress = AppRes.BlankDataFiller;
    }
}
