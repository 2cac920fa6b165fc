// Stand-in for Foundation.INSCopying (iOS SDK): objects that copy themselves (copyWithZone:).
using ObjCRuntime;

namespace Foundation {
	[Protocol (Name = "NSCopying")]
	public interface INSCopying : INativeObject {
		[Export ("copyWithZone:")]
		NSObject Copy (NSZone zone);
	}
}
