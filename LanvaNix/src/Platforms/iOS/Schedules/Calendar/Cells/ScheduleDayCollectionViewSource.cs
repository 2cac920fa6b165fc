/*
 * Feeds a single-section schedule list in a UICollectionView, turning each DayWrapper item into
 * one of several nib-based cells according to its runtime type. MakeRegistrations must run first:
 * it stores the collection view, registers every identifier GetCell dequeues with, and sets itself
 * as data source. SetItems replaces the list wholesale. LoadMoreItems appends a page in place: it
 * drops a trailing load-more row, skips a day header that repeats the last loaded day, and inserts
 * the new rows. IsAtEndOfCollectionView and GetFirstVisibleCell compare the visible rows with
 * Items.
 */
using UIKit;
using Foundation;
using LanvaNix.Features;
using LanvaNix.Features.Schedules.Model;
using LanvaNix.ExtensionMethods;
using LanvaNix.Resources.Strings;
using Schedule.iOS.Schedule.Calendar.Utils;

namespace LanvaNix.Platforms.iOS.Schedules.Calendar.Cells
{
	public class ScheduleDayCollectionViewSource : UICollectionViewDataSource
	{
		/// <summary>
		/// Set by MakeRegistrations and cleared on Dispose. While it is null, the insert and delete
		/// calls are skipped and the visibility queries return false or null.
		/// </summary>
		protected UICollectionView? collectionView;

		public CarouselDay? ItemDay { get; set; }
		public List<DayWrapper>? Items { get; set; }
		public int ItemCount => Items?.Count ?? 0;

		public override UICollectionViewCell GetCell(UICollectionView collectionView, NSIndexPath indexPath)
		{
			// Cells are reused, so each branch resets every property it styles. The two
			// SwitchScheduleViewCell branches in particular set interaction, fonts and LabelText2
			// visibility both ways.
			var dayWrapper = Items[indexPath.Row];

			switch (dayWrapper)
			{
				case EventWrapper eventWrapper:
					var eventCell = (EventViewCell)collectionView.DequeueReusableCell("EventViewCell", indexPath);
					eventCell.SetUi(eventWrapper);
					return eventCell;

				case DayTitleWrapper dayTitleWrapper:
					var dayTitleCell = (EventDayHeaderViewCell)collectionView.DequeueReusableCell(EventDayHeaderViewCell.Key, indexPath);
					dayTitleCell.Header.Text = dayTitleWrapper.Title;
					dayTitleCell.SubHeader.Text = dayTitleWrapper.SubTitle;
					// Today's header is bold and in the blue accent, other days regular and
					// near-black, each keeping the label's existing point size.
					var isToday = dayTitleWrapper.Date.IsToday();
					dayTitleCell.Header.TextColor = isToday ? ScheduleImageUtil.SEBlue800 : UIColor.Black.ColorWithAlpha(0.85f);
					var currentSize = dayTitleCell.Header.Font.PointSize;
					dayTitleCell.Header.Font = isToday ? UIFont.BoldSystemFontOfSize(currentSize) : UIFont.SystemFontOfSize(currentSize);
					return dayTitleCell;

				case LoadMoreWrapper:
					var adCell = (LoadMoreViewCell)collectionView.DequeueReusableCell("LoadMoreViewCell", indexPath);
					// The spinner is started on every dequeue of the load-more row.
					adCell.IndicatorView?.StartAnimating();
					return adCell;
				case ZeroStateEventWrapper zeroStateEvent:
					var emptyEventCell = (EmptyEventViewCell)collectionView.DequeueReusableCell(EmptyEventViewCell.Key, indexPath);
					emptyEventCell.SetUi(zeroStateEvent.State);
					return emptyEventCell;
				case ZeroStateDayWrapper _:
					var switchScheduleCell0 = (SwitchScheduleViewCell)collectionView.DequeueReusableCell(SwitchScheduleViewCell.Key, indexPath);
					// The zero-state row reuses the switch cell but disables interaction, so a tap
					// recognizer left from a switch row on the same cell cannot fire.
					switchScheduleCell0.ContainerView.UserInteractionEnabled = false;
					switchScheduleCell0.CellImage.Image = ScheduleImageUtil.ImageOfSchedule_vacation;
					switchScheduleCell0.LabelText1.Font = UIFont.BoldSystemFontOfSize(15);
					switchScheduleCell0.LabelText1.TextColor = UIColor.Label;
					switchScheduleCell0.LabelText1.Text = AppRes.ZeroDayItemStateTitle;
					switchScheduleCell0.LabelText2.Font = UIFont.SystemFontOfSize(14);
					switchScheduleCell0.LabelText2.TextColor = UIColor.Label;
					switchScheduleCell0.LabelText2.Text = AppRes.ZeroDayItemStateSubTitle;
					switchScheduleCell0.LabelText2.Hidden = false;
					return switchScheduleCell0;
				case SwitchToScheduleWrapper switchScheduleItem:
					var switchScheduleCell = (SwitchScheduleViewCell)collectionView.DequeueReusableCell(SwitchScheduleViewCell.Key, indexPath);
					switchScheduleCell.ContainerView.UserInteractionEnabled = true;
					// Tap recognizers from earlier uses of this cell are removed before the new one is added.
					if (switchScheduleCell.ContainerView.GestureRecognizers is { } oldRecognizers)
					{
						foreach (var oldRecognizer in oldRecognizers)
						{
							if (oldRecognizer is UITapGestureRecognizer)
								switchScheduleCell.ContainerView.RemoveGestureRecognizer(oldRecognizer);
						}
					}
					// The closure captures this row's wrapper and calls its OnCellTappedAction.
					// Because older tap recognizers were removed first, one tap runs one action.
					switchScheduleCell.ContainerView.AddGestureRecognizer(new UITapGestureRecognizer(() =>
					{
						switchScheduleItem?.OnCellTappedAction?.Invoke();
					}));
					switchScheduleCell.CellImage.Image = ScheduleImageUtil.ImageOfSwitch_schedule;
					switchScheduleCell.LabelText1.Font = UIFont.SystemFontOfSize(15);
					switchScheduleCell.LabelText1.Lines = 3;
					var text = AppRes.SwitchCellDescription1 + " " + AppRes.SwitchCellDescription2;
					var switchScheduleImageAttributedString = new NSMutableAttributedString(text);
					// Bold weight and the blue color are applied over a range that starts at the
					// first description's length, highlighting the text after it.
					var calendarRange = new NSRange(AppRes.SwitchCellDescription1.Length, AppRes.SwitchCellDescription2.Length);
					var calendarAttributeFot = UIFont.BoldSystemFontOfSize(switchScheduleCell.LabelText1.Font.PointSize);
					switchScheduleImageAttributedString.AddAttribute(UIStringAttributeKey.Font, calendarAttributeFot, calendarRange);
					var calendarAttributeColor = ScheduleImageUtil.SEBlueColor;
					switchScheduleImageAttributedString.AddAttribute(UIStringAttributeKey.ForegroundColor, calendarAttributeColor, calendarRange);

					switchScheduleCell.LabelText1.AttributedText = switchScheduleImageAttributedString;
					switchScheduleCell.LabelText2.Hidden = true;
					return switchScheduleCell;
			}

			// Any wrapper type without a branch throws, so a new DayWrapper kind needs a case
			// here.
			throw new TypeLoadException($"Unnespected type:{dayWrapper?.GetType()?.FullName}");
		}

		public override nint GetItemsCount(UICollectionView collectionView, nint section) => ItemCount;

		public override nint NumberOfSections(UICollectionView collectionView) => 1;

		/// <summary>
		/// Does not notify the collection view, so visible rows change only once it reloads.
		/// </summary>
		public virtual void SetItems(List<DayWrapper> items, CarouselDay itemDay)
		{
			Items = items;
			ItemDay = itemDay;
		}
		public virtual void LoadMoreItems(List<DayWrapper> items)
		{
			if (Items is null) Items = new List<DayWrapper>();

			// The trailing load-more row is removed before indices are computed, so the new rows
			// start where it was.
			RemoveLoadMoreItem();

			// Done before counting, so the index paths match the items actually added.
			items = RemoveDuplicateStartingDayHeader(items);

			var indexPathsToAdd = new NSIndexPath[items.Count];

			var index = 0;
			// Index paths run from the current count onward and are built before AddRange changes
			// that count; with 10 items and 3 new ones they are rows 10, 11 and 12.
			for (int i = Items.Count; i <= Items.Count + items.Count - 1; i++)
			{
				indexPathsToAdd[index] = NSIndexPath.FromRowSection(i, 0);
				index++;
			}

			// Add new items to the data source
			Items.AddRange(items);

			// Insert items into the collection view
			collectionView?.InsertItems(indexPathsToAdd);
		}

		protected virtual void RemoveLoadMoreItem()
		{
			// Only the last item is checked; a load-more row anywhere else in the list stays.
			var previousLastItem = Items?.LastOrDefault();

			if (previousLastItem is LoadMoreWrapper)
			{
				var indexOfItemToRemove = Items.IndexOf(previousLastItem); // last item
				if (indexOfItemToRemove != -1) // if not -1 -> exist in list
				{
					var indexNsPath = NSIndexPath.FromRowSection(indexOfItemToRemove, 0);
					Items.Remove(previousLastItem); // remove from collection view data surce

					// Items is updated before DeleteItems, so the count the collection view reads
					// afterwards already excludes the row.
					collectionView?.DeleteItems(new[] { indexNsPath }); // remove from collection view
				}

			}
		}

		protected virtual List<DayWrapper>? RemoveDuplicateStartingDayHeader(List<DayWrapper>? items)
		{
			bool thereAreNewItems = items?.Any() ?? false;
			bool loadedItemsWereNotEmpty = Items?.LastOrDefault() is EventWrapper;
			// A duplicate is a first new item that is a day header whose date equals the start
			// date of the last loaded event. For example, if the last event starts on the 5th and
			// the page opens with the header for the 5th, that header is dropped so the day is not
			// titled twice.
			var containsDuplicate = loadedItemsWereNotEmpty && items?.FirstOrDefault() is DayTitleWrapper newHeader &&
									(Items?.LastOrDefault() as EventWrapper)?.StartDateTimeInTimeZone.Date == newHeader.Date.Date;
			if (thereAreNewItems && loadedItemsWereNotEmpty && containsDuplicate)
			{
				items?.Remove(items?.First());
			}

			return items;
		}

		public bool IsAtEndOfCollectionView()
		{
			var visibleIndexPaths = collectionView?.IndexPathsForVisibleItems;
			// No visible rows yields false, and a missing collection view also yields false
			// through the null-lifted comparison.
			if (visibleIndexPaths is not null && visibleIndexPaths.Length == 0)
			{
				return false;
			}
			var lastIndexPatch = visibleIndexPaths?.ToList().MaxBy(x => x.Row);
			var numberOfItems = Items?.Count ?? 0;
			// True when the last visible row is within five rows of the end; with 40 items, a last
			// visible row of 35 or more counts.
			return lastIndexPatch?.Row >= numberOfItems - 5;
		}

		public DayWrapper? GetFirstVisibleCell()
		{
			var visibleIndexPaths = collectionView?.IndexPathsForVisibleItems;
			if (visibleIndexPaths is not null && visibleIndexPaths.Length > 0)
			{
				// The lowest visible row is chosen, and a row past the end of Items gives null.
				var firstIndexPatch = visibleIndexPaths.ToList().MinBy(x => x.Row);
				_ = firstIndexPatch.Section;
				var rowNumber = firstIndexPatch.Row;

				if (Items is not null && rowNumber < Items.Count)
				{
					var item = Items[rowNumber];
					return item;
				}
			}
			return null;
		}

		public virtual void MakeRegistrations(UICollectionView collectionView)
		{
			// Identifiers must match the ones GetCell dequeues with, including the literal strings
			// used for the event and load-more cells.
			this.collectionView = collectionView;
			this.collectionView.RegisterNibForCell(EventViewCell.Nib, "EventViewCell");
			this.collectionView.RegisterNibForCell(EmptyEventViewCell.Nib, EmptyEventViewCell.Key);
			this.collectionView.RegisterNibForCell(EventDayHeaderViewCell.Nib, EventDayHeaderViewCell.Key);
			this.collectionView.RegisterNibForCell(LoadMoreViewCell.Nib, "LoadMoreViewCell");
			this.collectionView.RegisterNibForCell(SwitchScheduleViewCell.Nib, SwitchScheduleViewCell.Key);
			this.collectionView.DataSource = this;
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			// Dropping the reference makes later inserts, deletes and visibility queries skip the
			// collection view.
			this.collectionView = null;
		}
	}
}
