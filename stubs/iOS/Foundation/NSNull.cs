// Stand-in for Foundation.NSNull (iOS SDK): the null object of collections.
using ObjCRuntime;

namespace Foundation {
	[Register ("NSNull", true)]
	public class NSNull : NSObject {
		public static NSNull Null { get; } = new NSNull ();

		NSNull () : base (NSObjectFlag.Empty) { InitializeHandle (NativeHandle.Zero, "null"); }
		protected internal NSNull (NativeHandle handle) : base (handle) { }

		public override string Description => "<null>";
	}
}
