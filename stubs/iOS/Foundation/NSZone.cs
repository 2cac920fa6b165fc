// Stand-in for Foundation.NSZone (iOS SDK): the memory zone copyWithZone: takes (unused by the runtime).
using ObjCRuntime;

namespace Foundation {
	public class NSZone : INativeObject {
		public NSZone (NativeHandle handle) { Handle = handle; }
		public NativeHandle Handle { get; }
	}
}
