// Stand-in for UserNotifications.UNUserNotificationCenterDelegate (iOS SDK): the delegate base class.
using Foundation;
using ObjCRuntime;

namespace UserNotifications {
	[Register ("UNUserNotificationCenterDelegate", false)]
	[Model]
	public class UNUserNotificationCenterDelegate : NSObject, IUNUserNotificationCenterDelegate {
		public UNUserNotificationCenterDelegate () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = false;
			InitializeHandle (NativeHandle.Zero, "init");
		}

		protected UNUserNotificationCenterDelegate (NSObjectFlag t) : base (t) { }
		protected internal UNUserNotificationCenterDelegate (NativeHandle handle) : base (handle) { }

		/// <summary>
		/// Answers None here; the iOS binding's base method throws instead.
		/// </summary>
		[Export ("userNotificationCenter:willPresentNotification:withCompletionHandler:")]
		public virtual void WillPresentNotification (UNUserNotificationCenter center, UNNotification notification, Action<UNNotificationPresentationOptions> completionHandler) => completionHandler?.Invoke (UNNotificationPresentationOptions.None);

		[Export ("userNotificationCenter:didReceiveNotificationResponse:withCompletionHandler:")]
		public virtual void DidReceiveNotificationResponse (UNUserNotificationCenter center, UNNotificationResponse response, Action completionHandler) => completionHandler?.Invoke ();
	}
}
