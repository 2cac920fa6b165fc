// Stand-in for UserNotifications.IUNUserNotificationCenterDelegate (iOS SDK): the notification center's
// delegate protocol; its members are optional.
using Foundation;
using ObjCRuntime;

namespace UserNotifications {
	[Protocol (Name = "UNUserNotificationCenterDelegate")]
	public interface IUNUserNotificationCenterDelegate : INativeObject, IDisposable {
		[Export ("userNotificationCenter:willPresentNotification:withCompletionHandler:")]
		void WillPresentNotification (UNUserNotificationCenter center, UNNotification notification, Action<UNNotificationPresentationOptions> completionHandler) => completionHandler?.Invoke (UNNotificationPresentationOptions.None);

		[Export ("userNotificationCenter:didReceiveNotificationResponse:withCompletionHandler:")]
		void DidReceiveNotificationResponse (UNUserNotificationCenter center, UNNotificationResponse response, Action completionHandler) => completionHandler?.Invoke ();
	}
}
