// Stand-in for Foundation.NSUrlRequest (iOS SDK): only handed between native SDK callbacks here, so it holds
// nothing but its handle.
using ObjCRuntime;

namespace Foundation {
	[Register ("NSUrlRequest", true)]
	public class NSUrlRequest : NSObject {
		static readonly NativeHandle class_ptr = Class.GetHandle ("NSUrlRequest");

		protected NSUrlRequest (NSObjectFlag t) : base (t) { }
		protected internal NSUrlRequest (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;
	}
}
