/*
 * Feeds CarouselDay slides to a collection view as EventCarouselSlideCell cells. Scroll callbacks
 * go only to the slide at row 1, the middle slide that the carousel delegate scrolls to.
 * RefreshCarouselItems swaps the list, reloads the view and then runs the positioning action.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Foundation;
using LanvaNix.Features.Schedules.Model;
using LanvaNix.Platforms.iOS.Schedules.Calendar.Cells;
using UIKit;

namespace LanvaNix.Platforms.iOS.Schedules.Calendar.ViewSources;

public class CarouselDataSource : UICollectionViewDataSource
{
    protected IList<CarouselDay> slides;
    public Action<NFloat>? OnScrolling { protected get; set; }
    public Action? OnDecelerationEndedAction { protected get; set; }

    public CarouselDataSource()
    {
        slides = new List<CarouselDay>();
    }

    public virtual void RegisterCells(UICollectionView collectionView)
    {
        collectionView.RegisterNibForCell(EventCarouselSlideCell.Nib, EventCarouselSlideCell.Key);
        collectionView.DataSource = this;
    }

    public override nint GetItemsCount(UICollectionView collectionView, nint section)
    {
        return slides.Count;
    }

    public override UICollectionViewCell GetCell(UICollectionView collectionView, NSIndexPath indexPath)
    {
        int row = indexPath.Row;
        CarouselDay item = slides[row];

        EventCarouselSlideCell cell =
            collectionView.DequeueReusableCell("EventCarouselSlideCell", indexPath) as EventCarouselSlideCell;


        // Only enable blocking scroll for the active cell.
        cell.OnScrollingAction = null;
        // The callbacks are cleared first because cells are reused: a cell that once sat at row 1
        // would otherwise keep forwarding scroll events after moving to another row.
        cell.OnDecelerationEndedAction = null;
        if (row == 1)
        {            
            cell!.OnScrollingAction = OnScrolling;            
            cell!.OnDecelerationEndedAction = OnDecelerationEndedAction;
        }

        cell!.SetUi(item);

        return cell;
    }

    public virtual void RefreshCarouselItems(IList<CarouselDay> slides,
        UICollectionView collectionView,
        Action<UIScrollView>? adjustPositionAction)
    {
        // Stored by reference; GetItemsCount and GetCell read this list directly.
        this.slides = slides;

        // Reload the collection view on the main thread
        InvokeOnMainThread(collectionView.ReloadData);

        // Adjust the position if an action is provided
        adjustPositionAction?.Invoke(collectionView);
    }
}
