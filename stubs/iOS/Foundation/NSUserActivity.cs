// Stand-in for Foundation.NSUserActivity (iOS SDK): an activity handed to the app (e.g. a web link opened in it).
using ObjCRuntime;

namespace Foundation {
	[Register ("NSUserActivity", true)]
	public class NSUserActivity : NSObject {
		static readonly NativeHandle class_ptr = Class.GetHandle ("NSUserActivity");

		public NSUserActivity (string activityType) : base (NSObjectFlag.Empty)
		{
			ActivityType = activityType;
			InitializeHandle (NativeHandle.Zero, "initWithActivityType:");
		}

		protected internal NSUserActivity (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		public virtual string ActivityType { get; }
		public virtual NSUrl WebPageUrl { get; set; }
		public virtual string Title { get; set; }
		public virtual NSDictionary UserInfo { get; set; }
	}
}
