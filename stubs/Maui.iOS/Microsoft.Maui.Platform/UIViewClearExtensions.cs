// Stand-in for Microsoft.Maui.Platform.ViewExtensions.ClearSubviews (MAUI iOS).
using UIKit;

namespace Microsoft.Maui.Platform;

public static class UIViewClearExtensions
{
    /// <summary>
    /// Removes every subview from the view.
    /// </summary>
    public static void ClearSubviews(this UIView view)
    {
        foreach (var subview in view.Subviews)
            subview.RemoveFromSuperview();
    }
}
