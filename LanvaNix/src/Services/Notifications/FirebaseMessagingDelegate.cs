/*
 * Receives Firebase Cloud Messaging token refreshes and passes each new token to the TokenUpdated
 * callback; when no callback is assigned, refreshes are ignored.
 */
using Firebase.CloudMessaging;

namespace LanvaNix.Services.Notifications;

public class FirebaseMessagingDelegate : MessagingDelegate
{
	public delegate void RegistrationTokenUpdated(string fcmToken);
	public RegistrationTokenUpdated TokenUpdated { get; set; }

	#region overrides

	public override void DidReceiveRegistrationToken(Messaging messaging, string fcmToken)
	{
		TokenUpdated?.Invoke(fcmToken);
	}

	#endregion
}
