// Stand-in for UserNotifications.UNNotificationResponse (iOS SDK): the user's response to a notification.
using Foundation;
using ObjCRuntime;

namespace UserNotifications {
	[Register ("UNNotificationResponse", true)]
	public class UNNotificationResponse : NSObject {
		public static NSString DefaultActionIdentifier { get; } = new NSString ("com.apple.UNNotificationDefaultActionIdentifier");
		public static NSString DismissActionIdentifier { get; } = new NSString ("com.apple.UNNotificationDismissActionIdentifier");

		/// <summary>
		/// The SDK has no such public constructor; here responses are built directly.
		/// </summary>
		public UNNotificationResponse (UNNotification notification, string actionIdentifier) : base (NSObjectFlag.Empty)
		{
			Notification = notification;
			ActionIdentifier = actionIdentifier;
			InitializeHandle (NativeHandle.Zero, "init");
		}

		protected internal UNNotificationResponse (NativeHandle handle) : base (handle) { }

		public virtual UNNotification Notification { get; }
		public virtual string ActionIdentifier { get; }
		public virtual bool IsDefaultAction => ActionIdentifier == DefaultActionIdentifier.ToString ();
	}
}
