// Stand-in for Foundation.NSUrlResponse (iOS SDK): only handed between native SDK callbacks here, so it holds
// nothing but its handle.
using ObjCRuntime;

namespace Foundation {
	[Register ("NSUrlResponse", true)]
	public class NSUrlResponse : NSObject {
		static readonly NativeHandle class_ptr = Class.GetHandle ("NSUrlResponse");

		protected NSUrlResponse (NSObjectFlag t) : base (t) { }
		protected internal NSUrlResponse (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;
	}
}
