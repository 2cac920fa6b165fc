/*
 * Opens the platform email composer addressed to a list of recipients. The call runs in a
 * thread-pool task that is not awaited and is marshalled onto the main thread for the compose
 * call. Any exception, including an unsupported email feature, is shown as an error alert instead
 * of reaching the caller.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;

namespace LanvaNix._Common.Utils
{
    public static class EmailUtil
    {
        public static void SendEmail(List<string> recipients)
        {
            // The task is not returned, so callers cannot await or observe completion.
            Task.Run(() => SendEmailAsync(recipients));
        }

        private static async Task SendEmailAsync(List<string> recipients)
        {
            try
            {
                var message = new EmailMessage()
                {
                    To = recipients
                };
                await MainThread.InvokeOnMainThreadAsync(() => Email.ComposeAsync(message));
            }
            catch (FeatureNotSupportedException e)
            {
                Alerts.DisplayErrorAlert(e);
            }
            catch (Exception e)
            {
                Alerts.DisplayErrorAlert(e);
            }
        }
    }
}
