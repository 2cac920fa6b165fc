// Stand-in for CommunityToolkit.Maui.Core.ToastDuration (CommunityToolkit.Maui).
namespace CommunityToolkit.Maui.Core;

/// <summary>How long a toast stays on screen.</summary>
public enum ToastDuration
{
    Short,
    Long
}
