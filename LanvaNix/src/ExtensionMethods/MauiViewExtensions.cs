using CoreGraphics;
using Microsoft.Maui.Controls;
using LanvaNix.Platforms.iOS;

namespace LanvaNix.ExtensionMethods;

public static class MauiViewExtensions
{
    /// <summary>
    /// Returns false only for a null view; otherwise the height request always comes from the
    /// expanded frame computed with the toolbar height and gap in points.
    /// </summary>
    public static bool CorrectFullScreenHeightiOSHack(this View view, float toolbarHeightInPt = 44.0f, float gapInPt = 0.0f)
    {
        if (view == null)
        {
            return false;
        }

        // Get the custom frame based on toolbar height and gap
        CGRect fullScreenFrame = UIUtil.GetExpandedViewFrame(toolbarHeightInPt, gapInPt);

        // Set the HeightRequest to the height of the custom frame
        view.HeightRequest = fullScreenFrame.Height;

        return true;
    }
}
