// Stand-in for Foundation.NSObjectFlag (iOS SDK): marks the NSObject constructor that makes no native object.
namespace Foundation {
	public enum NSObjectFlag {
		Empty,
	}
}
