/*
 * Opens the phone dialer or the SMS composer for a number stripped to its digits. Invalid input
 * and platform errors are reported through error alerts rather than thrown to the caller.
 */
using System;
using Microsoft.Maui.ApplicationModel.Communication;
using LanvaNix.ExtensionMethods;
using LanvaNix.Resources.Strings;
using System.Threading.Tasks;

namespace LanvaNix._Common.Utils;

public static class PhoneUtil
{
	public static void OpenPhoneDialer(string number)
	{
		try
		{
			// A null result from the digit stripping becomes empty, so the whitespace check below
			// rejects it.
			var phoneNumber = number.RemoveNonNumericCharacters() ?? string.Empty;
			if (phoneNumber is null || string.IsNullOrWhiteSpace(phoneNumber))
			{
				Alerts.DisplayErrorAlert(new Exception(AppRes.InvalidPhoneNumber));
				return;
			}
			// `PhoneDialer.Open` can throw `FeatureNotSupportedException` on devices without a
			// dialer, which is reported by the handlers below.
			PhoneDialer.Open(phoneNumber);
		}
		catch (ArgumentNullException ex)
		{
			Alerts.DisplayErrorAlert(ex);
		}
		catch (FeatureNotSupportedException ex)
		{
			Alerts.DisplayErrorAlert(ex);
		}
		catch (Exception ex)
		{
			Alerts.DisplayErrorAlert(ex);
		}
	}

	public static async Task SendSms(string number, string messageText = null)
	{
		try
		{
			var phoneNumber = number.RemoveNonNumericCharacters() ?? string.Empty;
			if (phoneNumber is null || string.IsNullOrWhiteSpace(phoneNumber))
			{
				// Unlike `OpenPhoneDialer`, execution continues after this alert, so the composer
				// still opens with an empty recipient.
				Alerts.DisplayErrorAlert(new Exception(AppRes.InvalidPhoneNumber));
			}
			// A null message text becomes an empty body.
			await Sms.ComposeAsync(new SmsMessage(messageText ?? string.Empty, new[] { phoneNumber }));
		}
		catch (FeatureNotSupportedException ex)
		{
			Alerts.DisplayErrorAlert(ex);
		}
		catch (Exception ex)
		{
			Alerts.DisplayErrorAlert(ex);
		}
	}
}
