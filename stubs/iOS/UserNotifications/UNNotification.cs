// Stand-in for UserNotifications.UNNotification (iOS SDK): a delivered notification.
using Foundation;
using ObjCRuntime;

namespace UserNotifications {
	[Register ("UNNotification", true)]
	public class UNNotification : NSObject {
		public UNNotification (UNNotificationRequest request) : base (NSObjectFlag.Empty)
		{
			Request = request;
			InitializeHandle (NativeHandle.Zero, "init");
		}

		protected internal UNNotification (NativeHandle handle) : base (handle) { }

		public virtual UNNotificationRequest Request { get; }
		/// <summary>
		/// Here this is the time the object was made, not a delivery time.
		/// </summary>
		public virtual NSDate Date { get; } = NSDate.Now;
	}
}
