// Stand-in for MediaStateChangedEventArgs (CommunityToolkit.Maui.MediaElement); it sits in the namespace its
// callers import.
using CommunityToolkit.Maui.Core.Primitives;

namespace CommunityToolkit.Maui.MediaElement;

public sealed class MediaStateChangedEventArgs : EventArgs
{
    public MediaStateChangedEventArgs(MediaElementState previousState, MediaElementState newState)
    {
        PreviousState = previousState;
        NewState = newState;
    }

    public MediaElementState PreviousState { get; }
    public MediaElementState NewState { get; }
}
