// Stand-in for the AudioUnit namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace AudioUnit {
	internal static class AudioUnitNamespace {
	}
}
