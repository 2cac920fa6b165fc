// Stand-in for ObjCRuntime.BaseWrapper (iOS SDK): the base of the wrappers of native objects seen
// only through a protocol.
using Foundation;

namespace ObjCRuntime {
	public abstract class BaseWrapper : NSObject {
		protected BaseWrapper (NativeHandle handle, bool owns) : base (handle, owns) { }
	}
}
