// Stand-in for Foundation.INSCoding (iOS SDK): objects that archive themselves (encodeWithCoder:).
using ObjCRuntime;

namespace Foundation {
	[Protocol (Name = "NSCoding")]
	public interface INSCoding : INativeObject {
		[Export ("encodeWithCoder:")]
		void EncodeTo (NSCoder encoder);
	}
}
