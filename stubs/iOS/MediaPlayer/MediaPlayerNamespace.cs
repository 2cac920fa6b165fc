// Stand-in for the MediaPlayer namespace of the iOS SDK: named in a `using`; its types are added here as the code needs them.
namespace MediaPlayer {
	internal static class MediaPlayerNamespace {
	}
}
