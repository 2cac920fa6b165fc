// Stand-in for UserNotifications.UNNotificationRequest (iOS SDK): a notification's request, known by its identifier.
using Foundation;
using ObjCRuntime;

namespace UserNotifications {
	[Register ("UNNotificationRequest", true)]
	public class UNNotificationRequest : NSObject {
		static readonly NativeHandle class_ptr = Class.GetHandle ("UNNotificationRequest");

		/// <summary>
		/// No public way to build a request here, unlike UNNotificationRequest.FromIdentifier in
		/// the SDK.
		/// </summary>
		protected UNNotificationRequest (NSObjectFlag t) : base (t) { }
		protected internal UNNotificationRequest (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		public virtual string Identifier { get; protected set; }

		public virtual UNNotificationContent Content { get; protected set; }
	}
}
