/*
 * Cached push token record: FCM token, APNS token as hex, and creation time.
 */
using System;

namespace LanvaNix.Services.Notifications;

public class PushNotificationToken
{
	public string Token { get; set; }
	public string ApnsToken { get; set; }
	public DateTimeOffset CreationDate { get; set; }
}
