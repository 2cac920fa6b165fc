// Stand-in for MediaSeekRequestedEventArgs (CommunityToolkit.Maui.MediaElement); it sits in the namespace its
// callers import.
namespace CommunityToolkit.Maui.MediaElement;

public sealed class MediaSeekRequestedEventArgs : EventArgs
{
    public MediaSeekRequestedEventArgs(TimeSpan requestedPosition) => Position = requestedPosition;

    public TimeSpan Position { get; }
}
