/*
 * DateEdit is a bindable date editor that holds a nullable Date kept between MinDate and MaxDate.
 * Coerce callbacks clamp each newly set value, and change handlers on MinDate and MaxDate re-clamp
 * a Date that is already stored. Every accepted Date change raises DateChanged and then runs
 * DateChangedCommand. The many Picker properties, templates and appearance objects are stored as
 * bindable properties. Appearance objects are parented to the editor and given its binding
 * context. A DXImageSourceConnector resolves DateIcon, and clicks on the icon reach both the
 * DateIconClicked event and DateIconCommand, while internal Raise methods relay calendar
 * customization events to subscribers.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Input;
using DevExpress.Data.Helpers;
using DevExpress.Data.Utils;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.Editors {
    public class DateEdit : EditBase, IDateEditController, IDXViewController, IElementController {
        /// <summary>
        /// Shared registrar for the bindable properties below, with DateEdit as the owner type. Its
        /// changed and coerce lambdas receive the DateEdit instance as x, so they can read MinDate
        /// and MaxDate or call instance handlers.
        /// </summary>
        static readonly BPRegistrar<DateEdit> builder = new BPRegistrar<DateEdit>();
        /// <summary>
        /// A null Date passes coercion unchanged and means no date is selected. A non-null value
        /// outside the MinDate to MaxDate range is replaced by the nearer bound before
        /// OnDateChanged runs. For example, a value one day before MinDate is stored as MinDate
        /// itself.
        /// </summary>
        public static readonly BindableProperty DateProperty = builder.Create<DateTime?>(nameof(Date), default(DateTime?),
            changed: (x, ov, nv) => x.OnDateChanged(),
            coerce: (x, v) => {
                // The HasValue checks keep a null value from being compared with the bounds, so
                // null always falls through to the final return.
                if(v.HasValue && (v < x.MinDate))
                    return x.MinDate;
                if(v.HasValue && (v > x.MaxDate))
                    return x.MaxDate;
                return v;
            },
            defaultBindingMode: BindingMode.TwoWay);
        /// <summary>
        /// A MinDate later than the current MaxDate is stored as MaxDate, so MinDate never exceeds
        /// MaxDate. Order matters when both bounds move. To move the range entirely past the old
        /// MaxDate, set MaxDate first. Otherwise MinDate is clamped down to the old MaxDate.
        /// </summary>
        public static readonly BindableProperty MinDateProperty = builder.Create(nameof(MinDate), DateTime.MinValue,
            changed: (x, ov, nv) => x.OnMinDateChanged(),
            coerce: (x, v) => v <= x.MaxDate ? v : x.MaxDate,
            defaultBindingMode: BindingMode.TwoWay);
        /// <summary>
        /// Mirror of MinDate: a MaxDate earlier than MinDate is stored as MinDate. To move the
        /// range entirely before the old MinDate, set MinDate first.
        /// </summary>
        public static readonly BindableProperty MaxDateProperty = builder.Create(nameof(MaxDate), DateTime.MaxValue,
            changed: (x, ov, nv) => x.OnMaxDateChanged(),
            coerce: (x, v) => v >= x.MinDate ? v : x.MinDate,
            defaultBindingMode: BindingMode.TwoWay);
        /// <summary>
        /// Default is the .NET standard "D" format specifier, the long date pattern of the current
        /// culture.
        /// </summary>
        public static readonly BindableProperty DisplayFormatProperty = builder.Create(nameof(DisplayFormat), "D", defaultBindingMode: BindingMode.TwoWay);
        /// <summary>
        /// The raw ImageSource is handed to the connector. The connector's ActualSourceChanged
        /// callback, wired in OnBeforeCtor, then raises the icon property change.
        /// </summary>
        public static readonly BindableProperty DateIconProperty = builder.Create<ImageSource>(nameof(DateIcon), null, changed: (x, ov, nv) => x.DateIconImageSourceConnector.Source = nv, defaultBindingMode: BindingMode.OneWay);
        /// <summary>
        /// Created through BindingUtils rather than the registrar, with no change or coerce
        /// callback. It is read only when SendDateIconClicked executes the command.
        /// </summary>
        public static readonly BindableProperty DateIconCommandProperty = BindingUtils.Instance.CreateBindableProperty<DateEdit, ICommand>(nameof(DateIconCommand), null, BindingMode.OneWay);
        public static readonly BindableProperty DateIconCommandParameterProperty = BindingUtils.Instance.CreateBindableProperty<DateEdit, object>(nameof(DateIconCommandParameter), null, BindingMode.OneWay);
        public static readonly BindableProperty DateChangedCommandProperty = builder.Create<ICommand>(nameof(DateChangedCommand), null, defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty DateChangedCommandParameterProperty = builder.Create<object>(nameof(DateChangedCommandParameter), null, defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty IsDateIconVisibleProperty = builder.Create<bool>(nameof(IsDateIconVisible), true, defaultBindingMode: BindingMode.OneWay);
        /// <summary>
        /// TwoWay by default, so a binding source is updated when the editor itself changes this
        /// value.
        /// </summary>
        public static readonly BindableProperty IsPickerShownProperty = builder.Create<bool>(nameof(IsPickerShown), false, defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty DateIconColorProperty = builder.Create(nameof(DateIconColor), DXColor.NullColor, defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty AutofillContentTypeProperty = builder.Create(nameof(AutofillContentType), DateAutofillContentType.None, defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty UseNativePickerProperty = builder.Create<bool>(nameof(UseNativePicker), false, defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// TwoWay by default, so a change of the active view can flow back to a bound source.
        /// </summary>
        public static readonly BindableProperty PickerActiveViewTypeProperty = builder.Create<DXCalendarViewType>(nameof(PickerActiveViewType), DXCalendarViewType.Month, 
            defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// DateTime.Today is evaluated once, when the static field is initialized. Every instance
        /// therefore gets that same default day, not the day it was created.
        /// </summary>
        public static readonly BindableProperty PickerDisplayDateProperty = builder.Create(nameof(PickerDisplayDate), DateTime.Today, defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty PickerBackgroundColorProperty = builder.Create<Color>(nameof(PickerBackgroundColor), null, defaultBindingMode: BindingMode.OneWay);
        /// <summary>
        /// The default comes from CurrentCulture at the time the static field is initialized. Later
        /// culture changes do not alter this default.
        /// </summary>
        public static readonly BindableProperty PickerFirstDayOfWeekProperty = builder.Create(nameof(PickerFirstDayOfWeek), CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek, defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty PickerShowTrailingDaysProperty = builder.Create(nameof(PickerShowTrailingDays), false, defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty PickerCellMinSizeProperty = builder.Create(nameof(PickerCellMinSize), 0d, defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty PickerHorizontalCellSpacingProperty = builder.Create(nameof(PickerHorizontalCellSpacing), 0d, defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty PickerVerticalCellSpacingProperty = builder.Create(nameof(PickerVerticalCellSpacing), 0d, defaultBindingMode: BindingMode.OneWay);

        public static readonly BindableProperty PickerDayCellTemplateProperty = builder.Create<DataTemplate>(nameof(PickerDayCellTemplate), null, defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty PickerDayOfWeekCellTemplateProperty = builder.Create<DataTemplate>(nameof(PickerDayOfWeekCellTemplate), null, defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty PickerMonthCellTemplateProperty = builder.Create<DataTemplate>(nameof(PickerMonthCellTemplate), null, defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty PickerYearCellTemplateProperty = builder.Create<DataTemplate>(nameof(PickerYearCellTemplate), null, defaultBindingMode: BindingMode.OneWay);
        /// <summary>
        /// Each appearance property routes through OnStyleChanged. The old object is detached and
        /// the new one is parented and given the editor's binding context.
        /// </summary>
        public static readonly BindableProperty PickerDayCellAppearanceProperty = builder.Create<CalendarDayCellAppearance>(nameof(PickerDayCellAppearance), null,
            changed: (x, ov, nv) => x.OnStyleChanged(ov, nv),
            defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty PickerDayOfWeekCellAppearanceProperty = builder.Create<CalendarDayOfWeekCellAppearance>(nameof(PickerDayOfWeekCellAppearance), null,
            changed: (x, ov, nv) => x.OnStyleChanged(ov, nv),
            defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty PickerMonthCellAppearanceProperty = builder.Create<CalendarMonthCellAppearance>(nameof(PickerMonthCellAppearance), null,
            changed: (x, ov, nv) => x.OnStyleChanged(ov, nv),
            defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty PickerYearCellAppearanceProperty = builder.Create<CalendarYearCellAppearance>(nameof(PickerYearCellAppearance), null,
            changed: (x, ov, nv) => x.OnStyleChanged(ov, nv),
            defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty PickerHeaderAppearanceProperty = builder.Create<CalendarHeaderAppearance>(nameof(PickerHeaderAppearance), null,
            changed: (x, ov, nv) => x.OnStyleChanged(ov, nv),
            defaultBindingMode: BindingMode.OneWay);

        public static readonly BindableProperty PickerPaddingProperty = builder.Create<Thickness>(nameof(PickerPadding), default(Thickness), defaultBindingMode: BindingMode.OneWay);

        public static readonly BindableProperty PickerButtonAreaTemplateProperty = builder.Create<DataTemplate>(nameof(PickerButtonAreaTemplate), null, defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty PickerClearButtonVisibleProperty = builder.Create<bool>(nameof(PickerClearButtonVisible), false, defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Internal colors for the picker buttons, not part of the public property set.
        /// </summary>
        internal static readonly BindableProperty PickerButtonBackgroundColorProperty = builder.Create<Color>(nameof(PickerButtonBackgroundColor), null, defaultBindingMode: BindingMode.OneWay);
        internal static readonly BindableProperty PickerButtonPressedBackgroundColorProperty = builder.Create<Color>(nameof(PickerButtonPressedBackgroundColor), null, defaultBindingMode: BindingMode.OneWay);
        internal static readonly BindableProperty PickerButtonTextColorProperty = builder.Create<Color>(nameof(PickerButtonTextColor), null, defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Internal flag, true by default, with no callbacks.
        /// </summary>
        internal static readonly BindableProperty SetDateOnShowDialogProperty = builder.Create(nameof(SetDateOnShowDialog), true, defaultBindingMode: BindingMode.OneWay);
        internal static void Init() { }
        public DateEdit() {
        }

        /// <summary>
        /// Writes go through the Date coercion, so reading back right after a set can return a
        /// clamped bound instead of the value that was assigned.
        /// </summary>
        public DateTime? Date {
            get { return (DateTime?)GetValue(DateProperty); }
            set { SetValue(DateProperty, value); }
        }
        public DateTime MinDate {
            get { return (DateTime)GetValue(MinDateProperty); }
            set { SetValue(MinDateProperty, value); }
        }
        public DateTime MaxDate {
            get { return (DateTime)GetValue(MaxDateProperty); }
            set { SetValue(MaxDateProperty, value); }
        }
        public string DisplayFormat {
            get { return (string)GetValue(DisplayFormatProperty); }
            set { SetValue(DisplayFormatProperty, value); }
        }
        public ImageSource DateIcon {
            get { return (ImageSource)GetValue(DateIconProperty); }
            set { SetValue(DateIconProperty, value); }
        }
        public ICommand DateIconCommand {
            get { return (ICommand)GetValue(DateIconCommandProperty); }
            set { SetValue(DateIconCommandProperty, value); }
        }
        public object DateIconCommandParameter {
            get { return GetValue(DateIconCommandParameterProperty); }
            set { SetValue(DateIconCommandParameterProperty, value); }
        }
        public ICommand DateChangedCommand {
            get { return (ICommand)GetValue(DateChangedCommandProperty); }
            set { SetValue(DateChangedCommandProperty, value); }
        }
        public object DateChangedCommandParameter {
            get { return GetValue(DateChangedCommandParameterProperty); }
            set { SetValue(DateChangedCommandParameterProperty, value); }
        }
        public bool IsDateIconVisible {
            get { return (bool)GetValue(IsDateIconVisibleProperty); }
            set { SetValue(IsDateIconVisibleProperty, value); }
        }
        public bool IsPickerShown {
            get { return (bool)GetValue(IsPickerShownProperty); }
            set { SetValue(IsPickerShownProperty, value); }
        }
        public Color DateIconColor {
            get { return (Color)GetValue(DateIconColorProperty); }
            set { SetValue(DateIconColorProperty, value); }
        }
        public DateAutofillContentType AutofillContentType {
            get { return (DateAutofillContentType)GetValue(AutofillContentTypeProperty); }
            set { SetValue(AutofillContentTypeProperty, value); }
        }
        public DXCalendarViewType PickerActiveViewType {
            get { return (DXCalendarViewType)GetValue(PickerActiveViewTypeProperty); }
            set { SetValue(PickerActiveViewTypeProperty, value); }
        }
        public DateTime PickerDisplayDate {
            get { return (DateTime)GetValue(PickerDisplayDateProperty); }
            set { SetValue(PickerDisplayDateProperty, value); }
        }
        public Color PickerBackgroundColor {
            get { return (Color)GetValue(PickerBackgroundColorProperty); }
            set { SetValue(PickerBackgroundColorProperty, value); }
        }
        public DayOfWeek PickerFirstDayOfWeek {
            get { return (DayOfWeek)GetValue(PickerFirstDayOfWeekProperty); }
            set { SetValue(PickerFirstDayOfWeekProperty, value); }
        }
        public bool PickerShowTrailingDays {
            get { return (bool)GetValue(PickerShowTrailingDaysProperty); }
            set { SetValue(PickerShowTrailingDaysProperty, value); }
        }
        public double PickerCellMinSize {
            get { return (double)GetValue(PickerCellMinSizeProperty); }
            set { SetValue(PickerCellMinSizeProperty, value); }
        }
        public double PickerHorizontalCellSpacing {
            get { return (double)GetValue(PickerHorizontalCellSpacingProperty); }
            set { SetValue(PickerHorizontalCellSpacingProperty, value); }
        }
        public double PickerVerticalCellSpacing {
            get { return (double)GetValue(PickerVerticalCellSpacingProperty); }
            set { SetValue(PickerVerticalCellSpacingProperty, value); }
        }
        public bool PickerClearButtonVisible {
            get { return (bool)GetValue(PickerClearButtonVisibleProperty); }
            set { SetValue(PickerClearButtonVisibleProperty, value); }
        }

        public DataTemplate PickerDayCellTemplate {
            get { return (DataTemplate)GetValue(PickerDayCellTemplateProperty); }
            set { SetValue(PickerDayCellTemplateProperty, value); }
        }
        public DataTemplate PickerDayOfWeekCellTemplate {
            get { return (DataTemplate)GetValue(PickerDayOfWeekCellTemplateProperty); }
            set { SetValue(PickerDayOfWeekCellTemplateProperty, value); }
        }
        public DataTemplate PickerMonthCellTemplate {
            get { return (DataTemplate)GetValue(PickerMonthCellTemplateProperty); }
            set { SetValue(PickerMonthCellTemplateProperty, value); }
        }
        public DataTemplate PickerYearCellTemplate {
            get { return (DataTemplate)GetValue(PickerYearCellTemplateProperty); }
            set { SetValue(PickerYearCellTemplateProperty, value); }
        }
        public CalendarDayCellAppearance PickerDayCellAppearance {
            get { return (CalendarDayCellAppearance)GetValue(PickerDayCellAppearanceProperty); }
            set { SetValue(PickerDayCellAppearanceProperty, value); }
        }
        public CalendarDayOfWeekCellAppearance PickerDayOfWeekCellAppearance {
            get { return (CalendarDayOfWeekCellAppearance)GetValue(PickerDayOfWeekCellAppearanceProperty); }
            set { SetValue(PickerDayOfWeekCellAppearanceProperty, value); }
        }
        public CalendarMonthCellAppearance PickerMonthCellAppearance {
            get { return (CalendarMonthCellAppearance)GetValue(PickerMonthCellAppearanceProperty); }
            set { SetValue(PickerMonthCellAppearanceProperty, value); }
        }
        public CalendarYearCellAppearance PickerYearCellAppearance {
            get { return (CalendarYearCellAppearance)GetValue(PickerYearCellAppearanceProperty); }
            set { SetValue(PickerYearCellAppearanceProperty, value); }
        }
        public CalendarHeaderAppearance PickerHeaderAppearance {
            get { return (CalendarHeaderAppearance)GetValue(PickerHeaderAppearanceProperty); }
            set { SetValue(PickerHeaderAppearanceProperty, value); }
        }
        public Thickness PickerPadding {
            get { return (Thickness)GetValue(PickerPaddingProperty); }
            set { SetValue(PickerPaddingProperty, value); }
        }
        public DataTemplate PickerButtonAreaTemplate {
            get { return (DataTemplate)GetValue(PickerButtonAreaTemplateProperty); }
            set { SetValue(PickerButtonAreaTemplateProperty, value); }
        }
        internal Color PickerButtonBackgroundColor {
            get { return (Color)GetValue(PickerButtonBackgroundColorProperty); }
            set { SetValue(PickerButtonBackgroundColorProperty, value); }
        }
        internal Color PickerButtonPressedBackgroundColor {
            get { return (Color)GetValue(PickerButtonPressedBackgroundColorProperty); }
            set { SetValue(PickerButtonPressedBackgroundColorProperty, value); }
        }
        internal Color PickerButtonTextColor {
            get { return (Color)GetValue(PickerButtonTextColorProperty); }
            set { SetValue(PickerButtonTextColorProperty, value); }
        }
        public bool UseNativePicker {
            get { return (bool)GetValue(UseNativePickerProperty); }
            set { SetValue(UseNativePickerProperty, value); }
        }
        internal bool SetDateOnShowDialog {
            get { return (bool)GetValue(SetDateOnShowDialogProperty); }
            set { SetValue(SetDateOnShowDialogProperty, value); }
        }
        /// <summary>
        /// The cast is valid because CreateActualAppearance returns a DateEditActualAppearance.
        /// </summary>
        new public DateEditActualAppearance ActualAppearance {
            get { return (DateEditActualAppearance)base.ActualAppearance; }
        }
        /// <summary>
        /// Assigned in OnBeforeCtor. It stays null until then, which is why all access goes through
        /// the property below.
        /// </summary>
        DXImageSourceConnector? dateIconImageSourceConnector;
        /// <summary>
        /// EnsureCtor is called first so the connector is created even when a property callback,
        /// such as the DateIcon change, fires before construction finishes. The null-forgiving
        /// operator assumes the field is set by the time EnsureCtor returns.
        /// </summary>
        DXImageSourceConnector DateIconImageSourceConnector {
            get { EnsureCtor(); return dateIconImageSourceConnector!; }
        }
        /// <summary>
        /// Creates the connector and subscribes to ActualSourceChanged. Every change in the
        /// resolved icon source then raises an icon property change for IconType.Date.
        /// </summary>
        protected override void OnBeforeCtor() {
            base.OnBeforeCtor();
            dateIconImageSourceConnector = new DXImageSourceConnector(this);
            dateIconImageSourceConnector.ActualSourceChanged += (s,e) => OnDateIconPropertyChanged(s);
        }
        /// <summary>
        /// Binding context changes are pushed to all five appearance objects, so bindings declared
        /// inside them resolve against the same context as the editor.
        /// </summary>
        protected override void OnBindingContextChanged() {
            base.OnBindingContextChanged();
            SetInheritedContext(PickerDayCellAppearance);
            SetInheritedContext(PickerMonthCellAppearance);
            SetInheritedContext(PickerYearCellAppearance);
            SetInheritedContext(PickerHeaderAppearance);
            SetInheritedContext(PickerDayOfWeekCellAppearance);
        }
        /// <summary>
        /// Returns the connector's resolved source, not the raw DateIcon value. The null-forgiving
        /// operator assumes a source exists.
        /// </summary>
        internal ImageSource GetDateIcon() {
            return DateIconImageSourceConnector.ActualSource.Source!;
        }
        /// <summary>
        /// Clearing the old object's Parent stops a replaced appearance from still referring to
        /// this editor. The new object gets this editor as Parent and the current binding context,
        /// the same step OnBindingContextChanged repeats later.
        /// </summary>
        void OnStyleChanged(AppearanceBase? oldValue, AppearanceBase? newValue) {
            if(oldValue != null) {
                oldValue.Parent = null;
            }
            if(newValue != null) {
                newValue.Parent = this;
                SetInheritedContext(newValue);
            }
        }
        /// <summary>
        /// Runs after the Date coercion, so handlers see the stored, clamped value. The event is
        /// raised before the command executes. It also runs when OnMinDateChanged or
        /// OnMaxDateChanged pull Date into range.
        /// </summary>
        protected virtual void OnDateChanged() {
            DateChanged?.Invoke(this, EventArgs.Empty);
            ExecuteCommand(DateChangedCommand, DateChangedCommandParameter);
        }
        /// <summary>
        /// Coercion of Date happens only when Date is set, so an existing Date must be re-checked
        /// here when MinDate rises. For example, if Date is the 5th of a month and MinDate becomes
        /// the 8th, Date is set to the 8th and DateChanged fires. A null Date is left null.
        /// </summary>
        void OnMinDateChanged() {
            if(Date == null)
                return;
            if(Date < MinDate)
                Date = MinDate;
        }
        /// <summary>
        /// Mirror of OnMinDateChanged. A stored Date later than the new MaxDate is pulled down to
        /// MaxDate, and a null Date is left untouched.
        /// </summary>
        void OnMaxDateChanged() {
            if(Date == null)
                return;
            if(Date > MaxDate)
                Date = MaxDate;
        }
        /// <summary>
        /// Supplies the derived appearance type that the ActualAppearance property casts to.
        /// </summary>
        protected override EditBaseActualAppearance CreateActualAppearance() {
            return new DateEditActualAppearance(this);
        }
        public event EventHandler? DateChanged;
        public event EventHandler<DisableDateEventArgs>? PickerDisableDate;
        public event EventHandler<CustomDayOfWeekCellAppearanceEventArgs>? PickerCustomDayOfWeekCellAppearance;
        public event EventHandler<CustomSelectableCellAppearanceEventArgs>? PickerCustomDayCellAppearance;
        public event EventHandler<CustomSelectableCellAppearanceEventArgs>? PickerCustomMonthCellAppearance;
        public event EventHandler<CustomSelectableCellAppearanceEventArgs>? PickerCustomYearCellAppearance;

        /// <summary>
        /// Internal notification raised only by FinishEdit. Nothing happens when no one is
        /// subscribed.
        /// </summary>
        internal event EventHandler? RaiseForceChange;

        /// <summary>
        /// True when at least one DateIconClicked handler is attached or DateIconCommand is set.
        /// </summary>
        bool IDateEditController.HasDateIconClickedHandler {
            get { return dateIconClicked != null || DateIconCommand != null; }
        }
        /// <summary>
        /// The event handlers run first on a fresh HandledEventArgs. The command is then executed
        /// whether or not a handler set Handled. The result reflects only the event handlers, since
        /// the command cannot mark the click handled.
        /// </summary>
        bool IDateEditController.SendDateIconClicked() {
            HandledEventArgs e = new HandledEventArgs();
            dateIconClicked?.Invoke(this, e);
            ExecuteCommand(DateIconCommand, DateIconCommandParameter);
            return e.Handled;
        }
        /// <summary>
        /// This method and the Raise methods below pass calendar customization arguments to the
        /// matching public event with this editor as sender. Subscribers change the shared argument
        /// object, so the caller reads their changes from it afterwards.
        /// </summary>
        internal void RaiseCalendarCustomYearCellAppearance(CustomSelectableCellAppearanceEventArgs e) {
            PickerCustomYearCellAppearance?.Invoke(this, e);
        }
        internal void RaiseCalendarCustomMonthCellAppearance(CustomSelectableCellAppearanceEventArgs e) {
            PickerCustomMonthCellAppearance?.Invoke(this, e);
        }
        internal void RaiseCalendarCustomDayCellAppearance(CustomSelectableCellAppearanceEventArgs e) {
            PickerCustomDayCellAppearance?.Invoke(this, e);
        }
        internal void RaiseCalendarCustomDayOfWeekCellAppearance(CustomDayOfWeekCellAppearanceEventArgs e) {
            PickerCustomDayOfWeekCellAppearance?.Invoke(this, e);
        }
        /// <summary>
        /// Handlers receive the DisableDateEventArgs instance and report their decision through it.
        /// With no subscribers the arguments come back unchanged.
        /// </summary>
        internal void RaiseCalendarDisableDate(DisableDateEventArgs e) {
            PickerDisableDate?.Invoke(this, e);
        }
        /// <summary>
        /// Ending an edit only raises RaiseForceChange with a new EventArgs, and does nothing when
        /// no one has subscribed.
        /// </summary>
        internal override void FinishEdit() {
            RaiseForceChange?.Invoke(this, new EventArgs());
        }
        #region IconProperties
        /// <summary>
        /// The sender from the connector is ignored. Every resolved-source change reports DateIcon
        /// under IconType.Date.
        /// </summary>
        void OnDateIconPropertyChanged(object sender) {
            RaiseIconPropertyChanged(IconType.Date, nameof(DateIcon));
        }
        /// <summary>
        /// Backing delegate for DateIconClicked. It is also read by HasDateIconClickedHandler and
        /// SendDateIconClicked.
        /// </summary>
        HandledEventHandler? dateIconClicked;
        /// <summary>
        /// Both add and remove announce a possible change of HasDateIconClickedHandler through
        /// RaiseIconClickedHandledChanged. The announcement is made even when a removed handler was
        /// never attached.
        /// </summary>
        public event HandledEventHandler DateIconClicked {
            add {
                dateIconClicked += value;
                RaiseIconClickedHandledChanged(IconType.Date);
            }
            remove {
                dateIconClicked -= value;
                RaiseIconClickedHandledChanged(IconType.Date);
            }
        }
        #endregion
    }
}
