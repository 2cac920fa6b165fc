// Stand-in for the AVFoundation namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace AVFoundation {
	internal static class AVFoundationNamespace {
	}
}
