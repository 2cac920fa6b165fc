// Stand-in for Microsoft.Maui.Platform.ScrollViewExtensions (MAUI iOS): pushes a ScrollView's content size onto its UIScrollView.
using CoreGraphics;
using Microsoft.Maui.Graphics;
using UIKit;

namespace Microsoft.Maui.Platform;

public static class ScrollViewExtensions
{
    public static void UpdateContentSize(this UIScrollView scrollView, Size contentSize)
    {
        var size = contentSize.ToCGSize();
        if (scrollView.ContentSize != size)
            scrollView.ContentSize = size;
    }
}
