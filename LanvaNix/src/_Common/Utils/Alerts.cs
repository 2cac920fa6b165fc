/*
 * Wraps the shared alerts manager so callers can leave out button labels. Each method replaces
 * blank or missing labels with localized defaults before forwarding the call. Error alerts take
 * their title and message from an exception through extension methods. The sign-out alert builds a
 * session-expired exception so that it goes through the same title and message path.
 */
using System.Threading.Tasks;
using LanvaNix.ExtensionMethods;
using LanvaNix.Library.Exceptions;
using LanvaNix.Library.Maui;
using LanvaNix.Resources.Strings;

namespace LanvaNix._Common.Utils
{
    public static class Alerts
    {
        public static void DisplayAlert(string title, string message = null, string cancel = null)
        {
            // A null, empty or whitespace-only cancel label falls back to the localized OK text.
            cancel = !string.IsNullOrWhiteSpace(cancel) ? cancel : AppRes.OK;
            AlertsManager.Instance.DisplayAlert(title, message, cancel);
        }

        public static Task DisplayAlertAsync(string title, string message = null, string cancel = null)
        {
            cancel = !string.IsNullOrWhiteSpace(cancel) ? cancel : AppRes.OK;
            return AlertsManager.Instance.DisplayAlertAsync(title, message, cancel);
        }

        public static async Task<bool> DisplayActionAlertAsync(string title, string message = null, string accept = null,
            string cancel = null)
        {
            // A blank message becomes an empty string rather than staying null; accept defaults to
            // OK and cancel to Cancel.
            message = !string.IsNullOrWhiteSpace(message) ? message : string.Empty;
            accept = !string.IsNullOrWhiteSpace(accept) ? accept : AppRes.OK;
            cancel = !string.IsNullOrWhiteSpace(cancel) ? cancel : AppRes.Cancel;
            return await AlertsManager.Instance.DisplayActionAlertAsync(title, message, accept, cancel);
        }

        public static Task<string> DisplayActionSheetAsync(string title, string cancel = null,
            string destruction = null, params string[] buttons)
        {
            cancel = !string.IsNullOrWhiteSpace(cancel) ? cancel : AppRes.Cancel;
            // A null or empty buttons array is replaced by a single OK button, so the sheet is
            // given at least one button besides cancel.
            buttons = buttons is { Length: > 0 } ? buttons : [AppRes.OK];
            return AlertsManager.Instance.DisplayActionSheetAsync(title, cancel, destruction, buttons);
        }

        public static void DisplayErrorAlert(Exception exception)
        {
            var title = exception.GetErrorTitle();
            var message = exception.GetErrorMessage();
            DisplayAlert(title, message);
        }

        public static void DisplaySignOutErrorAlert()
        {
            string alertTitle;
            string alertMessage;
            
            var userFriendlyException = new UserFriendlyException(AppRes.SessionExpiredTitle, AppRes.SessionExpiredMessage);
            alertTitle = userFriendlyException.GetErrorTitle();
            alertMessage = userFriendlyException.GetErrorMessage();
            
            // The alert is awaited inside a thread-pool task and not by the caller, so this method
            // returns before the alert is shown or dismissed.
            Task.Run(async ()=> await DisplayAlertAsync(alertTitle, alertMessage));
        }
    }
}
