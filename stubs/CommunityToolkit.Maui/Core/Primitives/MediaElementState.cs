// Stand-in for CommunityToolkit.Maui.Core.Primitives.MediaElementState (CommunityToolkit.Maui.MediaElement).
namespace CommunityToolkit.Maui.Core.Primitives;

public enum MediaElementState
{
    None,
    Opening,
    Buffering,
    Playing,
    Paused,
    Stopped,
    Failed
}
