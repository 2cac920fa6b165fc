/*
 * Provides a MAUI calendar view that keeps its state in bindable properties and leaves the drawing
 * to a platform handler, reached through NativeControl. Date limits are enforced in two ways.
 * Coercion clamps SelectedDate and DisplayDate into MinDate..MaxDate as they are set, and the
 * MinDate/MaxDate change callbacks pull those values back into range afterwards. To fill the grid,
 * the handler calls the Create*CellData methods with a cell index and then the Get*CellViewInfo
 * methods, which layer default, state and event-supplied appearance. Property changes reach the
 * handler as either Update or Rebuild, and navigation availability is refreshed through Commands.
 */
using Microsoft.Maui.Accessibility;
using Microsoft.Maui.Controls;
using Microsoft.Maui;
using System;
using DevExpress.Maui.Controls;
using DevExpress.Maui.Core;
using System.Collections.Generic;
using DevExpress.Maui.Core.Internal;
using System.Windows.Input;
using DevExpress.Maui.Editors.Internal;
using System.Globalization;

namespace DevExpress.Maui.Editors {
    /// <summary>
    /// The view acts as the controller the handler talks to: appearance changes come in through
    /// IAppearanceOwner and go back out as the InvalidateView event, and visual children are
    /// reported through ChildrenConnector.
    /// </summary>
    public class DXCalendar : View, IDXViewController, IAppearanceOwner, IVisualTreeElement {
        /// <summary>
        /// Runs once, before the first instance is created or any static member is used, so the
        /// editor handlers are registered before a handler is needed for this view.
        /// </summary>
        static DXCalendar() {
            EditorsHandlersRegistrar.Init();
        }
        /// <summary>
        /// The body is empty on purpose: calling it touches the type, and that forces the static
        /// constructor to run, which registers the handlers.
        /// </summary>
        internal static void Init() { }
        public DayOfWeek FirstDayOfWeek {
            get { return (DayOfWeek)GetValue(FirstDayOfWeekProperty); }
            set { SetValue(FirstDayOfWeekProperty, value); }
        }
        public bool ShowTrailingDays {
            get { return (bool)GetValue(ShowTrailingDaysProperty); }
            set { SetValue(ShowTrailingDaysProperty, value); }
        }
        public bool ShowHeader {
            get { return (bool)GetValue(ShowHeaderProperty); }
            set { SetValue(ShowHeaderProperty, value); }
        }
        public bool ShowHeaderSubtitle {
            get { return (bool)GetValue(ShowHeaderSubtitleProperty); }
            set { SetValue(ShowHeaderSubtitleProperty, value); }
        }
        /// <summary>
        /// CellMinSize, the two cell spacings, Padding and FontAutoScalingEnabled have no change
        /// callback here, so setting them at runtime does not itself call Update or Rebuild.
        /// </summary>
        public double CellMinSize {
            get { return (double)GetValue(CellMinSizeProperty); }
            set { SetValue(CellMinSizeProperty, value); }
        }
        public double HorizontalCellSpacing {
            get { return (double)GetValue(HorizontalCellSpacingProperty); }
            set { SetValue(HorizontalCellSpacingProperty, value); }
        }
        public double VerticalCellSpacing {
            get { return (double)GetValue(VerticalCellSpacingProperty); }
            set { SetValue(VerticalCellSpacingProperty, value); }
        }
        public Thickness Padding {
            get { return (Thickness)GetValue(PaddingProperty); }
            set { SetValue(PaddingProperty, value); }
        }
        public DataTemplate HeaderTemplate {
            get { return (DataTemplate)GetValue(HeaderTemplateProperty); }
            set { SetValue(HeaderTemplateProperty, value); }
        }
        public DataTemplate DayCellTemplate {
            get { return (DataTemplate)GetValue(DayCellTemplateProperty); }
            set { SetValue(DayCellTemplateProperty, value); }
        }
        public DataTemplate DayOfWeekCellTemplate {
            get { return (DataTemplate)GetValue(DayOfWeekCellTemplateProperty); }
            set { SetValue(DayOfWeekCellTemplateProperty, value); }
        }
        public DataTemplate MonthCellTemplate {
            get { return (DataTemplate)GetValue(MonthCellTemplateProperty); }
            set { SetValue(MonthCellTemplateProperty, value); }
        }
        public DataTemplate YearCellTemplate {
            get { return (DataTemplate)GetValue(YearCellTemplateProperty); }
            set { SetValue(YearCellTemplateProperty, value); }
        }
        public CalendarDayCellAppearance DayCellAppearance {
            get { return (CalendarDayCellAppearance)GetValue(DayCellAppearanceProperty); }
            set { SetValue(DayCellAppearanceProperty, value); }
        }
        public CalendarDayOfWeekCellAppearance DayOfWeekCellAppearance {
            get { return (CalendarDayOfWeekCellAppearance)GetValue(DayOfWeekCellAppearanceProperty); }
            set { SetValue(DayOfWeekCellAppearanceProperty, value); }
        }
        public CalendarMonthCellAppearance MonthCellAppearance {
            get { return (CalendarMonthCellAppearance)GetValue(MonthCellAppearanceProperty); }
            set { SetValue(MonthCellAppearanceProperty, value); }
        }
        public CalendarYearCellAppearance YearCellAppearance {
            get { return (CalendarYearCellAppearance)GetValue(YearCellAppearanceProperty); }
            set { SetValue(YearCellAppearanceProperty, value); }
        }
        public CalendarHeaderAppearance HeaderAppearance {
            get { return (CalendarHeaderAppearance)GetValue(HeaderAppearanceProperty); }
            set { SetValue(HeaderAppearanceProperty, value); }
        }
        public bool FontAutoScalingEnabled {
            get { return (bool)GetValue(FontAutoScalingEnabledProperty); }
            set { SetValue(FontAutoScalingEnabledProperty, value); }
        }
        /// <summary>
        /// Null until a handler is attached, or when the handler does not implement
        /// IDXCalendarNative. That is why every call through it uses ?. and the Can* queries fall
        /// back to false.
        /// </summary>
        internal IDXCalendarNative NativeControl { get { return this.Handler as IDXCalendarNative; } }
        /// <summary>
        /// Held through a WeakReference, so this view never keeps the header border alive; the
        /// getter returns null if it was never set or has been collected.
        /// </summary>
        internal DXBorder HeaderContainer {
            get { return headerContainerRef?.Target as DXBorder; }
            set { headerContainerRef = new WeakReference(value); }
        }
        WeakReference headerContainerRef;
        /// <summary>
        /// Holds the helper that creates the bindable properties below; each lambda receives the
        /// calendar instance as x, followed by the old and new values where given.
        /// </summary>
        static readonly BPRegistrar<DXCalendar> registrar = new BPRegistrar<DXCalendar>();
        /// <summary>
        /// The coerce delegate runs before the value is stored, so an out-of-range date is clamped
        /// first and the change callback sees the clamped value. Null passes through unchanged.
        /// </summary>
        public static readonly BindableProperty SelectedDateProperty = registrar.Create<DateTime?>("SelectedDate", null, (x, ov, nv) => { x.OnSelectedDateChanged(); }, coerceDelegate: (x, v) => x.CoerceSelectedDate(v), mode: BindingMode.TwoWay);
        /// <summary>
        /// There is no coercion against MaxDate here; the two limits are kept ordered afterwards by
        /// OnMinDateChanged and OnMaxDateChanged.
        /// </summary>
        public static readonly BindableProperty MinDateProperty = registrar.Create<DateTime>("MinDate", DateTime.MinValue, (x, ov, nv) => { x.OnMinDateChanged(); }, mode: BindingMode.TwoWay);
        public static readonly BindableProperty MaxDateProperty = registrar.Create<DateTime>("MaxDate", DateTime.MaxValue, (x, ov, nv) => { x.OnMaxDateChanged(); }, mode: BindingMode.TwoWay);
        /// <summary>
        /// The default is the day the type is initialized, because static field initializers are
        /// evaluated once. Changes only refresh command state, since the displayed page is driven
        /// by the handler.
        /// </summary>
        public static readonly BindableProperty DisplayDateProperty = registrar.Create<DateTime>("DisplayDate", DateTime.Today, (x, ov, nv) => { x.OnDisplayDateChanged(); }, coerceDelegate: (x, v) => x.CoerceDisplayDate(v), mode: BindingMode.TwoWay);
        /// <summary>
        /// Switching views only refreshes command state; whether forward or back navigation is
        /// possible depends on the view, and the switch command is disabled at Decade.
        /// </summary>
        public static readonly BindableProperty ActiveViewTypeProperty = registrar.Create<DXCalendarViewType>("ActiveViewType", DXCalendarViewType.Month, (x, ov, nv) => { x.UpdateCommands(); }, mode: BindingMode.TwoWay);
        public static readonly BindableProperty CellMinSizeProperty = registrar.Create<double>("CellMinSize", 0, mode: BindingMode.OneWay);
        /// <summary>
        /// The default is read once from the current culture at type initialization, so a later
        /// culture change does not move it. Changing it rebuilds the layout, because every day cell
        /// index maps to a different date.
        /// </summary>
        public static readonly BindableProperty FirstDayOfWeekProperty = registrar.Create<DayOfWeek>("FirstDayOfWeek", CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek, (x, ov, nv) => { x.RebuildNativeLayout(); }, mode: BindingMode.OneWay);
        public static readonly BindableProperty ShowTrailingDaysProperty = registrar.Create<bool>("ShowTrailingDays", false, (x, ov, nv) => { x.RebuildNativeLayout(); }, mode: BindingMode.OneWay);
        /// <summary>
        /// Header visibility needs only an Update, while templates, first day of week and trailing
        /// days need a full Rebuild.
        /// </summary>
        public static readonly BindableProperty ShowHeaderProperty = registrar.Create<bool>("ShowHeader", true, (x, ov, nv) => { x.UpdateViewInNative(); }, mode: BindingMode.OneWay);
        public static readonly BindableProperty ShowHeaderSubtitleProperty = registrar.Create<bool>("ShowHeaderSubtitle", true, (x, ov, nv) => { x.UpdateViewInNative(); }, mode: BindingMode.OneWay);
        public static readonly BindableProperty HorizontalCellSpacingProperty = registrar.Create<double>("HorizontalCellSpacing", 0, mode: BindingMode.OneWay);
        public static readonly BindableProperty VerticalCellSpacingProperty = registrar.Create<double>("VerticalCellSpacing", 0, mode: BindingMode.OneWay);
        public static readonly BindableProperty PaddingProperty = registrar.Create<Thickness>("Padding", default, mode: BindingMode.OneWay);
        public static readonly BindableProperty HeaderTemplateProperty = registrar.Create<DataTemplate>("HeaderTemplate", default, (x, ov, nv) => x.RebuildNativeLayout(), mode: BindingMode.OneWay);
        public static readonly BindableProperty DayCellTemplateProperty = registrar.Create<DataTemplate>("DayCellTemplate", default, (x, ov, nv) => x.RebuildNativeLayout(), mode: BindingMode.OneWay);
        public static readonly BindableProperty DayOfWeekCellTemplateProperty = registrar.Create<DataTemplate>("DayOfWeekCellTemplate", default, (x, ov, nv) => x.RebuildNativeLayout(), mode: BindingMode.OneWay);
        public static readonly BindableProperty MonthCellTemplateProperty = registrar.Create<DataTemplate>("MonthCellTemplate", default, (x, ov, nv) => x.RebuildNativeLayout(), mode: BindingMode.OneWay);
        public static readonly BindableProperty YearCellTemplateProperty = registrar.Create<DataTemplate>("YearCellTemplate", default, (x, ov, nv) => x.RebuildNativeLayout(), mode: BindingMode.OneWay);
        /// <summary>
        /// All five appearance properties share one callback, which moves the owner link from the
        /// old object to the new one.
        /// </summary>
        public static readonly BindableProperty DayCellAppearanceProperty = registrar.Create<CalendarDayCellAppearance>("DayCellAppearance", default, (x, ov, nv) => x.OnCalendarAppearanceChanged(ov, nv), mode: BindingMode.OneWay);
        public static readonly BindableProperty DayOfWeekCellAppearanceProperty = registrar.Create<CalendarDayOfWeekCellAppearance>("DayOfWeekCellAppearance", default, (x, ov, nv) => x.OnCalendarAppearanceChanged(ov, nv), mode: BindingMode.OneWay);
        public static readonly BindableProperty MonthCellAppearanceProperty = registrar.Create<CalendarMonthCellAppearance>("MonthCellAppearance", default, (x, ov, nv) => x.OnCalendarAppearanceChanged(ov, nv), mode: BindingMode.OneWay);
        public static readonly BindableProperty YearCellAppearanceProperty = registrar.Create<CalendarYearCellAppearance>("YearCellAppearance", default, (x, ov, nv) => x.OnCalendarAppearanceChanged(ov, nv), mode: BindingMode.OneWay);
        public static readonly BindableProperty HeaderAppearanceProperty = registrar.Create<CalendarHeaderAppearance>("HeaderAppearance", default, (x, ov, nv) => x.OnCalendarAppearanceChanged(ov, nv), mode: BindingMode.OneWay);
        public static readonly BindableProperty FontAutoScalingEnabledProperty = registrar.Create<bool>("FontAutoScalingEnabled", true, mode: BindingMode.OneWay);
        public static readonly BindableProperty SelectedDateChangedCommandProperty = registrar.Create<ICommand>("SelectedDateChangedCommand", null, mode: BindingMode.OneWay);
        public static readonly BindableProperty SelectedDateChangedCommandParameterProperty = registrar.Create<object>("SelectedDateChangedCommandParameter", null, mode: BindingMode.OneWay);
        /// <summary>
        /// Caches dates that the DisableDate event marked as disabled, keyed by grid cell index
        /// rather than by date. Only disabled results are stored, so an enabled date raises the
        /// event again each time it is checked.
        /// </summary>
        Dictionary<int, DateTime> DisabledDates { get; } = new Dictionary<int, DateTime>();
        /// <summary>
        /// Commands and ChildrenConnector are created before anything else. ViewContainerRecycler
        /// needs the connector, and ActualAppearance must exist before the appearance SetValue
        /// calls.
        /// </summary>
        public DXCalendar() {
            Commands = new DXCalendarCommands(this);
            ChildrenConnector = new DXChildrenConnector(this, OnChildAddedCore, OnChildRemovedCore, false);
            ViewContainerRecycler = new DXViewContainerRecycler(ChildrenConnector);
            ActualAppearance = new DXCalendarActualAppearance(this);
            // Each SetValue here fires OnCalendarAppearanceChanged, which attaches the new
            // appearance object to this calendar. Its Update call does nothing yet, because no
            // handler exists during construction.
            SetValue(DayOfWeekCellAppearanceProperty, new CalendarDayOfWeekCellAppearance());
            SetValue(DayCellAppearanceProperty, new CalendarDayCellAppearance());
            SetValue(HeaderAppearanceProperty, new CalendarHeaderAppearance());
            SetValue(MonthCellAppearanceProperty, new CalendarMonthCellAppearance());
            SetValue(YearCellAppearanceProperty, new CalendarYearCellAppearance());
        }
        public DXCalendarCommands Commands { get; }
        public DXCalendarActualAppearance ActualAppearance { get; }
        /// <summary>
        /// First date covered by the current view. With a display year of 2027, Decade gives
        /// January 1 of 2027 - 2027 % 10 = 2020. Any other enum value falls back to the month
        /// range.
        /// </summary>
        internal DateTime StartDisplayDate {
            get {
                switch(ActiveViewType) {
                    case DXCalendarViewType.Month:
                        return new DateTime(DisplayDate.Year, DisplayDate.Month, 1);
                    case DXCalendarViewType.Year:
                        return new DateTime(DisplayDate.Year, 1, 1);
                    case DXCalendarViewType.Decade:
                        return new DateTime(DisplayDate.Year - DisplayDate.Year % 10, 1, 1);
                }
                return new DateTime(DisplayDate.Year, DisplayDate.Month, 1);
            }
        }
        /// <summary>
        /// Last date of the current view, mirroring StartDisplayDate. Month uses DaysInMonth, so
        /// February gets 28 or 29, and Decade ends December 31 of 2020 + 9 = 2029 for a 2027
        /// display year.
        /// </summary>
        internal DateTime EndDisplayDate {
            get {
                switch(ActiveViewType) {
                    case DXCalendarViewType.Month:
                        return new DateTime(DisplayDate.Year, DisplayDate.Month, DateTime.DaysInMonth(DisplayDate.Year, DisplayDate.Month));
                    case DXCalendarViewType.Year:
                        return new DateTime(DisplayDate.Year, 12, 31);
                    case DXCalendarViewType.Decade:
                        return new DateTime(DisplayDate.Year - DisplayDate.Year % 10 + 9, 12, 31);
                }
                return new DateTime(DisplayDate.Year, DisplayDate.Month, DateTime.DaysInMonth(DisplayDate.Year, DisplayDate.Month));
            }
        }
        /// <summary>
        /// A repaint request only; it does not rebuild the layout the way template or first-day
        /// changes do.
        /// </summary>
        public void Refresh() {
            UpdateViewInNative();
        }
        /// <summary>
        /// Paging is done by the handler. Without a handler, both navigate methods do nothing.
        /// </summary>
        public void NavigateForward(bool animated) {
            NativeControl?.NavigateForward(animated);
        }
        public void NavigateBackward(bool animated) {
            NativeControl?.NavigateBackward(animated);
        }
        /// <summary>
        /// Moves one level up, Month to Year to Decade, and does nothing at Decade. This matches
        /// CanSwitchView, which reports false only there.
        /// </summary>
        public void SwitchView() {
            if(ActiveViewType == DXCalendarViewType.Month) {
                ActiveViewType = DXCalendarViewType.Year;
                return;
            }
            if(ActiveViewType == DXCalendarViewType.Year) {
                ActiveViewType = DXCalendarViewType.Decade;
                return;
            }
        }
        /// <summary>
        /// Without a handler this reports false, so navigation commands stay disabled until the
        /// native control exists.
        /// </summary>
        internal bool CanNavigateForward() {
            return NativeControl?.CanNavigateForward() ?? false;
        }
        internal bool CanNavigateBackward() {
            return NativeControl?.CanNavigateBackward() ?? false;
        }
        internal bool CanSwitchView() {
            return ActiveViewType != DXCalendarViewType.Decade;
        }
        /// <summary>
        /// The order is the event, then the command (run only if CanExecute returns true for the
        /// current parameter, with no command counting as false), then a repaint.
        /// </summary>
        void OnSelectedDateChanged() {
            SelectedDateChanged?.Invoke(this, EventArgs.Empty);
            if(SelectedDateChangedCommand?.CanExecute(SelectedDateChangedCommandParameter) == true) {
                SelectedDateChangedCommand.Execute(SelectedDateChangedCommandParameter);
            }
            UpdateViewInNative();
        }
        void OnDisplayDateChanged() {
            UpdateCommands();
        }
        /// <summary>
        /// Clamps a non-null value into MinDate..MaxDate. For example, with MinDate at the start of
        /// a month, a value three days earlier is stored as MinDate itself.
        /// </summary>
        internal DateTime? CoerceSelectedDate(DateTime? newValue) {
            if(newValue.HasValue) {
                if(newValue.Value < MinDate) {
                    return MinDate;
                }
                if(newValue.Value > MaxDate) {
                    return MaxDate;
                }
            }
            return newValue;
        }
        internal DateTime CoerceDisplayDate(DateTime newValue) {
            if(newValue < MinDate) {
                return MinDate;
            }
            if(newValue > MaxDate) {
                return MaxDate;
            }
            return newValue;
        }
        /// <summary>
        /// Raising MinDate above MaxDate drags MaxDate up. That runs OnMaxDateChanged, but there
        /// MinDate &gt; MaxDate is already false, so the two callbacks do not loop.
        /// </summary>
        void OnMinDateChanged() {
            if(MaxDate < MinDate) {
                MaxDate = MinDate;
            }
            // With a null SelectedDate the lifted comparison is false, so an empty selection stays
            // empty. Otherwise the assignment goes through the coerce delegate again.
            if(SelectedDate < MinDate) {
                SelectedDate = MinDate;
            }
            if(DisplayDate < MinDate) {
                DisplayDate = MinDate;
            }
            // Limits change both which cells are disabled and how far navigation may go, so a
            // repaint and a command refresh are both needed.
            UpdateViewInNative();
            UpdateCommands();
        }
        /// <summary>
        /// Mirror of OnMinDateChanged. Lowering MaxDate below MinDate pulls MinDate down, and a
        /// selected or displayed date past the new limit is moved onto it.
        /// </summary>
        void OnMaxDateChanged() {
            if(MinDate > MaxDate) {
                MinDate = MaxDate;
            }
            if(SelectedDate > MaxDate) {
                SelectedDate = MaxDate;
            }
            if(DisplayDate > MaxDate) {
                DisplayDate = MaxDate;
            }
            UpdateViewInNative();
            UpdateCommands();
        }
        /// <summary>
        /// The old appearance object is detached before the new one is attached, so a replaced
        /// object no longer reports to this calendar. Either value may be null, and the ?. calls
        /// skip it.
        /// </summary>
        void OnCalendarAppearanceChanged(AppearanceBase oldValue, AppearanceBase newValue) {
            (oldValue as IAppearanceElement)?.Detach();
            (newValue as IAppearanceElement)?.Attach(this);
            UpdateViewInNative();
        }
        void UpdateViewInNative() {
            NativeControl?.Update();
        }
        void RebuildNativeLayout() {
            NativeControl?.Rebuild();
        }
        /// <summary>
        /// Re-evaluates CanExecute on the calendar commands so bound buttons pick up the new
        /// navigation and switch state.
        /// </summary>
        internal void UpdateCommands() {
            Commands.ChangeCanExecute();
        }
        /// <summary>
        /// Each Raise method hands the prepared view info to subscribers, who may change it before
        /// it is returned to the handler.
        /// </summary>
        internal void RaiseCustomDayOfWeekCellAppearance(CellViewInfo viewInfo, DayOfWeekCellData data) {
            CustomDayOfWeekCellAppearance?.Invoke(this, new CustomDayOfWeekCellAppearanceEventArgs(viewInfo, data));
        }
        internal void RaiseCustomDayCellAppearance(SelectableCellViewInfo viewInfo, CalendarCellData data) {
            CustomDayCellAppearance?.Invoke(this, new CustomSelectableCellAppearanceEventArgs(viewInfo, data));
        }
        internal void RaiseCustomMonthCellAppearance(SelectableCellViewInfo viewInfo, CalendarCellData data) {
            CustomMonthCellAppearance?.Invoke(this, new CustomSelectableCellAppearanceEventArgs(viewInfo, data));
        }
        internal void RaiseCustomYearCellAppearance(SelectableCellViewInfo viewInfo, CalendarCellData data) {
            CustomYearCellAppearance?.Invoke(this, new CustomSelectableCellAppearanceEventArgs(viewInfo, data));
        }
        /// <summary>
        /// Returns -1 when nothing is selected. Real years are 1 or more, so no year cell can
        /// match.
        /// </summary>
        int SelectedYear {
            get {
                if(!SelectedDate.HasValue) {
                    return -1;
                }
                return SelectedDate.Value.Year;
            }
        }
        /// <summary>
        /// Returns -1 when nothing is selected. The smallest real year-month index is 1 * 12 + 0 =
        /// 12, so no month cell can match.
        /// </summary>
        int SelectedYearMonth {
            get {
                if(!SelectedDate.HasValue) {
                    return -1;
                }
                return CalculateYearMonth(SelectedDate.Value);
            }
        }
        internal int MinYearMonth { get { return CalculateYearMonth(MinDate); } }
        internal int MaxYearMonth { get { return CalculateYearMonth(MaxDate); } }
        /// <summary>
        /// Turns a date into one running month number so months can be compared across years. Year
        /// 2000, month 3 gives 2000 * 12 + 2 = 24002, and the next January gives 2001 * 12 + 0 =
        /// 24012.
        /// </summary>
        internal int CalculateYearMonth(DateTime date) {
            return date.Year * 12 + date.Month - 1;
        }
        /// <summary>
        /// Refreshes the cache entry for one cell. Out-of-range dates are skipped because the range
        /// check alone decides them. A cached entry for the same date short-circuits the event, and
        /// a stale entry for another date is removed before asking again.
        /// </summary>
        void CheckDate(int cellIndex, DateTime date) {
            if(IsDateOutOfLimitInterval(date)) {
                return;
            }
            DateTime cachedDate;
            if(DisabledDates.TryGetValue(cellIndex, out cachedDate)) {
                if(cachedDate == date) {
                    return;
                }
                else {
                    DisabledDates.Remove(cellIndex);
                }
            }
            // The event is raised only when a handler is subscribed; with none, nothing is cached
            // and only the MinDate/MaxDate range disables dates.
            if(DisableDate != null) {
                DisableDateEventArgs args = new DisableDateEventArgs(date);
                DisableDate?.Invoke(this, args);
                if(args.IsDisabled) {
                    DisabledDates.Add(cellIndex, date);
                }
            }
        }
        /// <summary>
        /// CheckDate must run first so the cache reflects this cell's current date. The lookup then
        /// needs an exact date match, so an entry left over from another page cannot disable this
        /// cell.
        /// </summary>
        internal bool IsDisabledDate(int cellIndex, DateTime date) {
            CheckDate(cellIndex, date);
            bool cached = DisabledDates.TryGetValue(cellIndex, out DateTime cachedDisabledDate);
            return (IsDateOutOfLimitInterval(date) || (cached && cachedDisabledDate == date));
        }
        /// <summary>
        /// Compares full DateTime values, so a MinDate with a time of day later than midnight also
        /// excludes that day's cell, whose date is midnight.
        /// </summary>
        internal bool IsDateOutOfLimitInterval(DateTime date) {
            return date < MinDate || date > MaxDate;
        }

        internal string CalculateHeaderTitleText() {
            return CalculateHeaderTitleText(StartDisplayDate, EndDisplayDate);
        }
        /// <summary>
        /// Only the month view has a subtitle; the other views get a one-space string, not an empty
        /// one.
        /// </summary>
        internal string CalculateHeaderSubtitleText() {
            if(ActiveViewType != DXCalendarViewType.Month)     
                return " ";
            return string.Format(ActualAppearance.HeaderSubtitleStringFormat, StartDisplayDate);
        }
        /// <summary>
        /// The format receives the start date as {0} and the end date as {1}. An ActiveViewType
        /// outside the three cases leaves the format empty, so the title is empty.
        /// </summary>
        internal string CalculateHeaderTitleText(DateTime displayStartDate, DateTime displayEndDate) {
            string format = string.Empty;
            switch(ActiveViewType) {
                case DXCalendarViewType.Month:
                    format = ActualAppearance.MonthViewHeaderTitleStringFormat;
                    break;
                case DXCalendarViewType.Year:
                    format = ActualAppearance.YearViewHeaderTitleStringFormat;
                    break;
                case DXCalendarViewType.Decade:
                    format = ActualAppearance.DecadeViewHeaderTitleStringFormat;
                    break;
            }
            return string.Format(format, displayStartDate, displayEndDate);
        }
        /// <summary>
        /// Rotates the week to start at FirstDayOfWeek. With Saturday (6) first, cell 2 gives (6 +
        /// 2) % 7 = 1, Monday. Indexes outside 0..6 throw.
        /// </summary>
        internal DayOfWeekCellData CreateDayOfWeekCellData(int cellIndex) {
            if(cellIndex < 0 || cellIndex > 6) {
                throw new ArgumentOutOfRangeException(nameof(cellIndex));
            }
            return new DayOfWeekCellData((DayOfWeek)(((int)FirstDayOfWeek + cellIndex) % 7));
        }
        /// <summary>
        /// Maps one of 42 cells (six rows of seven) to a date. start is how many cells come before
        /// the 1st. With Monday first and a month starting on Wednesday, start = (3 - 1 + 7) % 7 =
        /// 2, so cells 0 and 1 hold the previous month's last two days.
        /// </summary>
        internal DateTime? GetDateFromCellIndex(int year, int month, int cellIndex) {
            if(cellIndex < 0 || cellIndex > 41) {
                throw new ArgumentOutOfRangeException(nameof(cellIndex));
            }
            // Building the first of the month, or stepping before DateTime.MinValue or past
            // MaxValue, throws ArgumentOutOfRangeException. That happens in January of year 1, for
            // instance, and such a cell yields null instead.
            try {
                DateTime date = new DateTime(year, month, 1);
                int start = ((int)date.DayOfWeek - (int)FirstDayOfWeek + 7) % 7;
                return date.AddDays(cellIndex - start);
            } catch (ArgumentOutOfRangeException) {
                return null;
            }
        }
        /// <summary>
        /// A cell whose date cannot be built becomes an empty, disabled cell with a default date.
        /// </summary>
        internal CalendarCellData CreateDayCellData(int year, int month, int cellIndex) {
            DateTime? date = GetDateFromCellIndex(year, month, cellIndex);
            if(!date.HasValue) {
                return new CalendarCellData(default, string.Empty){ IsDisabled = true };
            }
            var value = date.Value;
            // Trailing cells belong to the neighbouring month. When ShowTrailingDays is false they
            // get empty text, are forced disabled and can never be selected.
            bool isTrailing = value.Month != month;
            bool showDay = !isTrailing || ShowTrailingDays;
            return new CalendarCellData(value, showDay? value.Day.ToString() : "") {
                IsSelected = value.Date == (SelectedDate?.Date ?? DateTime.MinValue) && showDay,
                IsDisabled = IsDisabledDate(cellIndex, value) || (isTrailing && !ShowTrailingDays),
                IsTrailing = isTrailing
            };
        }
        /// <summary>
        /// month uses the same numbering as CalculateYearMonth, because cellIndex equals the month
        /// number minus 1. It can therefore be compared directly with MinYearMonth, MaxYearMonth
        /// and SelectedYearMonth.
        /// </summary>
        internal CalendarCellData CreateMonthCellData(int year, int cellIndex) {
            if(cellIndex < 0 || cellIndex > 11) {
                throw new ArgumentOutOfRangeException(nameof(cellIndex));
            }
            int month = year * 12 + cellIndex;
            // A year outside 1..9999 makes the DateTime constructor throw, and such a cell is
            // returned empty and disabled.
            try {
                DateTime date = new DateTime(year, cellIndex + 1, 1);
                return new CalendarCellData(date, date.ToString("MMM")) {
                    IsDisabled = (month < MinYearMonth || month > MaxYearMonth),
                    IsSelected = month == SelectedYearMonth
                };
            } catch (ArgumentOutOfRangeException)  {
                return new CalendarCellData(default, string.Empty) { IsDisabled = true };
            }
        }
        /// <summary>
        /// decade is the year divided by ten. Twelve cells cover ten years plus two more, so decade
        /// 202 yields 2020 through 2031, and cells 10 and 11 (2030, 2031) are marked trailing.
        /// </summary>
        internal CalendarCellData CreateYearCellData(int decade, int cellIndex) {
            if(cellIndex < 0 || cellIndex > 11) {
                throw new ArgumentOutOfRangeException(nameof(cellIndex));
            }
            int year = decade * 10 + cellIndex;
            // Decade 0 cell 0 asks for year 0, which DateTime rejects, so that cell comes back
            // empty and disabled. The same happens past year 9999.
            try {
                DateTime date = new DateTime(year, 1, 1);
                return new CalendarCellData(date, date.ToString("yyyy")) {
                    IsDisabled = (year < MinDate.Year || year > MaxDate.Year),
                    IsSelected = (year == SelectedYear),
                    IsTrailing = cellIndex > 9
                };
            } catch (ArgumentOutOfRangeException) {
                return new CalendarCellData(default, string.Empty) { IsDisabled = true };
            }
        }
        /// <summary>
        /// Starts from the resolved appearance, lets subscribers adjust it, then writes DisplayText
        /// last, so the text always comes from the cell data.
        /// </summary>
        internal CellViewInfo GetDayOfWeekCellViewInfo(DayOfWeekCellData cellData) {
            var viewInfo = new CellViewInfo() {
                BackgroundColor = ActualAppearance.DayOfWeekCellBackgroundColor,
                TextColor = ActualAppearance.DayOfWeekCellTextColor,
                FontAttributes = ActualAppearance.DayOfWeekCellFontAttributes,
                FontFamily = ActualAppearance.DayOfWeekCellFontFamily,
                FontSize = ActualAppearance.DayOfWeekCellFontSize,
                Padding = ActualAppearance.CellPadding
            };
            RaiseCustomDayOfWeekCellAppearance(viewInfo, cellData);
            viewInfo.DisplayText = cellData.DisplayText;

            return viewInfo;
        }
        /// <summary>
        /// State styling has a fixed priority: selected wins, then disabled or trailing, then
        /// today. A disabled cell holding today's date therefore gets disabled colors, not today
        /// colors.
        /// </summary>
        internal SelectableCellViewInfo GetDayCellViewInfo(CalendarCellData cellData) {
            var viewInfo =  new SelectableCellViewInfo() {
                BackgroundColor = ActualAppearance.DayCellBackgroundColor,
                TextColor = ActualAppearance.DayCellTextColor,
                FontAttributes = ActualAppearance.DayCellFontAttributes,
                FontFamily = ActualAppearance.DayCellFontFamily,
                FontSize = ActualAppearance.DayCellFontSize,
                Padding = ActualAppearance.CellPadding
            };
            if(cellData.IsSelected) {
                viewInfo.BackgroundColor = ActualAppearance.DayCellSelectedBackgroundColor;
                viewInfo.TextColor = ActualAppearance.DayCellSelectedTextColor;
                viewInfo.FontSize = ActualAppearance.DayCellSelectedFontSize;
                viewInfo.FontAttributes = ActualAppearance.DayCellSelectedFontAttributes;
                viewInfo.FontFamily = ActualAppearance.DayCellSelectedFontFamily;
                viewInfo.EllipseBackgroundColor = ActualAppearance.DayCellSelectedEllipseBackgroundColor;
            }
            else if(cellData.IsDisabled || cellData.IsTrailing) {
                viewInfo.BackgroundColor = ActualAppearance.DayCellDisabledBackgroundColor;
                viewInfo.TextColor = ActualAppearance.DayCellDisabledTextColor;
                viewInfo.FontSize = ActualAppearance.DayCellDisabledFontSize;
                viewInfo.FontAttributes = ActualAppearance.DayCellDisabledFontAttributes;
                viewInfo.FontFamily = ActualAppearance.DayCellDisabledFontFamily;
            }
            else if(cellData.Date == DateTime.Today && !cellData.IsSelected) {
                viewInfo.BackgroundColor = ActualAppearance.DayCellTodayBackgroundColor;
                viewInfo.TextColor = ActualAppearance.DayCellTodayTextColor;
                viewInfo.FontSize = ActualAppearance.DayCellTodayFontSize;
                viewInfo.FontAttributes = ActualAppearance.DayCellTodayFontAttributes;
                viewInfo.FontFamily = ActualAppearance.DayCellTodayFontFamily;
                viewInfo.EllipseBackgroundColor = ActualAppearance.DayCellTodayEllipseBackgroundColor;
            }
            // Runs after the state styling, so subscribers see and can override the state-specific
            // values. DisplayText is assigned afterwards and cannot be changed by them.
            RaiseCustomDayCellAppearance(viewInfo, cellData);
            viewInfo.DisplayText = cellData.DisplayText;

            return viewInfo;
        }
        /// <summary>
        /// Same layering as day cells but with the large cell padding and no today state. Selected
        /// still takes priority over disabled or trailing.
        /// </summary>
        internal SelectableCellViewInfo GetMonthCellViewInfo(CalendarCellData cellData) {
            var viewInfo =  new SelectableCellViewInfo() {
                BackgroundColor = ActualAppearance.MonthCellBackgroundColor,
                TextColor = ActualAppearance.MonthCellTextColor,
                FontAttributes = ActualAppearance.MonthCellFontAttributes,
                FontFamily = ActualAppearance.MonthCellFontFamily,
                FontSize = ActualAppearance.MonthCellFontSize,
                Padding = ActualAppearance.LargeCellPadding
            };
            if(cellData.IsSelected) {
                viewInfo.BackgroundColor = ActualAppearance.MonthCellSelectedBackgroundColor;
                viewInfo.TextColor = ActualAppearance.MonthCellSelectedTextColor;
                viewInfo.FontSize = ActualAppearance.MonthCellSelectedFontSize;
                viewInfo.FontAttributes = ActualAppearance.MonthCellSelectedFontAttributes;
                viewInfo.FontFamily = ActualAppearance.MonthCellSelectedFontFamily;
                viewInfo.EllipseBackgroundColor = ActualAppearance.MonthCellSelectedEllipseBackgroundColor;
            }
            else if(cellData.IsDisabled || cellData.IsTrailing) {
                viewInfo.BackgroundColor = ActualAppearance.MonthCellDisabledBackgroundColor;
                viewInfo.TextColor = ActualAppearance.MonthCellDisabledTextColor;
                viewInfo.FontSize = ActualAppearance.MonthCellDisabledFontSize;
                viewInfo.FontAttributes = ActualAppearance.MonthCellDisabledFontAttributes;
                viewInfo.FontFamily = ActualAppearance.MonthCellDisabledFontFamily;
            }
            RaiseCustomMonthCellAppearance(viewInfo, cellData);
            viewInfo.DisplayText = cellData.DisplayText;

            return viewInfo;
        }
        /// <summary>
        /// Year cells follow the month rules. Trailing years (cells 10 and 11) are styled like
        /// disabled ones unless selected, though they are not marked disabled.
        /// </summary>
        internal SelectableCellViewInfo GetYearCellViewInfo(CalendarCellData cellData) {
            var viewInfo =  new SelectableCellViewInfo() {
                BackgroundColor = ActualAppearance.YearCellBackgroundColor,
                TextColor = ActualAppearance.YearCellTextColor,
                FontAttributes = ActualAppearance.YearCellFontAttributes,
                FontFamily = ActualAppearance.YearCellFontFamily,
                FontSize = ActualAppearance.YearCellFontSize,
                Padding = ActualAppearance.LargeCellPadding
            };
            if(cellData.IsSelected) {
                viewInfo.BackgroundColor = ActualAppearance.YearCellSelectedBackgroundColor;
                viewInfo.TextColor = ActualAppearance.YearCellSelectedTextColor;
                viewInfo.FontSize = ActualAppearance.YearCellSelectedFontSize;
                viewInfo.FontAttributes = ActualAppearance.YearCellSelectedFontAttributes;
                viewInfo.FontFamily = ActualAppearance.YearCellSelectedFontFamily;
                viewInfo.EllipseBackgroundColor = ActualAppearance.YearCellSelectedEllipseBackgroundColor;
            }
            else if(cellData.IsDisabled || cellData.IsTrailing) {
                viewInfo.BackgroundColor = ActualAppearance.YearCellDisabledBackgroundColor;
                viewInfo.TextColor = ActualAppearance.YearCellDisabledTextColor;
                viewInfo.FontSize = ActualAppearance.YearCellDisabledFontSize;
                viewInfo.FontAttributes = ActualAppearance.YearCellDisabledFontAttributes;
                viewInfo.FontFamily = ActualAppearance.YearCellDisabledFontFamily;
            }
            RaiseCustomYearCellAppearance(viewInfo, cellData);
            viewInfo.DisplayText = cellData.DisplayText;

            return viewInfo;
        }

        /// <summary>
        /// Backing store for the explicit interface event, so subscribers attach through
        /// IDXViewController only.
        /// </summary>
        event EventHandler<DXViewInvalidateEventArgs> invalidateView;
        event EventHandler<DXViewInvalidateEventArgs> IDXViewController.InvalidateView {
            add { invalidateView += value; }
            remove { invalidateView -= value; }
        }
        /// <summary>
        /// Forwards an appearance change as an invalidate request, passing on whether it came from
        /// a theme change.
        /// </summary>
        void IAppearanceOwner.OnAppearanceChanged(bool isThemeChanged) {
            invalidateView?.Invoke(this, new DXViewInvalidateEventArgs(isThemeChanged));
        }
        IReadOnlyList<IVisualTreeElement> IVisualTreeElement.GetVisualChildren() {
            return ChildrenConnector.VisualChildren;
        }
        internal DXChildrenConnector ChildrenConnector { get; }
        internal DXViewContainerRecycler ViewContainerRecycler { get; }
        /// <summary>
        /// Both child callbacks are empty; the connector still tracks the children and serves them
        /// through GetVisualChildren.
        /// </summary>
        void OnChildAddedCore(Element child, int index, bool isVisibleChild) {
        }
        void OnChildRemovedCore(Element child, int index, bool isVisibleChild) {
        }
        public ICommand SelectedDateChangedCommand {
            get { return (ICommand)GetValue(SelectedDateChangedCommandProperty); }
            set { SetValue(SelectedDateChangedCommandProperty, value); }
        }
        public object SelectedDateChangedCommandParameter {
            get { return GetValue(SelectedDateChangedCommandParameterProperty); }
            set { SetValue(SelectedDateChangedCommandParameterProperty, value); }
        }
        /// <summary>
        /// Reads return the coerced value, which may differ from what was assigned when the
        /// assigned date was outside MinDate..MaxDate.
        /// </summary>
        public DateTime? SelectedDate {
			get { return (DateTime?)GetValue(SelectedDateProperty); }
            set { SetValue(SelectedDateProperty, value); }
        }
        public DateTime MinDate {
			get { return (DateTime)GetValue(MinDateProperty); }
            set { SetValue(MinDateProperty, value); }
        }
        public DateTime MaxDate {
			get { return (DateTime)GetValue(MaxDateProperty); }
            set { SetValue(MaxDateProperty, value); }
        }
        public DateTime DisplayDate {
			get { return (DateTime)GetValue(DisplayDateProperty); }
            set { SetValue(DisplayDateProperty, value); }
        }
        public DXCalendarViewType ActiveViewType {
			get { return (DXCalendarViewType)GetValue(ActiveViewTypeProperty); }
            set { SetValue(ActiveViewTypeProperty, value); }
        }
        /// <summary>
        /// Raised during cell creation, possibly many times per page, because only disabled answers
        /// are cached. Handlers should be cheap and give the same answer for the same date.
        /// </summary>
        public event EventHandler<DisableDateEventArgs> DisableDate;
        public event EventHandler<EventArgs> SelectedDateChanged;
        /// <summary>
        /// The custom appearance events fire once per cell each time the handler asks for its view
        /// info, after all default and state styling is applied.
        /// </summary>
        public event EventHandler<CustomDayOfWeekCellAppearanceEventArgs> CustomDayOfWeekCellAppearance;
        public event EventHandler<CustomSelectableCellAppearanceEventArgs> CustomDayCellAppearance;
        public event EventHandler<CustomSelectableCellAppearanceEventArgs> CustomMonthCellAppearance;
        public event EventHandler<CustomSelectableCellAppearanceEventArgs> CustomYearCellAppearance;
    }
}
