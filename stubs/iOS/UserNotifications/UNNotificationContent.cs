// Stand-in for UserNotifications.UNNotificationContent (iOS SDK): what a notification shows and carries.
using Foundation;
using ObjCRuntime;

namespace UserNotifications {
	[Register ("UNNotificationContent", true)]
	public class UNNotificationContent : NSObject {
		static readonly NativeHandle class_ptr = Class.GetHandle ("UNNotificationContent");

		public UNNotificationContent () : base (NSObjectFlag.Empty) { InitializeHandle (NativeHandle.Zero, "init"); }
		protected UNNotificationContent (NSObjectFlag t) : base (t) { }
		protected internal UNNotificationContent (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		public virtual string Title { get; protected set; }
		public virtual string Body { get; protected set; }
		/// <summary>The notification's payload.</summary>
		public virtual NSDictionary UserInfo { get; protected set; } = new NSDictionary ();
	}
}
