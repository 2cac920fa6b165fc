// Stand-in for CoreLocation.CLRegion (iOS SDK): a monitored geographic region, known by its identifier.
using Foundation;
using ObjCRuntime;

namespace CoreLocation {
	[Register ("CLRegion", true)]
	public class CLRegion : NSObject {
		static readonly NativeHandle class_ptr = Class.GetHandle ("CLRegion");

		protected CLRegion (NSObjectFlag t) : base (t) { }
		protected internal CLRegion (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		public virtual string Identifier { get; protected set; }
	}
}
