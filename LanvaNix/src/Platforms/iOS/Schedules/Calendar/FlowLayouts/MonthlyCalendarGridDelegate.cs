using CoreGraphics;
using UIKit;

namespace LanvaNix.Platforms.iOS.Schedules.Calendar.FlowLayouts;

/// <summary>
/// Adjusts the Monthly calendar pages, ensuring the active page is determined by scroll position.
/// </summary>
public class MonthlyCalendarGridDelegate : CalendarGridDelegateBase
{
    /// <summary>
    /// Offset in points of the middle page: middle row index times cell height.
    /// </summary>
    private nfloat MiddlePageHeight { get { return _middlePageIndex * _cellHeight; } }
    
    public MonthlyCalendarGridDelegate(int maxExpansionHeight) : base(maxExpansionHeight, UICollectionViewScrollDirection.Vertical)
    {
    }

    /// <summary>
    /// Corrects the page position to support momentum-based scrolling.
    /// </summary>
    public override void WillEndDragging(UIScrollView scrollView, CGPoint velocity, ref CGPoint targetContentOffset)
    {
        int height;
        
        if (velocity.Y > 0)
        {
            height = (_currentPageIndex >= 1) 
                ? (int)scrollView.ContentSize.Height
                : (int)MiddlePageHeight;
        }
        else if (velocity.Y == 0)
        {
            height = (int)MiddlePageHeight;
        }
        else
        {
            height = (_currentPageIndex <= 1) ? 0 : (int)MiddlePageHeight;
        }

        targetContentOffset = new CGPoint(targetContentOffset.X, height);
    }
    
    protected override int CalculatePageIndex(UIScrollView scrollView)
    {
        var contentOffsetY = scrollView.ContentOffset.Y;
        // Exact matches only give pages 0 and 1; any offset in between keeps the current index,
        // and reaching the bottom edge gives page 2.
        var newPageIndex = 
            (contentOffsetY == 0) 
                ? 0 
                : (contentOffsetY == MiddlePageHeight)
                ? 1 
                : (contentOffsetY >= scrollView.ContentSize.Height - scrollView.Frame.Size.Height)
                    ? 2
                    : _currentPageIndex; // Maintain current if no change in position
        
        return newPageIndex;
    }
}
