/*
 * Pages a horizontal week strip. WillEndDragging sends a flick toward the end (full content width)
 * or the start (0), and a still release to the middle page. CalculatePageIndex divides the offset
 * by the width of a seven-cell week.
 */
using CoreGraphics;
using UIKit;

namespace LanvaNix.Platforms.iOS.Schedules.Calendar.FlowLayouts;

/// <summary>
/// Adjusts the Weekly calendar, ensuring the active week is centered.
/// </summary>
public class WeeklyCalendarGridDelegate : CalendarGridDelegateBase
{
    public WeeklyCalendarGridDelegate(int maxExpansionHeight) : base(maxExpansionHeight, UICollectionViewScrollDirection.Horizontal)
    {
    }
    
    public override void WillEndDragging(UIScrollView scrollView, CGPoint velocity, ref CGPoint targetContentOffset)
    {
        var width = _middlePageIndex * (int)_cellWidth;
        if (velocity.X > 0)
        {
            width = (int)scrollView.ContentSize.Width;
        }
        else if (velocity.X < 0)
        {
            width = 0;
        }

        targetContentOffset = new CGPoint(width, targetContentOffset.Y);
    }

    protected override int CalculatePageIndex(UIScrollView scrollView)
    {
        // Cells of 55.7 points give a 390-point week, so an offset of 780 is page 2.
        return (int)System.Math.Round(scrollView.ContentOffset.X / (_cellWidth * 7));
    }
}
