/*
 * Shows one day's schedule as a vertical list of DayWrapper items, with a semi-transparent overlay
 * on top. AwakeFromNib configures the list's flow layout, lets ScheduleDayCollectionViewSource
 * register its cells, and installs a CollectionLayoutDelegate. That delegate sends scroll and
 * deceleration events back to this cell, which passes the vertical offset and the deceleration end
 * to the owner's OnScrollingAction and OnDecelerationEndedAction. SetUi cancels the previous
 * binding's token, stores the CarouselDay and calls its UpdateEvents callback with UpdateEventList
 * as the sink for the day's items. CollectionLayoutDelegate sizes each row from the wrapper's type
 * and from which event sections are present.
 */
using CoreGraphics;
using Foundation;
using LanvaNix.Features;
using LanvaNix.Features.Schedules.Model;
using System.Linq;
using UIKit;

namespace LanvaNix.Platforms.iOS.Schedules.Calendar.Cells;

[Register("EventCarouselSlideCell")]
public class EventCarouselSlideCell : UICollectionViewCell
{
    public const string Key = "EventCarouselSlideCell";
    public static readonly UINib Nib = UINib.FromName(Key, NSBundle.MainBundle);
    [Outlet]
    private UIActivityIndicatorView activityIndicatorView { get; set; }
    [Outlet]
    private UIView loadingView { get; set; }
    [Outlet]
    private UICollectionView scheduleDayCollectionView { get; set; }


    /// <summary>
    /// Receives the list's vertical content offset; the protected getter means only this class and
    /// subclasses read it.
    /// </summary>
    public Action<nfloat> OnScrollingAction { protected get; set; }
    public Action OnDecelerationEndedAction { protected get; set; }

    /// <summary>
    /// Replaced on each SetUi; the previous one is cancelled first, so a request made for the
    /// previously bound day sees cancellation on its token.
    /// </summary>
    protected CancellationTokenSource cancellationTokenSource;

    protected ScheduleDayCollectionViewSource scheduleDayCollectionViewSource;

    protected CarouselDay item;

    protected EventCarouselSlideCell(IntPtr handle) : base(handle)
    {
        // Note: this .ctor should not contain any initialization logic.
    }

    public override void AwakeFromNib()
    {
        loadingView.UserInteractionEnabled = true;
        loadingView.BackgroundColor = UIColor.SystemGroupedBackground.ColorWithAlpha(0.8f);
        // Assumes the nib's layout is a UICollectionViewFlowLayout; any other layout makes the
        // `as` cast null and the next line throws.
        var layout = scheduleDayCollectionView.CollectionViewLayout as UICollectionViewFlowLayout;
        layout.ScrollDirection = UICollectionViewScrollDirection.Vertical;
        layout.MinimumInteritemSpacing = 4;
        scheduleDayCollectionViewSource = new ScheduleDayCollectionViewSource();
        scheduleDayCollectionViewSource.MakeRegistrations(scheduleDayCollectionView);

        // The delegate calls back into this cell's virtual methods, so subclasses can override
        // OnScrolling and OnDecelerationEnded to change forwarding.
        scheduleDayCollectionView.Delegate = new CollectionLayoutDelegate()
        {
            OnScrollingAction = OnScrolling,
            OnDecelerationEndedAction = OnDecelerationEnded,
        };
        scheduleDayCollectionView.ShowsHorizontalScrollIndicator = false;
        scheduleDayCollectionView.ShowsVerticalScrollIndicator = false;
        scheduleDayCollectionView.AlwaysBounceVertical = true;
    }

    protected virtual void OnScrolling(UIScrollView scrollView)
    {
        // A null scroll view reports an offset of 0.
        var offset = scrollView?.ContentOffset.Y ?? 0;
        OnScrollingAction?.Invoke(offset);
    }

    protected virtual void OnDecelerationEnded()
    {
        OnDecelerationEndedAction?.Invoke();
    }

    public virtual void SetUi(CarouselDay carouselDay)
    {
        cancellationTokenSource?.Cancel();
        cancellationTokenSource = new CancellationTokenSource();

        // True only on the first bind of this cell instance; on reuse item already holds the
        // earlier day, so UpdateEvents receives false.
        var refreshItem = item == null;
        item = carouselDay;

        activityIndicatorView.StartAnimating();


        // The overlay's first subview, when it is a UILabel, shows the day of the month, for
        // example "7" for the seventh.
        var dateLabel = loadingView.Subviews.FirstOrDefault() as UILabel;
        if (dateLabel != null)
        {
            dateLabel.Text = item.Date.Day.ToString();
        }
        loadingView.Hidden = true;
        // Gives the day a way to ask this cell for a reload.
        item.RefreshItemInPositionAction = (position) => RefreshItemInPosition(position);
        item?.UpdateEvents?.Invoke(item, UpdateEventList, cancellationTokenSource.Token, refreshItem);
    }

    protected virtual void RefreshItemInPosition(int position)
    {
        var indexPath = NSIndexPath.FromRowSection(position, 0);
        // UIKit views must be updated on the main thread, so the reload is queued there and may be
        // requested from any thread.
        Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(() =>
        {
            var items = scheduleDayCollectionViewSource.Items;
            scheduleDayCollectionView.ReloadData();
        });
    }

    /// <summary>
    /// Sink passed to UpdateEvents: stores the items with the current day, reloads, jumps to the
    /// top without animation and invalidates the layout so GetSizeForItem runs again for the new
    /// rows.
    /// </summary>
    protected virtual void UpdateEventList(List<DayWrapper> items)
    {
        scheduleDayCollectionViewSource.SetItems(items, item);
        scheduleDayCollectionView.ReloadData();
        scheduleDayCollectionView.SetContentOffset(new CGPoint(0, 0), false);
        scheduleDayCollectionView.CollectionViewLayout.InvalidateLayout();

    }

    private void ReleaseDesignerOutlets()
    {
        if (scheduleDayCollectionView != null)
        {
            scheduleDayCollectionView.Dispose();
            scheduleDayCollectionView = null;
        }
        if (loadingView != null)
        {
            loadingView.Dispose();
            loadingView = null;
        }
        if (activityIndicatorView != null)
        {
            activityIndicatorView.Dispose();
            activityIndicatorView = null;
        }
    }
}

/// <summary>
/// Flow-layout delegate that forwards scroll, deceleration and cell-end events to optional actions
/// and computes row sizes, with 10-point vertical section insets and no line or item spacing.
/// </summary>
public class CollectionLayoutDelegate : UICollectionViewDelegateFlowLayout
{
    public Action<UIScrollView> OnScrollingAction { protected get; set; }
    public Action OnDecelerationEndedAction { protected get; set; }
    public Action OnCellDisplayingEnded { protected get; set; }

    /// <summary>
    /// Non-event rows get fixed heights; event rows sum section heights, each plus 8 points of
    /// spacing, then drop one trailing spacing. Example: a game with location, address and
    /// attendance gives 50 + 34 + 36 + 72 + 56 + 52 − 8 = 292; a non-game with none of these gives
    /// 50 + 34 + 36 + 64 + 0 − 8 = 176.
    /// </summary>
    public override CGSize GetSizeForItem(UICollectionView collectionView, UICollectionViewLayout layout, NSIndexPath indexPath)
    {
        var source = collectionView.DataSource as ScheduleDayCollectionViewSource;
        // If the data source is another type, item is null and falls through to the event sizing
        // with every flag false, giving 176.
        var item = source?.Items[indexPath.Row];
        nfloat eventCardHeight = 26.0f;
        nfloat ageCardHeight = 28.0f;
        nfloat locationSectionHeight = 56.0f;
        nfloat departmentSectionHeight = 64.0f;
        nfloat attendeeSectionHeight = 44.0f;
        nfloat chipHeight = 18.0f;
        nfloat contentMarginHeight = 32.0f;
        nfloat noSeparatorSpacing = 8.0f;
        var allCalendarWidth = collectionView.Bounds.Width;
        var viewCalendarHeight = collectionView.Bounds.Height;
        var totalHeight = chipHeight + contentMarginHeight;
        switch (item)
        {
            case ZeroStateEventWrapper:
                {
                    // A zero-state event fills 80% of the list's visible height, for example 400
                    // points in a 500-point list.
                    return new CGSize(allCalendarWidth, viewCalendarHeight * 0.8);
                }
            case DayTitleWrapper:
                {
                    return new CGSize(allCalendarWidth, 40.0f);
                }
            case LoadMoreWrapper:
                {
                    return new CGSize(allCalendarWidth, 50.0f);
                }
            case SwitchToScheduleWrapper or ZeroStateDayWrapper:
                {
                    return new CGSize(allCalendarWidth, 130f);
                }
            default:
                break;
        }
        var eventWrapper = item as EventWrapper;

        totalHeight += AddSpacing(eventCardHeight, noSeparatorSpacing);
        totalHeight += AddSpacing(ageCardHeight, noSeparatorSpacing);
        if (eventWrapper?.EventCardViewItem?.IsGame == true)
        {
            totalHeight += AddSpacing(departmentSectionHeight, noSeparatorSpacing);
        }
        else
        {
            totalHeight += AddSpacing(locationSectionHeight, noSeparatorSpacing);
        }
        var isLocationNotEmpty = !string.IsNullOrWhiteSpace(eventWrapper?.EventCardViewItem?.FormattedLocation);
        var isEventAddressNotEmpty = !string.IsNullOrWhiteSpace(eventWrapper?.EventCardViewItem?.EventAddress);

        // With neither text present, −8 cancels the spacing AddSpacing adds, so this row
        // contributes exactly 0.
        var extraLocationRow = isLocationNotEmpty || isEventAddressNotEmpty ? noSeparatorSpacing : (nfloat)(-noSeparatorSpacing);
        extraLocationRow += isLocationNotEmpty ? 24 : 0; // 24 is the height of the extra row
        extraLocationRow += isEventAddressNotEmpty ? 16 : 0; // 16 is the height of the extra row

        totalHeight += AddSpacing(extraLocationRow, noSeparatorSpacing);
        // Attendance counts only when the wrapper exists and is explicitly not past; a null
        // wrapper makes this false.
        var addAttendance = eventWrapper?.IsPastEvent == false &&
                         (eventWrapper.ShowAttendeeSection ||
                          eventWrapper.ShowAttendeeLink);
        var addVideoStatusChip = eventWrapper?.EventCardViewItem?.EventVideoStatusChipViewItem?.ShowChip == true;
        if (addAttendance || addVideoStatusChip)
        {
            totalHeight += AddSpacing(attendeeSectionHeight, noSeparatorSpacing);
        }
        // Removes the spacing added after the last section.
        totalHeight -= noSeparatorSpacing;
        return new CGSize(allCalendarWidth, totalHeight);
    }

    private static nfloat AddSpacing(nfloat sectionHeight, nfloat separatorSpacing)
    {
        return sectionHeight + separatorSpacing;
    }

    public override void Scrolled(UIScrollView scrollView)
    {
        OnScrollingAction?.Invoke(scrollView);
    }

    public override void DecelerationEnded(UIScrollView scrollView)
    {
        OnDecelerationEndedAction?.Invoke();
    }

    public override void CellDisplayingEnded(UICollectionView collectionView, UICollectionViewCell cell, NSIndexPath indexPath)
    {
        OnCellDisplayingEnded?.Invoke();
    }

    public override UIEdgeInsets GetInsetForSection(UICollectionView collectionView, UICollectionViewLayout layout, nint section)
    {
        return new UIEdgeInsets(10, 0, 10, 0);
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
