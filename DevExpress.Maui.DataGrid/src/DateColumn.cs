/*
 * Acts as a grid column for date values. It holds bindable settings for the date range, the
 * picker's look and the date icon, and copies them onto a new DateEdit each time an editor is
 * created. SubscribeEditorCore then hooks the editor's picker appearance and date-disabling events
 * so they are re-raised through this column's own events. It also routes date changes differently
 * for the auto row and for ordinary cells. Editing is treated as finished only when the picker
 * closes, and values move between cell and editor as a nullable DateTime.
 */
#nullable enable
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq.Expressions;
using DevExpress.Data.Utils;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataGrid.Internal;
using DevExpress.Maui.Editors;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.DataGrid {
    public class DateColumn : TextColumnBase {        
        internal static new void Init() { }
        /// <summary>
        /// Registers every bindable property below against DateColumn; each Create call takes the
        /// property name, an optional default and a binding mode.
        /// </summary>
        static readonly BPRegistrar<DateColumn> builder = new BPRegistrar<DateColumn>();
        /// <summary>
        /// Defaults to DateTime.MinValue, and MaxDate below defaults to DateTime.MaxValue, so the
        /// editor has no range limit until one is set.
        /// </summary>
        public static readonly BindableProperty MinDateProperty = builder.Create<DateTime>(nameof(MinDate), DateTime.MinValue, bindingMode: BindingMode.OneWay);
        public static readonly BindableProperty MaxDateProperty = builder.Create<DateTime>(nameof(MaxDate), DateTime.MaxValue, bindingMode: BindingMode.OneWay);
        public static readonly BindableProperty UseNativePickerProperty = builder.Create<bool>(nameof(UseNativePicker), bindingMode: BindingMode.OneWay);
        /// <summary>
        /// This is the only property here registered as TwoWay; every other one is OneWay.
        /// </summary>
        public static readonly BindableProperty PickerActiveViewTypeProperty = builder.Create<DXCalendarViewType>(nameof(PickerActiveViewType), bindingMode: BindingMode.TwoWay);
        /// <summary>
        /// The default is read from CurrentCulture once, when the static field is initialized, so a
        /// later culture change does not alter it.
        /// </summary>
        public static readonly BindableProperty PickerFirstDayOfWeekProperty = builder.Create<DayOfWeek>(nameof(PickerFirstDayOfWeek), CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek, bindingMode: BindingMode.OneWay);
        public static readonly BindableProperty PickerShowTrailingDaysProperty = builder.Create<bool>(nameof(PickerShowTrailingDays), bindingMode: BindingMode.OneWay);
        /// <summary>
        /// DateTime.Today is captured once, when the type is initialized, so the default does not
        /// move forward if the app keeps running past midnight.
        /// </summary>
        public static readonly BindableProperty PickerDisplayDateProperty = builder.Create<DateTime>(nameof(PickerDisplayDate), DateTime.Today, bindingMode: BindingMode.OneWay);
        public static readonly BindableProperty PickerButtonAreaTemplateProperty = builder.Create<DataTemplate?>(nameof(PickerButtonAreaTemplate), bindingMode: BindingMode.OneWay);
        public static readonly BindableProperty PickerClearButtonVisibleProperty = builder.Create<bool>(nameof(PickerClearButtonVisible), bindingMode: BindingMode.OneWay);
        public static readonly BindableProperty IsDateIconVisibleProperty = builder.Create<bool>(nameof(IsDateIconVisible), bindingMode: BindingMode.OneWay);

        public DateTime MinDate {
            get { return (DateTime)GetValue(MinDateProperty); }
            set { SetValue(MinDateProperty, value); }
        }
        public DateTime MaxDate {
            get { return (DateTime)GetValue(MaxDateProperty); }
            set { SetValue(MaxDateProperty, value); }
        }
        public bool UseNativePicker {
            get { return (bool)GetValue(UseNativePickerProperty); }
            set { SetValue(UseNativePickerProperty, value); }
        }
        public DXCalendarViewType PickerActiveViewType {
            get { return (DXCalendarViewType)GetValue(PickerActiveViewTypeProperty); }
            set { SetValue(PickerActiveViewTypeProperty, value); }
        }
        public DayOfWeek PickerFirstDayOfWeek {
            get { return (DayOfWeek)GetValue(PickerFirstDayOfWeekProperty); }
            set { SetValue(PickerFirstDayOfWeekProperty, value); }
        }
        public bool PickerShowTrailingDays {
            get { return (bool)GetValue(PickerShowTrailingDaysProperty); }
            set { SetValue(PickerShowTrailingDaysProperty, value); }
        }
        public DateTime PickerDisplayDate {
            get { return (DateTime)GetValue(PickerDisplayDateProperty); }
            set { SetValue(PickerDisplayDateProperty, value); }
        }
        public DataTemplate? PickerButtonAreaTemplate {
            get { return (DataTemplate?)GetValue(PickerButtonAreaTemplateProperty); }
            set { SetValue(PickerButtonAreaTemplateProperty, value); }
        }
        public bool PickerClearButtonVisible {
            get { return (bool)GetValue(PickerClearButtonVisibleProperty); }
            set { SetValue(PickerClearButtonVisibleProperty, value); }
        }
        public bool IsDateIconVisible {
            get { return (bool)GetValue(IsDateIconVisibleProperty); }
            set { SetValue(IsDateIconVisibleProperty, value); }
        }
        /// <summary>
        /// These events are raised only by the On... forwarders at the end of the class, and the
        /// sender passed on is the DateEdit, not the column.
        /// </summary>
        public event EventHandler<DisableDateEventArgs>? PickerDisableDate;
        public event EventHandler<CustomDayOfWeekCellAppearanceEventArgs>? PickerCustomDayOfWeekCellAppearance;
        public event EventHandler<CustomSelectableCellAppearanceEventArgs>? PickerCustomDayCellAppearance;
        public event EventHandler<CustomSelectableCellAppearanceEventArgs>? PickerCustomMonthCellAppearance;
        public event EventHandler<CustomSelectableCellAppearanceEventArgs>? PickerCustomYearCellAppearance;

        /// <summary>
        /// Uses DateEquals when FilterMode is Value and plain Equals for any other mode.
        /// </summary>
        protected override DataFilterCondition DefaultAutoFilterCondition => FilterMode != DataFilterMode.Value ? DataFilterCondition.Equals : DataFilterCondition.DateEquals;
        /// <summary>
        /// Returns "d", the .NET standard short-date format specifier.
        /// </summary>
        protected override string GetDefaultDisplayText() => "d";
        /// <summary>
        /// Maps Default to DateRange and passes any explicitly chosen interval through unchanged.
        /// </summary>
        protected override DataGroupInterval CalculateActualColumnGroupInterval() => GroupInterval == DataGroupInterval.Default ? DataGroupInterval.DateRange : GroupInterval;

        /// <summary>
        /// Builds a fresh DateEdit on every call; isAutoRow makes no difference to the editor type.
        /// </summary>
        protected override VisualElement CreateEditorCore(bool isAutoRow) {
            return new DateEdit();
        }
        /// <summary>
        /// Calls the base setup first and then copies the column's settings. Values are copied
        /// once, so later changes to column properties do not reach an editor that already exists.
        /// </summary>
        protected override void SetupEditor(VisualElement editableView, bool isAutoRow) {
            base.SetupEditor(editableView, isAutoRow);
            DateEdit dateEdit = (DateEdit)editableView;
            EditorsHelper.UpdateValueOnFocus(dateEdit, false);
            dateEdit.UseNativePicker = UseNativePicker;
            dateEdit.PickerFirstDayOfWeek = PickerFirstDayOfWeek;
            dateEdit.PickerShowTrailingDays = PickerShowTrailingDays;
            dateEdit.PickerDisplayDate = PickerDisplayDate;
            dateEdit.PickerButtonAreaTemplate = PickerButtonAreaTemplate;
            dateEdit.PickerActiveViewType = PickerActiveViewType;
            dateEdit.DisplayFormat = DisplayFormat;
            dateEdit.MinDate = MinDate;
            dateEdit.MaxDate = MaxDate;
            dateEdit.IsDateIconVisible = IsDateIconVisible;
            ((EditBase)dateEdit).IsEndIconVisible = false;
            ((EditBase)dateEdit).IsStartIconVisible = false;
            // In the auto row the clear button is always shown; for example, with isAutoRow true
            // and PickerClearButtonVisible false, it is still visible.
            dateEdit.PickerClearButtonVisible = isAutoRow || PickerClearButtonVisible;
        }
        /// <summary>
        /// Must run after SetupEditor has typed the view as a DateEdit, because every handler here
        /// casts to DateEdit.
        /// </summary>
        protected override void SubscribeEditorCore(VisualElement editableView, bool isAutoRow) {
            DateEdit dateEdit = (DateEdit)editableView;
            // This subscription is removed inside OnEditorCompletedAction once the picker closes,
            // so it fires a completion only once per editor.
            dateEdit.PropertyChanged += OnEditorCompletedAction;
            // Each WeakEventHandler receives the column, a lambda that calls the matching
            // forwarder on it, and a lambda that unsubscribes its own Handler from the DateEdit.
            dateEdit.PickerCustomDayCellAppearance += new WeakEventHandler<DateColumn, CustomSelectableCellAppearanceEventArgs, EventHandler<CustomSelectableCellAppearanceEventArgs>>(this, (x, s, e) => x.OnPickerCustomDayCellAppearance(s, e), (wh, x) => ((DateEdit)x).PickerCustomDayCellAppearance -= wh.Handler, wh => wh.OnEvent).Handler;
            dateEdit.PickerCustomDayOfWeekCellAppearance += new WeakEventHandler<DateColumn, CustomDayOfWeekCellAppearanceEventArgs, EventHandler<CustomDayOfWeekCellAppearanceEventArgs>>(this, (x, s, e) => x.OnPickerCustomDayOfWeekCellAppearance(s, e), (wh, x) => ((DateEdit)x).PickerCustomDayOfWeekCellAppearance -= wh.Handler, wh => wh.OnEvent).Handler;
            dateEdit.PickerCustomMonthCellAppearance += new WeakEventHandler<DateColumn, CustomSelectableCellAppearanceEventArgs, EventHandler<CustomSelectableCellAppearanceEventArgs>>(this, (x, s, e) => x.OnPickerCustomMonthCellAppearance(s, e), (wh, x) => ((DateEdit)x).PickerCustomMonthCellAppearance -= wh.Handler, wh => wh.OnEvent).Handler;
            dateEdit.PickerCustomYearCellAppearance += new WeakEventHandler<DateColumn, CustomSelectableCellAppearanceEventArgs, EventHandler<CustomSelectableCellAppearanceEventArgs>>(this, (x, s, e) => x.OnPickerCustomYearCellAppearance(s, e), (wh, x) => ((DateEdit)x).PickerCustomYearCellAppearance -= wh.Handler, wh => wh.OnEvent).Handler;
            dateEdit.PickerDisableDate += new WeakEventHandler<DateColumn, DisableDateEventArgs, EventHandler<DisableDateEventArgs>>(this, (x, s, e) => x.OnPickerDisableDate(s, e), (wh, x) => ((DateEdit)x).PickerDisableDate -= wh.Handler, wh => wh.OnEvent).Handler;
            // Ordinary cells send date changes to OnValueChanged and return early; only the auto
            // row falls through to the second DateChanged subscription.
            if(!isAutoRow) {
                dateEdit.DateChanged += new WeakEventHandler<DateColumn, System.EventArgs, System.EventHandler>(this, (x, s, e) => x.OnValueChanged(s, e), (wh, x) => ((DateEdit)x).DateChanged -= wh.Handler, wh => wh.OnEvent).Handler;
                return;
            }            
            // For the auto row, the changed editor itself is passed to OnEditorValueChanged in
            // place of the event arguments.
            dateEdit.DateChanged += new WeakEventHandler<DateColumn, System.EventArgs, System.EventHandler>(this, (x, s, e) => { x.OnEditorValueChanged((VisualElement)s); }, (wh, x) => ((DateEdit)x).DateChanged -= wh.Handler, wh => wh.OnEvent).Handler;            
        }
        /// <summary>
        /// Ignores every property change except IsPickerShown, and ignores that one too while the
        /// picker is still open. Only a change to false completes the edit and detaches this
        /// handler.
        /// </summary>
        protected override void OnEditorCompletedAction(object sender, System.EventArgs e) {
            DateEdit dateEdit = (DateEdit)sender;
            if((e as PropertyChangedEventArgs)?.PropertyName != "IsPickerShown" || dateEdit.IsPickerShown) return;
            base.OnEditorCompletedAction(sender, e);
            dateEdit.PropertyChanged -= OnEditorCompletedAction;
        }
        /// <summary>
        /// Returns the editor's Date exactly as it is, so an empty picker gives back no date.
        /// </summary>
        internal override object? GetEditValue(VisualElement editableView) {
            return ((DateEdit)editableView).Date;
        }
        /// <summary>
        /// Focuses the editor before opening its picker; the edit then stays active until
        /// OnEditorCompletedAction sees the picker close.
        /// </summary>
        internal override void OnOpenEditableView(VisualElement editableView) {
            editableView.Focus();
            ((DateEdit)editableView).IsPickerShown = true;
        }
        /// <summary>
        /// Values that are not DateTime become null through the "as" cast; for example, a string
        /// cell value clears the editor's date.
        /// </summary>
        internal override void UpdateEditableViewContent(VisualElement editableView, object? value) {
            ((DateEdit)editableView).Date = value as DateTime?;
        }
        /// <summary>
        /// Each forwarder passes the editor's sender and arguments through unchanged and does
        /// nothing when no handler is attached.
        /// </summary>
        internal void OnPickerCustomDayCellAppearance(object sender, DevExpress.Maui.Editors.CustomSelectableCellAppearanceEventArgs e) => PickerCustomDayCellAppearance?.Invoke(sender, e);
        internal void OnPickerCustomDayOfWeekCellAppearance(object sender, DevExpress.Maui.Editors.CustomDayOfWeekCellAppearanceEventArgs e) => PickerCustomDayOfWeekCellAppearance?.Invoke(sender, e);
        internal void OnPickerCustomMonthCellAppearance(object sender, DevExpress.Maui.Editors.CustomSelectableCellAppearanceEventArgs e) => PickerCustomMonthCellAppearance?.Invoke(sender, e);
        internal void OnPickerCustomYearCellAppearance(object sender, DevExpress.Maui.Editors.CustomSelectableCellAppearanceEventArgs e) => PickerCustomYearCellAppearance?.Invoke(sender, e);
        internal void OnPickerDisableDate(object sender, DevExpress.Maui.Editors.DisableDateEventArgs e) => PickerDisableDate?.Invoke(sender, e);
        /// <summary>
        /// Double dispatch: the visitor picks its DateColumn overload from the static type of this.
        /// </summary>
        internal override void Accept(IGridColumnVisitor visitor) => visitor.Visit(this);
    }
}
