/*
 * Sizes each carousel slide to fill the collection view and tracks which slide is showing, with
 * the same drag and index bookkeeping as the calendar grid delegates but on horizontal offsets
 * only. CorrectPagePosition scrolls to the second slide and sets the index to 1, the row that
 * CarouselDataSource wires its scroll callbacks to. DecelerationEnded then derives the new index
 * from the offset and reports any change of direction.
 */
using System;
using CoreGraphics;
using Foundation;
using LanvaNix.Features.Schedules.Model;
using LanvaNix.Features;
using UIKit;

namespace LanvaNix.Platforms.iOS.Schedules.Calendar.FlowLayouts;

public class CarouselCalendarDelegate : UICollectionViewDelegateFlowLayout
{
    private int _currentPageIndex;
    private nfloat _cellWidth;
    public Action<ScrollDirection>? OnIndexChanged { protected get; set; }
    public Action<bool>? OnDraggingChanged { protected get; set; }

    public CarouselCalendarDelegate()
    {
        // The page width is read from the screen once, at construction, while GetSizeForItem uses
        // the collection view frame; the offset math relies on the two being equal.
        _cellWidth = UIScreen.MainScreen.Bounds.Width;
    }
    
    public override CGSize GetSizeForItem(UICollectionView collectionView, UICollectionViewLayout layout, NSIndexPath indexPath)
    {
        // Each item fills the whole collection view, so one slide is one page.
        return collectionView.Frame.Size;
    }
    
    public virtual void CorrectPagePosition(UIScrollView scrollView)
    {
        if (scrollView == null)
        {
            return;
        }
        _currentPageIndex = 1; // Start at the middle page
        CGPoint contentOffset = new CGPoint(_cellWidth, 0);
        
        scrollView.SetContentOffset(contentOffset, false);
        scrollView.LayoutIfNeeded(); // Force layout pass.
    }

    public override void DraggingStarted(UIScrollView scrollView)
    {
        scrollView.Alpha = 0.3f;
        OnDraggingChanged?.Invoke(true);
    }

    public override void DecelerationEnded(UIScrollView scrollView)
    {
        // Calculate the new page index based on the scroll view's content offset
        var newPageIndex = CalculatePageIndex(scrollView);
        var oldPageIndex = _currentPageIndex;
        _currentPageIndex = newPageIndex;
        
        if (newPageIndex != oldPageIndex)
        {
            OnIndexChanged?.Invoke(newPageIndex > oldPageIndex ? ScrollDirection.Down : ScrollDirection.Up);
        }
        
        UIView.Animate(0.3, 0, UIViewAnimationOptions.CurveEaseInOut, () =>
        {
            scrollView.Alpha = 1.0f; // Restore full opacity
        }, null);
        OnDraggingChanged?.Invoke(false);
    }

    protected virtual int CalculatePageIndex(UIScrollView scrollView)
    {
        // Rounds to the nearest page: with 390-point pages, an offset of 780 gives 2 and an offset
        // of 200 gives 1.
        return (int)Math.Round(scrollView.ContentOffset.X / _cellWidth);
    }
    
    // UICollectionViewDelegateFlowLayout required methods...
    public override UIEdgeInsets GetInsetForSection(UICollectionView collectionView, UICollectionViewLayout layout,
        nint section)
    {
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
}
