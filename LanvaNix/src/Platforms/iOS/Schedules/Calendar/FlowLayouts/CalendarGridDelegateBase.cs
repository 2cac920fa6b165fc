/*
 * Sizes calendar cells as a fixed grid of 7 columns by 6 rows and tracks which paged section is
 * visible while the user scrolls. After a reload, CorrectPagePosition jumps to the middle page and
 * sets the current index to 1. A drag dims the scroll view. When motion stops, DecelerationEnded
 * asks the subclass's CalculatePageIndex for the new index, reports the direction through
 * OnIndexChanged and restores opacity. OnDraggingChanged marks each drag with true at the start
 * and false at the end.
 */
using System;
using CoreGraphics;
using Foundation;
using LanvaNix.Features.Schedules.Model;
using LanvaNix.Features;
using UIKit;

namespace LanvaNix.Platforms.iOS.Schedules.Calendar.FlowLayouts;

/// <summary>
/// Provides behavior for adjusting calendar pages based on orientation
/// and managing calendar height/cell dimensions.
/// </summary>
public abstract class CalendarGridDelegateBase : UICollectionViewDelegateFlowLayout
{
    protected readonly nfloat _cellWidth;
    protected readonly nfloat _cellHeight;
    protected readonly nfloat _calendarHeight;
    protected readonly UICollectionViewScrollDirection _layoutOrientation;
    protected int _middlePageIndex;
    protected int _currentPageIndex;
    public Action<ScrollDirection>? OnIndexChanged { protected get; set; }
    public Action<bool>? OnDraggingChanged { protected get; set; }

    public CalendarGridDelegateBase(int maxExpansionHeight, UICollectionViewScrollDirection layoutOrientation)
    {
        _calendarHeight = maxExpansionHeight;
        // A screen 390 points wide gives cells about 55.7 points wide; with a maxExpansionHeight
        // of 300, each of the six rows is 50 points high.
        _cellWidth = UIScreen.MainScreen.Bounds.Width / 7f; // 7 columns for the grid
        _cellHeight = _calendarHeight / 6;                  // 6 rows for the grid
        _currentPageIndex = 0;
        _layoutOrientation = layoutOrientation;
    }
    
    public override CGSize GetSizeForItem(UICollectionView collectionView, UICollectionViewLayout layout, NSIndexPath indexPath)
    {
        return new CGSize(_cellWidth, _cellHeight);
    }

    public override void DraggingStarted(UIScrollView scrollView)
    {
        scrollView.Alpha = 0.3f;
        OnDraggingChanged?.Invoke(true);
    }

    public override void DraggingEnded(UIScrollView scrollView, bool willDecelerate)
    {
        // UIKit calls DecelerationEnded only when the drag ends with momentum, so a drag released
        // at rest is forwarded here; without this the view would stay at 0.3 alpha and the index
        // would not update.
        if (!willDecelerate)
        {
            DecelerationEnded(scrollView);
        }
    }

    public virtual void CorrectPagePosition(UIScrollView scrollView, int middlePageIndex)
    {
        if (scrollView == null)
        {
            return;
        }
        _middlePageIndex = middlePageIndex;
        // Index 1 is the middle of the three positions, 0, 1 and 2, that the monthly subclass
        // reports.
        _currentPageIndex = 1; // Start at the middle page
        
        // Determine the page offset dynamically (based on the layout orientation)
        nfloat pageOffset = _layoutOrientation == UICollectionViewScrollDirection.Vertical
            ? _cellHeight * _middlePageIndex
            : _cellWidth * _middlePageIndex;

        // The offset counts rows for a vertical layout and columns for a horizontal one: vertical
        // with middlePageIndex 6 and 50-point rows scrolls to y = 300.
        CGPoint contentOffset = _layoutOrientation == UICollectionViewScrollDirection.Vertical
            ? new CGPoint(0, pageOffset)
            : new CGPoint(pageOffset, 0);

        scrollView.SetContentOffset(contentOffset, animated: false);
        scrollView.LayoutIfNeeded(); // Force layout pass.
    }

    public override void DecelerationEnded(UIScrollView scrollView)
    {
        // Calculate the new page index based on the scroll view's content offset
        var newPageIndex = CalculatePageIndex(scrollView);
        var oldPageIndex = _currentPageIndex;
        _currentPageIndex = newPageIndex;

        if (newPageIndex != oldPageIndex)
        {
            // A higher index is reported as Down and a lower one as Up, for horizontal layouts as
            // well: old 1 and new 2 gives Down.
            OnIndexChanged?.Invoke(newPageIndex > oldPageIndex ? ScrollDirection.Down : ScrollDirection.Up);
        }
        
        UIView.Animate(0.3, 0, UIViewAnimationOptions.CurveEaseInOut, () =>
        {
            scrollView.Alpha = 1.0f; // Restore full opacity
        }, null);
        OnDraggingChanged?.Invoke(false);
    }

    // UICollectionViewDelegateFlowLayout required methods...
    public override UIEdgeInsets GetInsetForSection(UICollectionView collectionView, UICollectionViewLayout layout,
        nint section)
    {
        // Zero insets and spacing keep the cells edge to edge, so offsets computed as multiples of
        // the cell size match where rows and columns actually sit.
        return new UIEdgeInsets(0, 0, 0, 0);
    }

    public override nfloat GetMinimumLineSpacingForSection(UICollectionView collectionView, UICollectionViewLayout layout, nint section)
    {
        return 0;
    }

    public override nfloat GetMinimumInteritemSpacingForSection(UICollectionView collectionView, UICollectionViewLayout layout, nint section)
    {
        return 0;
    }

    // Abstract method to be implemented by child classes
    protected abstract int CalculatePageIndex(UIScrollView scrollView);
}
