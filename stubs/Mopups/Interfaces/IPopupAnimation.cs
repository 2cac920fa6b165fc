// Stand-in for Mopups.Interfaces.IPopupAnimation (Mopups).
using Mopups.Pages;

namespace Mopups.Interfaces;

/// <summary>How a popup page comes in and goes out.</summary>
public interface IPopupAnimation
{
    void Preparing(View content, PopupPage page);
    void Disposing(View content, PopupPage page);
    Task Appearing(View content, PopupPage page);
    Task Disappearing(View content, PopupPage page);
}
