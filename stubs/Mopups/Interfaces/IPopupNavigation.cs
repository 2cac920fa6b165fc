// Stand-in for Mopups.Interfaces.IPopupNavigation (Mopups).
using Mopups.Pages;

namespace Mopups.Interfaces;

/// <summary>The stack of popup pages shown over the app.</summary>
public interface IPopupNavigation
{
    IReadOnlyList<PopupPage> PopupStack { get; }
    Task PushAsync(PopupPage page, bool animate = true);
    Task PopAsync(bool animate = true);
    Task PopAllAsync(bool animate = true);
    Task RemovePageAsync(PopupPage page, bool animate = true);
}
