// Stand-in for CommunityToolkit.Maui.Core.IToast (CommunityToolkit.Maui).
namespace CommunityToolkit.Maui.Core;

/// <summary>A short message shown over the app.</summary>
public interface IToast
{
    string Text { get; }
    ToastDuration Duration { get; }
    double TextSize { get; }
    Task Show(CancellationToken token = default);
    Task Dismiss(CancellationToken token = default);
}
