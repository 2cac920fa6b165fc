/*
 * Hosts a schedule screen: a collapsible calendar header shows a week strip when collapsed and a
 * month grid when expanded. Below the header, one shared collection view shows events either as a
 * horizontally paging day carousel or as a vertically scrolling, paged list. Initialize sets up
 * the header effects and both calendars, then creates a ScheduleViewModel that is given this view
 * as its IScheduleViewManager. It then configures the event area for the view model's mode and
 * calls Load. The view model pushes data back through the public Reload, Load and Update methods,
 * while taps, swipes and page changes are forwarded to view-model methods. Panel height lives in
 * collapsableViewHeightConstraint and is written by three paths: pan gestures, carousel overscroll
 * and the expand or collapse animation, coordinated through _isExpanded and _isAnimating.
 */
using System.ComponentModel;
using CoreGraphics;
using Foundation;
using Microsoft.Maui.ApplicationModel;
using ObjCRuntime;
using LanvaNix.Features;
using LanvaNix.Features.Schedules.Model;
using LanvaNix.Features.Schedules;
using LanvaNix.Platforms.iOS.Schedules.Calendar.Cells;
using LanvaNix.Platforms.iOS.Schedules.Calendar.FlowLayouts;
using LanvaNix.Platforms.iOS.Schedules.Calendar.Utils;
using LanvaNix.Platforms.iOS.Schedules.Calendar.ViewSources;
using LanvaNix.Resources.Strings;
using UIKit;
using LanvaNix.Services.Models;
using ScheduleImageUtil = Schedule.iOS.Schedule.Calendar.Utils.ScheduleImageUtil;

namespace LanvaNix.Platforms.iOS.Schedules.Calendar;

/// <summary>
/// Register exposes the class to the Objective-C runtime under this name, so an interface file can
/// create it and connect the outlets declared below.
/// </summary>
[Register("ScheduleView")]
[DesignTimeVisible(true)]
[Preserve]
public class ScheduleView : UIView, IScheduleViewManager
{
    #region Views

    #region Carousel
    /// <summary>
    /// One-shot guard for InitializeScheduleCarousel; it is cleared only by a forced
    /// InitiliazeCalendarView.
    /// </summary>
    private bool _isCarouselInitialized;
    /// <summary>
    /// Kept so its CorrectPagePosition can be handed to the data source whenever carousel slides
    /// are refreshed.
    /// </summary>
    private CarouselCalendarDelegate _carouselCalendarDelegate;
    private CarouselDataSource _carouselCalendarDataSource;
    #endregion

    #region Collapsed View
    private bool _isCollapsedCalendarsInitialized;
    /// <summary>
    /// Week-strip data source; refilled by ReloadWeekCalendar.
    /// </summary>
    protected CalendarDataSource _collapsedCalendarCollectionViewSource;
    /// <summary>
    /// Its CorrectPagePosition is passed along on every week refresh, and its page changes move the
    /// week.
    /// </summary>
    private WeeklyCalendarGridDelegate _horizontalLayoutDelegate;
    #endregion

    #region Expanded View

    private bool _isExpandedCalendarInitialized;
    /// <summary>
    /// Month-grid data source; refilled by ReloadMonthCalendar.
    /// </summary>
    protected CalendarDataSource _expandedCalendarCollectionViewSource;
    private MonthlyCalendarGridDelegate _verticalLayoutDelegate;

    #endregion

    #region List View

    /// <summary>
    /// One-shot guard for InitializeScheduleListView, cleared together with the carousel flag on a
    /// forced re-initialization.
    /// </summary>
    private bool _isListCalendarInitialized;
    /// <summary>
    /// Holds the list items that paging, date syncing, scrolling and RSVP updates all read.
    /// </summary>
    private ScheduleDayCollectionViewSource _listCalendarDataSource;
    #endregion

    #region Others

    /// <summary>
    /// Set when a next-page request goes out and cleared when a first page loads or when an
    /// appended page again ends in a LoadMoreWrapper, so scroll events do not send duplicate
    /// requests.
    /// </summary>
    private bool isLoadingMoreData;
    private bool _isInitialized;
    private bool _areCalendarsInitialized;
    /// <summary>
    /// Created inside Initialize; many members below dereference it without a null check, so they
    /// must not run before Initialize.
    /// </summary>
    protected ScheduleViewModel viewModel;

    #endregion

    #endregion

    /// <summary>
    /// Used when the view is unarchived from an interface file.
    /// </summary>
    public ScheduleView(NSCoder coder) : base(coder)
    {
    }

    public ScheduleView()
    {
    }

    /// <summary>
    /// Used by the runtime to wrap an existing native instance.
    /// </summary>
    public ScheduleView(nint handle) : base((NativeHandle)handle)
    {
    }

    /// <summary>
    /// One-shot setup whose order matters. Effects and calendars are built while viewModel is still
    /// null, so their style helpers fall back to defaults: the today icon, the filter-off icon and
    /// the list-mode toolbar. InitiliazeCalendarView then needs the view model to pick a mode, and
    /// Load comes last so callbacks find the data sources ready. Later calls return at once and
    /// ignore their maxExpansionHeight.
    /// </summary>
    public virtual void Initialize(int maxExpansionHeight = 270)
    {
        if (_isInitialized) return;
        _isInitialized = true;
        InitializeEffects(maxExpansionHeight);
        InitializeCalendars(maxExpansionHeight);
        // The view model gets this view as its manager and calls the public methods below to push
        // data back.
        viewModel = new ScheduleViewModel(this);
        InitiliazeCalendarView();
        // Loading starts only after the event area has a layout and a data source for the current
        // mode.
        viewModel.Load();
    }

    /// <summary>
    /// Guarded separately from Initialize so a subclass can call it on its own; the shared scroll
    /// settings are applied before each calendar sets its layout and delegate.
    /// </summary>
    protected virtual void InitializeCalendars(int maxExpansionHeight)
    {
        if (_areCalendarsInitialized) return;
        _areCalendarsInitialized = true;
        InitializeCollectionViews(collapsedCalendarCollectionView);
        InitializeCollectionViews(expandedCalendarCollectionView);
        InitializeCollapsedCalendar(maxExpansionHeight);
        InitializeExpandedCalendar(maxExpansionHeight);
    }

    /// <summary>
    /// DelaysContentTouches off makes touches reach cells without the scroll view's usual delay,
    /// and AllowsSelection off keeps taps from being handled as collection-view selection. Both
    /// event modes and both calendars go through here.
    /// </summary>
    protected virtual void InitializeCollectionViews(UICollectionView colectionView)
    {
        colectionView.ShowsHorizontalScrollIndicator = false;
        colectionView.ShowsVerticalScrollIndicator = false;
        colectionView.DecelerationRate = UIScrollView.DecelerationRateFast;
        colectionView.DelaysContentTouches = false;
        colectionView.AllowsSelection = false;
    }

    #region Calendar Carousel

    /// <summary>
    /// Turns the shared eventCollectionView into a horizontal, paging, one-day-per-page carousel.
    /// List mode reuses the same view and replaces its layout, delegate, paging and deceleration,
    /// so whichever mode ran its initializer last wins.
    /// </summary>
    public virtual void InitializeScheduleCarousel()
    {
        if (_isCarouselInitialized) return;
        _isCarouselInitialized = true;
        InitializeCollectionViews(eventCollectionView);
        eventCollectionView.CollectionViewLayout = new UICollectionViewFlowLayout
        {
            ScrollDirection = UICollectionViewScrollDirection.Horizontal
        };
        _carouselCalendarDelegate = new CarouselCalendarDelegate();
        eventCollectionView.Delegate = _carouselCalendarDelegate;
        eventCollectionView.PagingEnabled = true;

        // The data source reports a vertical offset inside the current slide, and OnScrolling
        // turns it into header expansion.
        _carouselCalendarDataSource = new CarouselDataSource
        {
            OnScrolling = OnScrolling
        };
        _carouselCalendarDataSource.RegisterCells(eventCollectionView);
        // A finished page swipe becomes a one-day move in the view model.
        _carouselCalendarDelegate.OnIndexChanged = OnCarouselIndexChanged;
        eventCollectionView.AlwaysBounceVertical = false;
        eventCollectionView.DecelerationRate = UIScrollView.DecelerationRateFast;
    }

    protected virtual void OnCarouselIndexChanged(ScrollDirection direction)
    {
        viewModel.MoveDay(direction, false);
    }

    /// <summary>
    /// Overscroll from a day slide drives the header. While collapsed, pulling down past the top (y
    /// at or below 0) stretches the panel by the overscroll amount. While expanded, any upward
    /// content scroll (y above 0) collapses it. Input is ignored while an animation runs, because
    /// each snap would otherwise start another animation.
    /// </summary>
    protected virtual void OnScrolling(nfloat y)
    {
        if (_isAnimating) return;
        bool shouldSnap = false;

        if (!_isExpanded)
        {
            if (y <= 0)
            {
                // Inside this branch the panel is collapsed, so the base is always
                // _collapsedHeight.
                var height = (float)(_isExpanded ? _expandedHeight : _collapsedHeight);
                var abs = (float)Math.Abs((double)y);
                height += abs;
                collapsableViewHeightConstraint.Constant = height;
                // Keeps the week and month cross-fade in step with the stretch.
                ReportExpandingRatio(height);
                // With expanded height 270, _snapThreshold is 27, so 54 points of overscroll
                // expands the panel; for a 60-point collapsed view, the header is 114 points tall
                // at that moment.
                if (abs >= _snapThreshold * 2)
                {
                    shouldSnap = true;
                }
            }
        }
        else
        {
            if (y > 0)
            {
                shouldSnap = true;
            }
        }


        if (shouldSnap)
        {
            // Toggles from the current state, and _isAnimating blocks further snaps until the
            // animation completes.
            ExpandOrCollapsePanel();
        }
    }

    #endregion

    #region Calendar Collapsed
    /// <summary>
    /// The week strip scrolls horizontally; its delegate receives maxExpansionHeight, and each page
    /// change moves the view model by one week.
    /// </summary>
    protected virtual void InitializeCollapsedCalendar(int maxExpansionHeight)
    {
        if (_isCollapsedCalendarsInitialized) return;
        _isCollapsedCalendarsInitialized = true;
        collapsedCalendarCollectionView.CollectionViewLayout = new UICollectionViewFlowLayout
        {
            ScrollDirection = UICollectionViewScrollDirection.Horizontal
        };
        _horizontalLayoutDelegate = new WeeklyCalendarGridDelegate(maxExpansionHeight);
        collapsedCalendarCollectionView.Delegate = _horizontalLayoutDelegate;
        _collapsedCalendarCollectionViewSource = new CalendarDataSource();
        _collapsedCalendarCollectionViewSource.RegisterCells(collapsedCalendarCollectionView);
        _horizontalLayoutDelegate.OnIndexChanged = OnHorizontalIndexChanged;
    }

    protected virtual void OnHorizontalIndexChanged(ScrollDirection direction)
    {
        viewModel.MoveWeek(direction);
    }
    #endregion

    #region Calendar Expanded
    /// <summary>
    /// The month grid scrolls vertically; each page change moves the view model by one month.
    /// </summary>
    protected virtual void InitializeExpandedCalendar(int maxExpansionHeight)
    {
        if (_isExpandedCalendarInitialized) return;
        _isExpandedCalendarInitialized = true;
        expandedCalendarCollectionView.CollectionViewLayout = new UICollectionViewFlowLayout
        {
            ScrollDirection = UICollectionViewScrollDirection.Vertical
        };
        _verticalLayoutDelegate = new MonthlyCalendarGridDelegate(maxExpansionHeight);
        expandedCalendarCollectionView.Delegate = _verticalLayoutDelegate;
        _expandedCalendarCollectionViewSource = new CalendarDataSource();
        _expandedCalendarCollectionViewSource.RegisterCells(expandedCalendarCollectionView);
        _verticalLayoutDelegate.OnIndexChanged = OnVerticalIndexChanged;
    }

    protected virtual void OnDraggingChanged(bool isDragging)
    {
    }

    protected virtual void OnVerticalIndexChanged(ScrollDirection direction)
    {
        viewModel.MoveMonth(direction);
    }
    #endregion

    #region List View
    /// <summary>
    /// Turns the shared eventCollectionView into a vertical, non-paging, bouncing list with 4-point
    /// item spacing. The new delegate routes scroll events to the paging check and end-of-display
    /// events to the header date sync.
    /// </summary>
    public virtual void InitializeScheduleListView()
    {
        if (_isListCalendarInitialized) return;
        _isListCalendarInitialized = true;
        InitializeCollectionViews(eventCollectionView);
        eventCollectionView.CollectionViewLayout = new UICollectionViewFlowLayout
        {
            ScrollDirection = UICollectionViewScrollDirection.Vertical, MinimumInteritemSpacing = 4
        };
        eventCollectionView.PagingEnabled = false;
        _listCalendarDataSource = new ScheduleDayCollectionViewSource();
        _listCalendarDataSource.MakeRegistrations(eventCollectionView);
        eventCollectionView.Delegate = new CollectionLayoutDelegate
        {
            OnScrollingAction = OnScrollingList,
            OnCellDisplayingEnded = OnCellDisplayingEnded,
            OnDecelerationEndedAction = null
        };
        eventCollectionView.AlwaysBounceVertical = true;
        eventCollectionView.DecelerationRate = UIScrollView.DecelerationRateNormal;
    }

    /// <summary>
    /// Replaces the list content and clears the pending-page flag. The reload, the jump to the top
    /// without animation and the layout invalidation are done synchronously on the main thread, so
    /// cell sizes are recomputed for the new items before any later scroll.
    /// </summary>
    protected virtual void LoadEventList(List<DayWrapper> items)
    {
        _listCalendarDataSource.SetItems(items, null);
        isLoadingMoreData = false;
        InvokeOnMainThread(() =>
        {
            eventCollectionView.ReloadData();
            eventCollectionView.SetContentOffset(new CGPoint(0, 0), false);
            eventCollectionView.CollectionViewLayout.InvalidateLayout();
        });
    }

    /// <summary>
    /// Appends a page on the main thread, synchronously. The flag is cleared only when the new page
    /// itself ends in a LoadMoreWrapper, meaning more pages exist; otherwise it stays set and no
    /// further page is requested until a first page reloads the list.
    /// </summary>
    protected virtual void LoadMoreEvent(List<DayWrapper> items)
    {
        InvokeActionOnMainThread(() => { _listCalendarDataSource.LoadMoreItems(items); });
        if (items != null && items.Any() && items.LastOrDefault() is LoadMoreWrapper)
        {
            isLoadingMoreData = false;
        }
    }

    /// <summary>
    /// Requests the next page only in list mode, only while the last item is the LoadMoreWrapper
    /// placeholder, only when the data source reports the end of the collection view, and only if
    /// no request is pending. The flag is set before the call so rapid scroll events cannot repeat
    /// it.
    /// </summary>
    protected virtual void OnScrollingList(UIScrollView scrollView)
    {
        if (_listCalendarDataSource?.Items?.Any() == true)
        {
            if (viewModel.IsListView)
            {
                var item = _listCalendarDataSource?.Items?.LastOrDefault();
                if (item != null)
                {
                    if (!isLoadingMoreData && item is LoadMoreWrapper && _listCalendarDataSource.IsAtEndOfCollectionView())
                    {
                        isLoadingMoreData = true;
                        viewModel.LoadNextPageListView();
                    }
                }
            }
        }
    }

    /// <summary>
    /// After a cell scrolls away, the first visible item sets the selected date: a day title gives
    /// its Date, and another day item gives its time-zone start. Any other item type leaves the
    /// date unchanged. The title test comes first, so a title always uses Date.
    /// </summary>
    protected virtual void OnCellDisplayingEnded()
    {
        var first = _listCalendarDataSource.GetFirstVisibleCell();
        if (first != null)
        {
            DateTime? currentDate = null;

            if (first is DayTitleWrapper dayTitle)
            {
                currentDate = dayTitle.Date;
            }
            else if (first is BaseDayWrapper day)
            {
                currentDate = day.StartDateTimeInTimeZone;
            }

            if (currentDate.HasValue)
            {
                viewModel.ChangeSelectedDate(currentDate.Value, false);
            }
        }
    }

    #endregion

    #region Toolbar

    /// <summary>
    /// Outlets are filled by the runtime from the interface file that creates this view; code below
    /// reads them without null checks.
    /// </summary>
    [Outlet]
    UIImageView calTypeImg { get; set; }


    [Outlet]
    UIImageView backImage { get; set; }

    [Outlet]
    UIStackView backView { get; set; }

    [Outlet]
    UIView collapsableView { get; set; }

    /// <summary>
    /// The single value that defines the panel's current height; dragging, carousel overscroll and
    /// the animation all write it.
    /// </summary>
    [Outlet]
    NSLayoutConstraint collapsableViewHeightConstraint { get; set; }

    [Outlet]
    UICollectionView collapsedCalendarCollectionView { get; set; }

    [Outlet]
    UIView collapsedView { get; set; }

    [Outlet]
    UIView draggerContainerView { get; set; }

    [Outlet]
    UIView draggerView { get; set; }

    /// <summary>
    /// Set to 165 in calendar mode and 60 in list mode by InitiliazeCalendarView.
    /// </summary>
    [Outlet]
    NSLayoutConstraint eventCollectionTopConstraint { get; set; }

    /// <summary>
    /// Shared by the carousel and the list, which reconfigure it in turn.
    /// </summary>
    [Outlet]
    UICollectionView eventCollectionView { get; set; }

    [Outlet]
    UICollectionView expandedCalendarCollectionView { get; set; }

    [Outlet]
    UIView expandedView { get; set; }

    [Outlet]
    UIImageView filterImg { get; set; }

    [Outlet]
    UIImageView swipeImg { get; set; }

    [Outlet]
    UIView gradientView { get; set; }

    [Outlet]
    UIStackView headerStackView { get; set; }

    /// <summary>
    /// Animated by OnFocusMonthChanged to slide the month label in from the left, and reset to 16
    /// at setup.
    /// </summary>
    [Outlet]
    NSLayoutConstraint leftMonthLblContraints { get; set; }

    [Outlet]
    UIImageView monthDayImg { get; set; }

    [Outlet]
    UILabel monthDayLbl { get; set; }

    [Outlet]
    UILabel monthLbl { get; set; }

    [Outlet]
    UIView monthLblActionView { get; set; }

    /// <summary>
    /// Disposes every outlet and nulls it; after this runs, the members that use outlets without
    /// checks would throw.
    /// </summary>
    void ReleaseDesignerOutlets()
    {
        if (collapsableView is not null)
        {
            collapsableView.Dispose();
            collapsableView = null!;
        }

        if (collapsableViewHeightConstraint is not null)
        {
            collapsableViewHeightConstraint.Dispose();
            collapsableViewHeightConstraint = null!;
        }

        if (collapsedCalendarCollectionView is not null)
        {
            collapsedCalendarCollectionView.Dispose();
            collapsedCalendarCollectionView = null!;
        }

        if (collapsedView is not null)
        {
            collapsedView.Dispose();
            collapsedView = null!;
        }

        if (draggerContainerView is not null)
        {
            draggerContainerView.Dispose();
            draggerContainerView = null!;
        }

        if (draggerView is not null)
        {
            draggerView.Dispose();
            draggerView = null!;
        }

        if (eventCollectionView is not null)
        {
            eventCollectionView.Dispose();
            eventCollectionView = null!;
        }

        if (expandedCalendarCollectionView is not null)
        {
            expandedCalendarCollectionView.Dispose();
            expandedCalendarCollectionView = null!;
        }

        if (expandedView is not null)
        {
            expandedView.Dispose();
            expandedView = null!;
        }

        if (gradientView is not null)
        {
            gradientView.Dispose();
            gradientView = null!;
        }

        if (leftMonthLblContraints is not null)
        {
            leftMonthLblContraints.Dispose();
            leftMonthLblContraints = null!;
        }

        if (monthDayImg is not null)
        {
            monthDayImg.Dispose();
            monthDayImg = null!;
        }

        if (monthDayLbl is not null)
        {
            monthDayLbl.Dispose();
            monthDayLbl = null!;
        }

        if (monthLbl is not null)
        {
            monthLbl.Dispose();
            monthLbl = null!;
        }

        if (monthLblActionView is not null)
        {
            monthLblActionView.Dispose();
            monthLblActionView = null!;
        }

        if (filterImg is not null)
        {
            filterImg.Dispose();
            filterImg = null!;
        }

        if (swipeImg is not null)
        {
            swipeImg.Dispose();
            swipeImg = null!;
        }

        if (backView is not null)
        {
            backView.Dispose();
            backView = null!;
        }

        if (backImage is not null)
        {
            backImage.Dispose();
            backImage = null!;
        }

        if (calTypeImg is not null)
        {
            calTypeImg.Dispose();
            calTypeImg = null!;
        }

        if (eventCollectionTopConstraint is not null)
        {
            eventCollectionTopConstraint.Dispose();
            eventCollectionTopConstraint = null!;
        }

        if (headerStackView is not null)
        {
            headerStackView.Dispose();
            headerStackView = null!;
        }
    }


    #endregion

    #region AppCode

    /// <summary>
    /// Header, Main month and day Calendar View
    /// </summary>
    #region Effects

    protected virtual UIColor DraggerColor => UIColor.SystemGroupedBackground;
    /// <summary>
    /// One-shot guard; InitializeEffects adds subviews and gesture recognizers that must not be
    /// added twice.
    /// </summary>
    private bool _areEffectsInitialized;

    /// <summary>
    /// Changed only in the animation's completion, so during an animation it still holds the state
    /// before the animation.
    /// </summary>
    private bool _isExpanded;
    /// <summary>
    /// Set when an expand or collapse animation starts and cleared when it completes; only the
    /// carousel overscroll path checks it.
    /// </summary>
    private bool _isAnimating;
    /// <summary>
    /// _collapsedHeight is read once from collapsedView at setup, _expandedHeight is
    /// maxExpansionHeight, and _snapThreshold is 10% of expanded; the two drag values record where
    /// the current pan began.
    /// </summary>
    private nfloat _collapsedHeight, _expandedHeight, _initialDragPointY, _initialCollapseViewHeight, _snapThreshold;

    protected BottomGradientView bottomGradientView;
    /// <summary>
    /// Covers the dragger container to show touch-down feedback.
    /// </summary>
    protected CustomTouchDetectorView touchDetectorView;
    /// <summary>
    /// Covers the month label's action area to catch touch-down and taps.
    /// </summary>
    protected CustomTouchDetectorView touchDetectorMonthView;
    protected UIButton contextMenuBtn;
    protected UIView toolBarBottomSeparatorForList;

    /// <summary>
    /// Builds the header's interactive parts. collapsedView's height is taken from its bounds at
    /// this moment and never re-read, so the view should already be laid out. The month area and
    /// the dragger each get an overlay for touch-down feedback plus gestures. A soft gradient and a
    /// list-mode separator are added, and the toolbar icons are styled.
    /// </summary>
    public virtual void InitializeEffects(int maxExpansionHeight)
    {
        if (_areEffectsInitialized) return;
        _areEffectsInitialized = true;
        _collapsedHeight = collapsedView.Bounds.Height;
        _expandedHeight = maxExpansionHeight;
        // For example, a maxExpansionHeight of 270 gives a 27-point snap zone around each resting
        // height.
        _snapThreshold = 0.1f * _expandedHeight;
        touchDetectorMonthView = new();
        UIUtil.AddAndExpandInParent(touchDetectorMonthView, this.monthLblActionView);
        // Touch-down on the month label: in calendar mode it tints the label for the coming
        // toggle, and in list mode it only bounces the label.
        touchDetectorMonthView.TouchPressed += (s, e) =>
        {
            if (viewModel.IsCalendarView)
            {
                StyleControlsWhenExpandOrCollapse(true);
                return;
            }
            monthLbl.AddBouncingEffects(BounceSpeed.Normal);
        };

        touchDetectorMonthView.UserInteractionEnabled = true;
        // Tapping the month label toggles the panel in calendar mode; in list mode it re-selects
        // the already selected date through OnDaySelected.
        touchDetectorMonthView.AddGestureRecognizer(new UITapGestureRecognizer(() =>
        {
            if (viewModel.IsCalendarView)
            {
                ExpandOrCollapsePanel();
            }
            else
            {
                viewModel.OnDaySelected(new WeekDay { Date = viewModel.SelectedDate }, false);
            }
        }));

        // Gives the dragger a rounded pill look.
        draggerView.Layer.CornerRadius = 2;
        draggerView.Layer.MasksToBounds = true;
        draggerView.BackgroundColor = DraggerColor;
        touchDetectorView = new();
        UIUtil.AddAndExpandInParent(touchDetectorView, this.draggerContainerView);

        draggerContainerView.UserInteractionEnabled = true;
        // Pan and tap share the dragger container: the pan changes the height continuously, and
        // the tap toggles the panel.
        draggerContainerView.AddGestureRecognizer(new UIPanGestureRecognizer(HandlePanGesture));
        draggerContainerView.AddGestureRecognizer(new UITapGestureRecognizer(ExpandOrCollapsePanel));
        // The red dragger and dimmed gradient set on touch-down are restored by the animation
        // block in ExpandOrCollapsePanel.
        touchDetectorView.TouchPressed += (s, e) => { StyleControlsWhenExpandOrCollapse(false); };

        this.gradientView.BackgroundColor = UIColor.Clear;
        // The gradient fades from 4% black to clear and fills gradientView.
        bottomGradientView = new BottomGradientView
        {
            BackgroundColor = UIColor.Clear,
            StartColor = UIColor.Black.ColorWithAlpha(0.04f),
            EndColor = UIColor.Clear,
        };

        UIUtil.AddAndExpandInParent(bottomGradientView, this.gradientView);

        // A 1-point line pinned to the month label's superview, with its bottom 5 points below
        // that view's bottom; UpdateCalTypeStyle shows it only in list mode.
        toolBarBottomSeparatorForList = new();
        toolBarBottomSeparatorForList.BackgroundColor = UIColor.OpaqueSeparator;
        var anchor = monthLbl.Superview;
        anchor.AddSubview(toolBarBottomSeparatorForList);
        toolBarBottomSeparatorForList.TranslatesAutoresizingMaskIntoConstraints = false;
        NSLayoutConstraint.ActivateConstraints(new[]
        {
            toolBarBottomSeparatorForList.LeadingAnchor.ConstraintEqualTo(anchor.LeadingAnchor),
            toolBarBottomSeparatorForList.TrailingAnchor.ConstraintEqualTo(anchor.TrailingAnchor),
            toolBarBottomSeparatorForList.BottomAnchor.ConstraintEqualTo(anchor.BottomAnchor, 5),
            toolBarBottomSeparatorForList.HeightAnchor.ConstraintEqualTo(1)
        });


        // These run before the view model exists, so each uses its no-view-model fallback.
        InitializeDayLabelStyle(monthDayLbl);
        InitializeFilterStyle();
        InitializeCalTypeStyle();
        InitializeCalSubscriptionStyle();
    }

    /// <summary>
    /// The parameter has the outlet's name, so the font and color here style the argument while
    /// UpdateDayLabelStyle styles the outlet; InitializeEffects passes the outlet itself, so both
    /// are the same label.
    /// </summary>
    protected virtual void InitializeDayLabelStyle(UILabel monthDayLbl)
    {
        leftMonthLblContraints.Constant = 16;
        monthLbl.Font = UIFont.SystemFontOfSize(20, UIFontWeight.Heavy).Rounded();
        monthDayLbl.Font = UIFont.SystemFontOfSize(14, UIFontWeight.Bold).Rounded();
        monthDayLbl.TextColor = UIColor.Label;
        UpdateDayLabelStyle();
        var container = monthDayLbl.Superview;
        container.UserInteractionEnabled = true;
        // A tap on the day label's container resets the date through OnDateResetClicked.
        container.AddGestureRecognizer(new UITapGestureRecognizer(() => { OnDateResetClicked(container); }));
    }

    protected virtual void InitializeFilterStyle()
    {
        var container = filterImg.Superview;
        container.UserInteractionEnabled = true;
        container.AddGestureRecognizer(new UITapGestureRecognizer(() => { OnFilterClicked(container); }));
    }

    /// <summary>
    /// The container opens the subscription action; swipeImg shows ImageOfEvent_Update here, and
    /// RefreshSwipeToogleImage can replace that image.
    /// </summary>
    protected virtual void InitializeCalSubscriptionStyle()
    {
        var container = swipeImg.Superview;
        container.UserInteractionEnabled = true;
        container.AddGestureRecognizer(new UITapGestureRecognizer(() => { OnCalSubscriptionClicked(container); }));
        swipeImg.Image = Schedule.iOS.Schedule.Calendar.Utils.ScheduleImageUtil.ImageOfEvent_Update;
    }

    /// <summary>
    /// Builds the two-item type menu. The current type gets a check mark prefix and the other gets
    /// four spaces so the titles line up. With no view model, List counts as current. Titles are
    /// fixed at creation, so the menu is rebuilt on every style update.
    /// </summary>
    protected virtual UIMenu CreateCalendarTypeMenu()
    {
        UIImage viewDayByDayImage = Schedule.iOS.Schedule.Calendar.Utils.ScheduleImageUtil.ImageOfSchedule_day_light;
        UIImage agendaImage = Schedule.iOS.Schedule.Calendar.Utils.ScheduleImageUtil.ImageOfSchedule_list_light;

        var dateType = viewModel?.CalendarViewType ?? CalendarViewType.List;
        var agendaTitle = dateType == CalendarViewType.List
            ? $"✓ {AppRes.Agenda}"
            : $"    {AppRes.Agenda}";
        var dayByDayTitle = dateType == CalendarViewType.Calendar
            ? $"✓ {AppRes.Day_by_day}"
            : $"    {AppRes.Day_by_day}";


        // Both actions pass false to OnCalendarTypeTapped and are told apart by the identifiers
        // "agenda" and "day_by_day".
        return UIMenu.Create(new List<UIMenuElement>
        {
            UIAction.Create(agendaTitle, agendaImage, "agenda", _ =>
            {
                viewModel?.OnCalendarTypeTapped(CalendarViewType.List, false);
            }),
            UIAction.Create(dayByDayTitle, viewDayByDayImage, "day_by_day", _ =>
            {
                viewModel?.OnCalendarTypeTapped(CalendarViewType.Calendar, false);
            })
        }.ToArray());
    }

    /// <summary>
    /// An untitled system button fills the icon's container and opens the menu on a plain tap,
    /// because ShowsMenuAsPrimaryAction is set.
    /// </summary>
    protected virtual void InitializeCalTypeStyle()
    {
        var container = calTypeImg.Superview;
        contextMenuBtn = UIButton.FromType(UIButtonType.System);
        contextMenuBtn.SetTitle(string.Empty, UIControlState.Normal);
        UIUtil.AddAndExpandInParent(contextMenuBtn, container);
        contextMenuBtn.ShowsMenuAsPrimaryAction = true;
        UpdateCalTypeStyle();
    }

    /// <summary>
    /// Runs asynchronously on the main thread. It rebuilds the menu so the check mark follows the
    /// current type, then shows the separator and list icon in list mode (or with no view model),
    /// and hides the separator and shows the day icon in calendar mode.
    /// </summary>
    protected virtual void UpdateCalTypeStyle()
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            contextMenuBtn.Menu = CreateCalendarTypeMenu();
            calTypeImg.TintColor = ScheduleImageUtil.SEBlueColor;
            if (viewModel == null || viewModel?.CalendarViewType == CalendarViewType.List)
            {
                toolBarBottomSeparatorForList.Hidden = false;
                calTypeImg.Image = ScheduleImageUtil.ImageOfSchedule_list_light.ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate);
            }
            else
            {
                toolBarBottomSeparatorForList.Hidden = true;
                calTypeImg.Image = ScheduleImageUtil.ImageOfSchedule_day_light.ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate);
            }
        });
    }

    /// <summary>
    /// Hides the image for team schedules and in calendar mode, and does nothing before the view
    /// model exists; the container's own visibility is set by InitiliazeCalendarView.
    /// </summary>
    public virtual void UpdateAllTeamsCalSubscription()
    {
        if (viewModel == null)
        {
            return;
        }
        if (viewModel.IsTeamSchedule || viewModel.IsCalendarView)
        {
            swipeImg.Hidden = true;
            return;
        }

        swipeImg.Hidden = false;
    }

    /// <summary>
    /// The day label always shows today's day number from the device clock, which overwrites text
    /// set by RefreshSelectedDayLabel; it also refreshes the calendar icon and the filter icon. It
    /// runs after every week or month reload.
    /// </summary>
    protected virtual void UpdateDayLabelStyle()
    {
        monthDayLbl.Text = DateTime.Now.Day.ToString();
        monthDayLbl.TextColor = ScheduleImageUtil.SEBlueColor;
        UpdateMonthImageStyle();
        UpdateFilterStyle();
    }

    /// <summary>
    /// The plain calendar icon means the selected date is today, or that there is no view model;
    /// the offset variant means another date is selected.
    /// </summary>
    protected virtual void UpdateMonthImageStyle()
    {
        monthDayImg.Image = viewModel?.IsSelectedDateToday ?? true
            ? ScheduleImageUtil.ImageOfCalendar.ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate)
            : ScheduleImageUtil.ImageOfCalendarOffset.ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate);
        monthDayImg.TintColor = ScheduleImageUtil.SEBlueColor;
    }

    /// <summary>
    /// The filter-on image keeps its own colors (TintColor null); the filter-off image is a
    /// template tinted blue.
    /// </summary>
    protected virtual void UpdateFilterStyle()
    {
        if (viewModel?.IsFiltering ?? false)
        {
            filterImg.TintColor = null;
            filterImg.Image = Schedule.iOS.Schedule.Calendar.Utils.ScheduleImageUtil.ImageOfFilter_On_Light;
        }
        else
        {
            filterImg.Image = Schedule.iOS.Schedule.Calendar.Utils.ScheduleImageUtil.ImageOfFilter_Off_Light.ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate);
            filterImg.TintColor = ScheduleImageUtil.SEBlueColor;
        }
    }

    /// <summary>
    /// Touch-down feedback: the month label or the dragger turns red and the gradient dims to 30%.
    /// ExpandOrCollapsePanel's animation block restores all three.
    /// </summary>
    protected virtual void StyleControlsWhenExpandOrCollapse(bool fromLabel)
    {
        var accentColor = UIColor.SystemRed;
        if (fromLabel)
        {
            monthLbl.TextColor = accentColor;
        }
        else
        {
            draggerView.BackgroundColor = accentColor;
        }

        gradientView.Alpha = 0.3f;
    }

    private CGPoint _initialTranslation;
    private bool _isDraggingUp;
    /// <summary>
    /// The drag direction is re-evaluated only after moving more than 1 point from the last pivot,
    /// so small jitter does not flip it.
    /// </summary>
    private const float PivotThreshold = 1f;

    /// <summary>
    /// Maps the finger's travel, measured in the superview's coordinates, to panel height: starting
    /// height plus vertical travel. The result is clamped between 70% of collapsed and 130% of
    /// expanded, so the panel can be over- and under-dragged. Direction is tracked separately, from
    /// translation pivots, for the snap decision at the end.
    /// </summary>
    protected virtual void HandlePanGesture(UIPanGestureRecognizer recognizer)
    {
        var locationInSuperview = recognizer.LocationInView(recognizer.View!.Superview);
        if (recognizer.State == UIGestureRecognizerState.Began)
        {
            _initialTranslation = recognizer.TranslationInView(recognizer.View);
        }
        else if (recognizer.State == UIGestureRecognizerState.Changed)
        {
            var currentTranslation = recognizer.TranslationInView(recognizer.View);
            var delta = currentTranslation.Y - _initialTranslation.Y;
            if (Math.Abs((double)delta) > PivotThreshold)
            {
                // Zero or negative delta counts as dragging up, which argues for collapsing at
                // release.
                _isDraggingUp = delta <= 0;
                _initialTranslation = currentTranslation;
            }
        }

        // Began only records the start point and height and returns, so the first event does not
        // move the panel.
        if (recognizer.State == UIGestureRecognizerState.Began)
        {
            _initialDragPointY = locationInSuperview.Y;
            _initialCollapseViewHeight = collapsableViewHeightConstraint.Constant;
            return;
        }

        // With collapsed 60 and expanded 270, the range is 42 to 351; starting at 60 and moving
        // the finger 150 points down gives 210.
        var adjustedHeight = (float)Math.Max(
            Math.Min((double)_expandedHeight + (double)_expandedHeight * 0.3,
                (double)(_initialCollapseViewHeight + (locationInSuperview.Y - _initialDragPointY))),
            (double)_collapsedHeight - (double)_collapsedHeight * 0.3);

        collapsableViewHeightConstraint.Constant = adjustedHeight;
        ReportExpandingRatio(adjustedHeight);

        // Cancelled or failed gestures also set the height above but never snap. Only Ended
        // chooses a resting state.
        if (recognizer.State == UIGestureRecognizerState.Ended)
        {
            // Within the snap zone of collapsed, the panel collapses; within that of expanded, it
            // expands; otherwise the last drag direction decides. Collapsed is tested first, so it
            // wins when both zones overlap. Example with 60, 270 and 27: a release at 250 expands
            // (20 < 27), and at 210 a last downward move expands.
            var isNearCollapsed = Math.Abs((double)(_collapsedHeight - (nfloat)adjustedHeight)) < (double)_snapThreshold;
            var isNearExpanded = Math.Abs((double)(_expandedHeight - (nfloat)adjustedHeight)) < (double)_snapThreshold;
            var shouldExpand = !isNearCollapsed
                ? !isNearExpanded ? !_isDraggingUp : true
                : false;
            ExpandOrCollapsePanel(shouldExpand);
            // The animation block runs during the AnimateNotify call, so the constraint already
            // holds the snap target when it is recorded here.
            _initialDragPointY = locationInSuperview.Y;
            _initialCollapseViewHeight = collapsableViewHeightConstraint.Constant;
        }
    }

    /// <summary>
    /// Maps height to 0 for collapsed and 1 for expanded: with 60 and 270, a height of 165 gives
    /// 0.5. Over-dragged heights give values outside that range, such as about 1.39 at 351, and
    /// these are passed on unclamped.
    /// </summary>
    private void ReportExpandingRatio(float newHeight)
    {
        var expansionRatio = ((nfloat)newHeight - _collapsedHeight) / (_expandedHeight - _collapsedHeight);
        OnDragging(expansionRatio);
    }

    protected virtual void ExpandOrCollapsePanel()
    {
        ExpandOrCollapsePanel(!_isExpanded);
    }

    /// <summary>
    /// Animates the panel to its resting state with a spring: collapsing takes 0.3 s with damping
    /// 0.7, and expanding takes 0.6 s with damping 0.5. Before collapsing, it marks the event view
    /// for layout and has the view model refresh the month selection. The completion records the
    /// new state, releases the animation lock and calls the matching hook.
    /// </summary>
    protected virtual void ExpandOrCollapsePanel(bool shouldExpand)
    {
        _isAnimating = true;
        if (!shouldExpand)
        {
            eventCollectionView?.SetNeedsLayout();
            viewModel.RefreshMonthSelection();
        }

        var dur = !shouldExpand
            ? 0.3f
            : 0.6f;
        UIView.AnimateNotify(dur, 0,
            !shouldExpand ? 0.7f : 0.5f, 0.5f, UIViewAnimationOptions.AllowUserInteraction, () =>
            {
                // Clears any touch-down feedback in the same animation.
                draggerView.BackgroundColor = DraggerColor;
                monthLbl.TextColor = UIColor.Label;
                gradientView.Alpha = 1.0f;
                if (shouldExpand)
                {
                    OnDragging(1);
                    collapsableViewHeightConstraint.Constant = _expandedHeight;
                }
                else
                {
                    OnDragging(0);
                    collapsableViewHeightConstraint.Constant = _collapsedHeight;
                }

                // Laying out inside the block is what makes the constraint change animate.
                LayoutIfNeeded();
            }, _ =>
            {
                _isExpanded = shouldExpand;
                _isAnimating = false;
                if (shouldExpand)
                {
                    OnExpandCompleted();
                }
                else
                {
                    OnCollapseCompleted();
                }
            });

        // _isExpanded still holds the state from before the animation here, so haptics fire only
        // on a real change, not when a drag snaps back.
        if (shouldExpand != _isExpanded)
        {
            ScheduleUtil.GenerateHapticFeedback();
        }
    }

    /// <summary>
    /// To set binding styles while the panel is collapsing, <paramref name="expansionRatio"/> expresses how much
    /// the panel is collapsing. 1.0 means fully expanded and 0.0 means fully collapsed
    /// </summary>
    /// <param name="expansionRatio"></param>
    protected virtual void OnDragging(nfloat expansionRatio)
    {
        // Cross-fades the two calendars: at 0.25 the month grid is at 25% and the week strip at
        // 75%.
        expandedView.Alpha = expansionRatio;
        collapsedView.Alpha = 1 - expansionRatio;
    }

    /// <summary>
    /// Two chained 0.2 s animations. The first fades the month label out and moves its leading
    /// constraint left by the label's width plus 16. The second, started from the first one's
    /// completion, sets the new text, fades the label in and slides it back to 16. For a 120-point
    /// label, the offscreen margin is -136. Taps on the month area are blocked until the second
    /// animation starts.
    /// </summary>
    protected virtual void OnFocusMonthChanged(string newFormattedDate)
    {
        double animationDuration = 0.2;

        var initialAlpha = 0f;
        var finalAlpha = 1f;
        var finalMargin = 16;

        var initialMargin = -((int)monthLbl.Bounds.Width + finalMargin);
        monthLblActionView.UserInteractionEnabled = false;

        Action initialState = () =>
        {
            monthLbl.Alpha = initialAlpha;
            leftMonthLblContraints.Constant = initialMargin;
            LayoutIfNeeded();
        };

        Action slideInAnimation = () =>
        {
            monthLbl.Text = newFormattedDate;
            monthLbl.Alpha = finalAlpha;
            leftMonthLblContraints.Constant = finalMargin;
            LayoutIfNeeded();
        };

        var fadeOutAnimation =
            new UIViewPropertyAnimator(animationDuration, UIViewAnimationCurve.EaseInOut, initialState);
        fadeOutAnimation.AddCompletion(_ =>
        {
            var fadeInAnimation = new UIViewPropertyAnimator(animationDuration, UIViewAnimationCurve.EaseInOut,
                slideInAnimation);
            monthLblActionView.UserInteractionEnabled = true;
            fadeInAnimation.StartAnimation();
        });

        fadeOutAnimation.StartAnimation();
    }

    /// <summary>
    /// In list mode the label text is swapped at once, without the slide animation.
    /// </summary>
    protected virtual void OnSelectedDateChangedOnListView(string newFormattedDate)
    {
        monthLbl.Text = newFormattedDate;
    }

    /// <summary>
    /// In calendar mode this resets the calendar; in list mode it selects today's date, using the
    /// device clock.
    /// </summary>
    protected virtual void OnDateResetClicked(UIView sender)
    {
        sender.AddFeedbackBouncingEffects(true);
        if (viewModel.IsCalendarView)
        {
            viewModel?.ResetCalendar();
            return;
        }

        viewModel.OnDaySelected(new WeekDay { Date = DateTime.Now }, false);
    }

    protected virtual void OnFilterClicked(UIView sender)
    {
        sender.AddFeedbackBouncingEffects(true);
        viewModel?.OnFilterTapped();
    }

    protected virtual void OnCalSubscriptionClicked(UIView sender)
    {
        sender.AddFeedbackBouncingEffects(true);
        viewModel?.OnAllTeamCalSubscriptionTapped();
    }

    /// <summary>
    /// Only bounces the sender and redraws swipeImg from SwipeAndSkipBehaviorEnabled.
    /// </summary>
    protected virtual void OnSwipeToogleClicked(UIView sender)
    {
        sender.AddFeedbackBouncingEffects(true);
        RefreshSwipeToogleImage();
    }

    /// <summary>
    /// The on image keeps its own colors, and it is also chosen when there is no view model; the
    /// off image is a template tinted with Label.
    /// </summary>
    protected virtual void RefreshSwipeToogleImage()
    {
        if (viewModel?.SwipeAndSkipBehaviorEnabled ?? true)
        {
            swipeImg.TintColor = null;
            swipeImg.Image = ScheduleImageUtil.ImageOfSwipe_On_Light;
        }
        else
        {
            swipeImg.Image = ScheduleImageUtil.ImageOfSwipe_Off_Light.ImageWithRenderingMode(UIImageRenderingMode.AlwaysTemplate);
            swipeImg.TintColor = UIColor.Label;
        }
    }

    /// <summary>
    /// Called from the collapse animation's completion, after _isExpanded and _isAnimating are
    /// updated.
    /// </summary>
    protected virtual void OnCollapseCompleted()
    {
    }

    protected virtual void OnExpandCompleted()
    {
    }

    #endregion

    /// <summary>
    /// Carousel of events, list of events, toolbar
    /// </summary>
    public IPageViewManager PageViewManager { get; set; }

    /// <summary>
    /// Configures the event area and toolbar for the view model's mode. A forced call clears the
    /// carousel and list guards. Without that, switching to a mode that was set up earlier would
    /// return early and leave the previous mode's layout and delegate on the shared
    /// eventCollectionView. Calendar mode enables the dragger, brings the header to the front,
    /// places events 165 points down, shows the filter and hides the subscription container. List
    /// mode does the reverse, with events at 60.
    /// </summary>
    public virtual void InitiliazeCalendarView(bool forceInitiliazation = false)
    {
        if (forceInitiliazation)
        {
            _isCarouselInitialized = false;
            _isListCalendarInitialized = false;
        }

        if (viewModel.IsCalendarView)
        {
            InitializeScheduleCarousel();
            draggerContainerView.UserInteractionEnabled = true;
            this.BringSubviewToFront(headerStackView);
            eventCollectionTopConstraint.Constant = 165;
            eventCollectionTopConstraint.Active = true;
            var containerFilter = filterImg.Superview;
            containerFilter.UserInteractionEnabled = true;
            containerFilter.Hidden = false;
            UpdateFilterStyle();
            var containerSwipe = swipeImg.Superview;
            containerSwipe.UserInteractionEnabled = false;
            containerSwipe.Hidden = true;
        }
        else
        {
            InitializeScheduleListView();
            draggerContainerView.UserInteractionEnabled = false;
            this.BringSubviewToFront(eventCollectionView);
            eventCollectionTopConstraint.Constant = 60;
            eventCollectionTopConstraint.Active = true;
            var containerFilter = filterImg.Superview;
            containerFilter.UserInteractionEnabled = false;
            containerFilter.Hidden = true;
            var containerSwipe = swipeImg.Superview;
            containerSwipe.UserInteractionEnabled = true;
            containerSwipe.Hidden = false;
            UpdateAllTeamsCalSubscription();
        }
    }

    /// <summary>
    /// Always animates to collapsed, even when already collapsed; no haptic fires in that case.
    /// </summary>
    public virtual void CollapseToWeekView()
    {
        ExpandOrCollapsePanel(false);
    }

    /// <summary>
    /// NSObject.InvokeOnMainThread waits until the action has run on the main thread; a null action
    /// does nothing.
    /// </summary>
    public virtual void InvokeActionOnMainThread(Action action)
    {
        this.InvokeOnMainThread(() => { action?.Invoke(); });
    }

    public virtual void OnLoadingError(Exception ex)
    {
    }

    public virtual void ReloadMonthLabel(string calendarLabelText)
    {
        OnFocusMonthChanged(calendarLabelText);
    }

    /// <summary>
    /// The delegate's CorrectPagePosition is passed so the data source can reposition the grid
    /// after the refresh; the day label and icons are refreshed afterwards.
    /// </summary>
    public virtual void ReloadMonthCalendar(IList<CalendarDay> monthDays, int monthIndex, bool forceRefresh)
    {
        _expandedCalendarCollectionViewSource
            .RefreshCalendar(monthDays, monthIndex, expandedCalendarCollectionView, _verticalLayoutDelegate.CorrectPagePosition);
        UpdateDayLabelStyle();
    }

    public virtual void ReloadWeekCalendar(IList<CalendarDay> weekDays, int weekIndex, bool forceRefresh)
    {
        _collapsedCalendarCollectionViewSource
            .RefreshCalendar(weekDays, weekIndex, collapsedCalendarCollectionView, _horizontalLayoutDelegate.CorrectPagePosition);
        UpdateDayLabelStyle();
    }

    /// <summary>
    /// The carousel delegate's CorrectPagePosition is passed in the same way as for the calendars.
    /// </summary>
    public virtual void ReloadCarouselItems(IList<CarouselDay> slides)
    {
        _carouselCalendarDataSource.RefreshCarouselItems(slides, eventCollectionView, _carouselCalendarDelegate.CorrectPagePosition);
    }

    /// <summary>
    /// The first page replaces the list and then scrolls to the selected date without animation;
    /// later pages are appended. Type switching is re-enabled unless an item is a loading
    /// zero-state placeholder; a null list also re-enables it, because the check compares with
    /// true.
    /// </summary>
    public virtual void LoadCalendarListItems(List<DayWrapper> events, bool firstPage = true)
    {
        if (firstPage)
        {
            LoadEventList(events);
            // The scroll is posted after LoadEventList's synchronous reload and jump to the top,
            // so it lands on the new content.
            ScrollToEventDateListView(viewModel.SelectedDate, false);
            if (events?.Any(x => (x as ZeroStateEventWrapper)?.State?.State == ScheduleZeroState.Loading) != true)
            {
                EnabledOrDisabledCalendarTypeSwitching(true);
            }
        }
        else
        {
            LoadMoreEvent(events);
        }
    }

    public virtual void RefreshCalendarTypeSelected()
    {
        UpdateCalTypeStyle();
    }

    /// <summary>
    /// A later week or month reload replaces this text with today's day number.
    /// </summary>
    public virtual void RefreshSelectedDayLabel(string formattedDate)
    {
        monthDayLbl.Text = formattedDate;
    }

    /// <summary>
    /// For non-team schedules, the back view is hidden and held at zero width; for team schedules,
    /// it is shown and a tap navigates back through PageViewManager.
    /// </summary>
    public virtual void UpdateToolbarView()
    {
        backImage.TintColor = UIColor.Label;
        backImage.Alpha = 0.8f;
        if (!viewModel.IsTeamSchedule)
        {
            backView.Hidden = true;
            backView.WidthAnchor.ConstraintEqualTo(0).Active = true;
            return;
        }

        backView.Hidden = false;
        backView.AddGestureRecognizer(new UITapGestureRecognizer(() => { PageViewManager.NavigateBack(); }));
    }

    /// <summary>
    /// Scans day titles in list order, which assumes they are sorted by date. The first title on
    /// the selected date is scrolled to the top. If none matches, the first later title is centered
    /// instead. Example: titles for the 3rd, 5th and 8th with the 4th selected center the 5th. If
    /// every title is earlier, nothing scrolls. The scroll is posted asynchronously to the main
    /// thread.
    /// </summary>
    public void ScrollToEventDateListView(DateTime selectedDate, bool animated = true)
    {
        if (_listCalendarDataSource?.Items?.Count > 0)
        {
            var days = _listCalendarDataSource?.Items?.OfType<DayTitleWrapper>()?.ToList() ?? new();
            bool scrollToBottom = false;
            DayTitleWrapper? indexToScroll = null;
            foreach (var day in days)
            {
                if (day?.Date.Date == selectedDate.Date)
                {
                    indexToScroll = day;
                    break;
                }

                if (day?.Date.Date > selectedDate.Date)
                {
                    indexToScroll = day;
                    scrollToBottom = true;
                    break;
                }
            }

            if (indexToScroll != null)
            {
                // The item's position in the flat list is used as its row in section 0.
                var index = _listCalendarDataSource.Items.IndexOf(indexToScroll);
                var indexPath = NSIndexPath.FromRowSection(index, 0);
                var scrollPosition =
                    scrollToBottom ? UICollectionViewScrollPosition.CenteredVertically : UICollectionViewScrollPosition.Top;

                MainThread.BeginInvokeOnMainThread(() =>
                {
                    eventCollectionView?.ScrollToItem(indexPath, scrollPosition, animated);
                });
            }
        }
    }

    public virtual void UpdateCalendarListViewHeaderLabel(string newFormattedDate)
    {
        OnSelectedDateChangedOnListView(newFormattedDate);
        UpdateMonthImageStyle();
    }

    /// <summary>
    /// Finds the first event wrapper with the attendee's event id that lists someone with the same
    /// PrincipalId. The new attendee takes the old one's Name and IsMyPersona, replaces the old
    /// entry at the front of the list, and the wrapper is re-initialized. Only a cell that is
    /// currently visible is redrawn; CellForItem yields null for offscreen cells.
    /// </summary>
    public virtual void UpdateCalendarListItemAfterUpdateRsvp(EventAttendee attendee, EventAttendee oldAttendee)
    {
        var items = _listCalendarDataSource?.Items;
        if (items?.Count > 0)
        {
            // object.Equals makes two null PrincipalId values match each other.
            bool Find(EventAttendee a) => object.Equals(a.PrincipalId, attendee?.PrincipalId);

            var item = items.OfType<EventWrapper>()
                ?.FirstOrDefault(x => x.Event.Id == attendee.EventId && (x.Event?.EventAttendees?.Any(Find) ?? false));
            if (item is not null)
            {
                attendee.Name = oldAttendee.Name;
                attendee.IsMyPersona = oldAttendee.IsMyPersona;
                if (item.Event?.EventAttendees != null)
                {
                    item.Event.EventAttendees.Remove(oldAttendee);
                    item.Event.EventAttendees.Insert(0, attendee);
                }
                item.Initialize();
            }

            // The position is computed on the calling thread; the cell lookup and update run later
            // on the main thread.
            var position = items.IndexOf(item);
            BeginInvokeOnMainThread(() =>
            {
                var index = NSIndexPath.FromItemSection(position, 0);
                var cell = (eventCollectionView.CellForItem(index) as EventViewCell);
                cell?.SetEventAttendeeSection(item);
            });
        }
    }

    /// <summary>
    /// Disabling the icon's container also blocks the menu button inside it, so the menu cannot
    /// open; the icon turns light gray while disabled. Applied asynchronously on the main thread.
    /// </summary>
    public void EnabledOrDisabledCalendarTypeSwitching(bool enable)
    {
        var container = calTypeImg.Superview;
        BeginInvokeOnMainThread(() =>
        {
            container.UserInteractionEnabled = enable;
            calTypeImg.TintColor = enable ? ScheduleImageUtil.SEBlueColor : UIColor.LightGray;
        });
    }

    #endregion
}
