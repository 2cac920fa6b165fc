// Stand-in for UserNotifications.UNNotificationSettings (iOS SDK): the app's notification authorization.
using Foundation;
using ObjCRuntime;

namespace UserNotifications {
	[Register ("UNNotificationSettings", true)]
	public class UNNotificationSettings : NSObject {
		internal UNNotificationSettings (UNAuthorizationStatus status) : base (NSObjectFlag.Empty)
		{
			AuthorizationStatus = status;
			InitializeHandle (NativeHandle.Zero, "init");
		}

		protected internal UNNotificationSettings (NativeHandle handle) : base (handle) { }

		/// <summary>
		/// Only the authorization status; the SDK's other settings are absent.
		/// </summary>
		public virtual UNAuthorizationStatus AuthorizationStatus { get; }
	}
}
