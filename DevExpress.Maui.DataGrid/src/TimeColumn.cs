/*
 * Grid column that edits time values with a TimeEdit editor and copies its format mode and icon
 * settings to that editor. Editing opens the picker at once, and the edit completes when the
 * picker closes. The chosen value is read back as a DateTime or a TimeSpan to match the column's
 * data type. Changing TimeFormatMode re-notifies DisplayFormat because the default display text
 * switches between 24-hour and 12-hour patterns.
 */
namespace DevExpress.Maui.DataGrid {
    using System;
    using System.ComponentModel;
    using DevExpress.Data;
    using DevExpress.Maui.Core;
    using DevExpress.Maui.DataGrid.Internal;
    using DevExpress.Maui.Editors.Internal;
    public class TimeColumn : TextColumnBase {
        static readonly Core.Internal.BPRegistrar<TimeColumn> registrar = new Core.Internal.BPRegistrar<TimeColumn>();
        internal new static void Init() { }
        public static readonly BindableProperty TimeFormatModeProperty = registrar.Create<Editors.TimeFormatMode>("TimeFormatMode", Editors.TimeFormatMode.Auto, (x, ov, nv) => x.OnTimeFormatModeChanged());
        public static readonly BindableProperty IsTimeIconVisibleProperty = registrar.Create<bool>("IsTimeIconVisible", false);
        
        public Editors.TimeFormatMode TimeFormatMode {
            get { return (Editors.TimeFormatMode)GetValue(TimeFormatModeProperty); }
            set { SetValue(TimeFormatModeProperty, value); }
        }
        public bool IsTimeIconVisible {
            get { return (bool)GetValue(IsTimeIconVisibleProperty); }
            set { SetValue(IsTimeIconVisibleProperty, value); }
        }
        protected override DataFilterCondition DefaultAutoFilterCondition => FilterMode == DataFilterMode.DateTime 
            ? DataFilterCondition.Between : DataFilterCondition.Equals;

        protected override string GetDefaultDisplayText() => EditorsHelper.GetIs24HourFormat(TimeFormatMode) ? "HH:mm" : "hh:mm tt";
        /// <summary>
        /// Default maps to None, so rows group by the exact stored value and not by a date-based
        /// interval.
        /// </summary>
        protected override DataGroupInterval CalculateActualColumnGroupInterval() {
            if (GroupInterval == DataGroupInterval.Default)
                return DataGroupInterval.None;
            return GroupInterval;
        }
        protected virtual void OnTimeFormatModeChanged() => OnPropertyChanged(DisplayFormatProperty.PropertyName);
        protected override VisualElement CreateEditorCore(bool isAutoRow) {
            return new Editors.TimeEdit();
        }
        protected override void SetupEditor(VisualElement editableView, bool isAutoRow) {
            base.SetupEditor(editableView, isAutoRow);
            var timeEdit = (Editors.TimeEdit)editableView;
            EditorsHelper.UpdateValueOnFocus(timeEdit, false);
            timeEdit.TimeFormatMode = TimeFormatMode;
            timeEdit.IsTimeIconVisible = IsTimeIconVisible;
            timeEdit.IsEndIconVisible = false;
            timeEdit.IsStartIconVisible = false;
        }
        /// <summary>
        /// Editor events go through weak handlers so the editor does not keep the column alive; the
        /// removal callback detaches them from TimeChanged. Auto rows report changes through
        /// OnEditorValueChanged, and other rows through OnValueChanged.
        /// </summary>
        protected override void SubscribeEditorCore(VisualElement editableView, bool isAutoRow) {
            var timeEdit = (Editors.TimeEdit)editableView;
            timeEdit.PropertyChanged += OnEditorCompletedAction;
            if(isAutoRow)
                timeEdit.TimeChanged += new DevExpress.Data.Utils.WeakEventHandler<TimeColumn, EventArgs, EventHandler>(this, (x, s, e) => x.OnEditorValueChanged((VisualElement)s), (wh, x) => ((Editors.TimeEdit)x).TimeChanged -= wh.Handler, wh => wh.OnEvent).Handler;
            else
                timeEdit.TimeChanged += new DevExpress.Data.Utils.WeakEventHandler<TimeColumn, EventArgs, EventHandler>(this, (x, s, e) => x.OnValueChanged(s, e), (wh, x) => ((Editors.TimeEdit)x).TimeChanged -= wh.Handler, wh => wh.OnEvent).Handler;
        }
        /// <summary>
        /// Ignores every property change except IsPickerShown turning false, which means the picker
        /// closed. Completion then runs once and the handler is detached, so reopening the picker
        /// does not complete the edit again unless SubscribeEditorCore runs again.
        /// </summary>
        protected override void OnEditorCompletedAction(object sender, EventArgs e) {
            var timeEdit = (Editors.TimeEdit)sender;
            if((e as PropertyChangedEventArgs)?.PropertyName != nameof(Editors.TimeEdit.IsPickerShown) || timeEdit.IsPickerShown) return;
            base.OnEditorCompletedAction(sender, e);
            timeEdit.PropertyChanged -= OnEditorCompletedAction;
        }
        /// <summary>
        /// Returns Time when a DateTime can be assigned to the column type, as with DateTime or
        /// object columns; otherwise returns TimeSpan, as for a TimeSpan column.
        /// </summary>
        internal override object GetEditValue(VisualElement editableView) {
            Type columnType = GetColumnDataType();
            var timeEdit = editableView as Editors.TimeEdit;
            if(columnType.IsAssignableFrom(typeof(DateTime)))
                return timeEdit.Time;
            else
                return timeEdit.TimeSpan;
        }
        /// <summary>
        /// Focus comes first, then the picker is shown; OnEditorCompletedAction waits for this
        /// picker to close.
        /// </summary>
        internal override void OnOpenEditableView(VisualElement editableView) {
            editableView.Focus();
            (editableView as Editors.TimeEdit).IsPickerShown = true;
        }
        /// <summary>
        /// Null clears the time and a DateTime sets Time. Any other value is cast to a nullable
        /// TimeSpan, and that cast throws InvalidCastException for other types.
        /// </summary>
        internal override void UpdateEditableViewContent(VisualElement editableView, object value) {
            var timeEdit = (Editors.TimeEdit)editableView;
            if(value is null)
                timeEdit.Time = null;
            else if(value is DateTime time)
                timeEdit.Time = time;
            else
                timeEdit.TimeSpan = (TimeSpan?)value;
        }
        internal override void Accept(IGridColumnVisitor visitor) {
            visitor.Visit(this);
        }
    }
}
