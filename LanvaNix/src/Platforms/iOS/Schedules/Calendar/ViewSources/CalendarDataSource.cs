/*
 * Feeds CalendarDay items to a single-section collection view as CalendarDayCell cells.
 * RegisterCells must run first so the dequeue identifier is known. RefreshCalendar swaps the list,
 * reloads the view, then passes the view and the middle row to a positioning action such as a grid
 * delegate's CorrectPagePosition.
 */
using System;
using System.Collections.Generic;
using Foundation;
using LanvaNix.Features.Schedules.Model;
using LanvaNix.Platforms.iOS.Schedules.Calendar.Cells;
using LanvaNix.Platforms.iOS.Schedules.Calendar.Utils;
using UIKit;

namespace LanvaNix.Platforms.iOS.Schedules.Calendar.ViewSources;

public class CalendarDataSource : UICollectionViewDataSource
{
    protected IList<CalendarDay> dayList;

    public CalendarDataSource()
    {
        dayList = new List<CalendarDay>();
    }

    public virtual void RefreshCalendar(IList<CalendarDay> days, int middleRowIndex, UICollectionView collectionView, Action<UIScrollView, int>? adjustPositionAction)
    {
        // The caller's list is stored by reference, not copied.
        dayList = days;

        // Reload the collectionView on the main thread
        InvokeOnMainThread(collectionView.ReloadData);

        adjustPositionAction?.Invoke(collectionView, middleRowIndex);
    }

    #region methods

    public override nint GetItemsCount(UICollectionView collectionView, nint section)
    {
        return dayList.Count;
    }

    public override UICollectionViewCell GetCell(UICollectionView collectionView, NSIndexPath indexPath)
    {
        CalendarDay item = dayList[indexPath.Row];

        CalendarDayCell cell =
            collectionView.DequeueReusableCell("CalendarDayCell", indexPath) as CalendarDayCell;

        cell!.SetUi(item);

        return cell;
    }

    public virtual void RegisterCells(UICollectionView collectionView)
    {
        collectionView.RegisterNibForCell(CalendarDayCell.Nib, CalendarDayCell.Key);
        collectionView.DataSource = this;
    }

    #endregion
}
