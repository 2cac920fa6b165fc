// Stand-in for CommunityToolkit.Maui.Views.PopupExtensions (CommunityToolkit.Maui).
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Views;

public static class PopupExtensions
{
    /// <summary>Shows the popup over the page; the task ends with the result the popup is closed with.</summary>
    public static Task<object?> ShowPopupAsync(this Page page, Popup popup, CancellationToken token = default)
    {
        ArgumentNullException.ThrowIfNull(page);
        ArgumentNullException.ThrowIfNull(popup);
        token.ThrowIfCancellationRequested();
        var task = popup.Open(page);
        if (token.CanBeCanceled)
            token.Register(() => popup.Close());
        return task;
    }
}
