/*
 * Defines a grid column for decimal data whose cells are edited with a NumericEdit. Range, step,
 * looping, null and icon settings are bindable properties on the column; SetupEditor copies them
 * into each new editor, and SubscribeEditorCore then hooks that editor's ValueChanged event.
 * Values return from the editor through GetEditValue and reach it through
 * UpdateEditableViewContent, which parses any cell value from its text form. When isAutoRow is
 * true the setup differs: nulls are always allowed, the editor starts at zero, and its changes go
 * to a different handler.
 */
using System;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataGrid.Internal;
using DevExpress.Maui.Editors;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using DevExpress.Data.Utils;

namespace DevExpress.Maui.DataGrid {
    public class NumberColumn : TextColumnBase {
        /// <summary>
        /// Registers the bindable properties below for NumberColumn. The second argument of each
        /// Create call is the default value, so MinValue and MaxValue default to the full decimal
        /// range and StepValue defaults to 1.
        /// </summary>
        static readonly BPRegistrar<NumberColumn> builder = new BPRegistrar<NumberColumn>();
        public static readonly BindableProperty MinValueProperty = builder.Create<decimal>(nameof(MinValue), decimal.MinValue);
        public static readonly BindableProperty MaxValueProperty = builder.Create<decimal>(nameof(MaxValue), decimal.MaxValue);
        public static readonly BindableProperty StepValueProperty = builder.Create<decimal>(nameof(StepValue), 1.0M);
        public static readonly BindableProperty MaxDecimalDigitCountProperty = builder.Create<int>(nameof(MaxDecimalDigitCount), -1);
        public static readonly BindableProperty AllowLoopingProperty = builder.Create<bool>(nameof(AllowLooping), true);
        public static readonly BindableProperty SelectValueOnFocusProperty = builder.Create<bool>(nameof(SelectValueOnFocus), false);
        public static readonly BindableProperty AllowNullValueProperty = builder.Create<bool>(nameof(AllowNullValue), false);
        public static readonly BindableProperty UpDownIconAlignmentProperty = builder.Create<UpDownIconAlignment>(nameof(UpDownIconAlignment), default(UpDownIconAlignment));
        public static readonly BindableProperty IsUpDownIconVisibleProperty = builder.Create(nameof(IsUpDownIconVisible), false);
        internal static new void Init() { }

        public decimal MinValue {
            get { return (decimal)GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); }
        }
        public decimal MaxValue {
            get { return (decimal)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }
        public decimal StepValue {
            get { return (decimal)GetValue(StepValueProperty); }
            set { SetValue(StepValueProperty, value); }
        }
        public int MaxDecimalDigitCount {
            get { return (int)GetValue(MaxDecimalDigitCountProperty); }
            set { SetValue(MaxDecimalDigitCountProperty, value); }
        }
        public bool AllowLooping {
            get { return (bool)GetValue(AllowLoopingProperty); }
            set { SetValue(AllowLoopingProperty, value); }
        }
        public bool SelectValueOnFocus {
            get { return (bool)GetValue(SelectValueOnFocusProperty); }
            set { SetValue(SelectValueOnFocusProperty, value); }
        }
        public bool AllowNullValue {
            get { return (bool)GetValue(AllowNullValueProperty); }
            set { SetValue(AllowNullValueProperty, value); }
        }
        public UpDownIconAlignment UpDownIconAlignment {
            get { return (UpDownIconAlignment)GetValue(UpDownIconAlignmentProperty); }
            set { SetValue(UpDownIconAlignmentProperty, value); }
        }
        public bool IsUpDownIconVisible {
            get { return (bool)GetValue(IsUpDownIconVisibleProperty); }
            set { SetValue(IsUpDownIconVisibleProperty, value); }
        }

        /// <summary>
        /// Numbers are auto-filtered with the Equal condition by default.
        /// </summary>
        protected override DataFilterCondition DefaultAutoFilterCondition => DataFilterCondition.Equal;

        /// <summary>
        /// Aligns numbers to the end side of the cell by default.
        /// </summary>
        protected override TextAlignment GetDefaultHorizontalContentAlignment() {
            return TextAlignment.End;
        }

        /// <summary>
        /// The isAutoRow flag does not change the editor type. Both cases get a fresh NumericEdit,
        /// which SetupEditor configures afterwards.
        /// </summary>
        protected override VisualElement CreateEditorCore(bool isAutoRow) {
            return new NumericEdit();
        }

        /// <summary>
        /// Runs the base setup first and then copies the column settings onto the editor. The cast
        /// assumes the view came from CreateEditorCore; a view of any other type throws
        /// InvalidCastException.
        /// </summary>
        protected override void SetupEditor(VisualElement editableView, bool isAutoRow) {
            base.SetupEditor(editableView, isAutoRow);
            var numericEdit = (NumericEdit)editableView;
            numericEdit.DisplayFormat = DisplayFormat;
            numericEdit.MinValue = MinValue;
            numericEdit.MaxValue = MaxValue;
            numericEdit.AllowLooping = AllowLooping;
            // The auto row always accepts null, whatever AllowNullValue says.
            numericEdit.AllowNullValue = isAutoRow || AllowNullValue;
            numericEdit.StepValue = StepValue;
            numericEdit.MaxDecimalDigitCount = MaxDecimalDigitCount;
            numericEdit.SelectValueOnFocus = SelectValueOnFocus;
            numericEdit.IsUpDownIconVisible = IsUpDownIconVisible;
            numericEdit.UpDownIconAlignment = UpDownIconAlignment;
            // Runs last, so the starting value 0 is assigned only after MinValue, MaxValue,
            // AllowNullValue and the other settings are already on the editor.
            if(isAutoRow) numericEdit.Value = 0;
        }

        /// <summary>
        /// Both branches attach a handler whose lambdas receive the column as parameter x instead
        /// of capturing this. Each also supplies a detach delegate that removes the handler from
        /// the NumericEdit that raised the event. For regular rows the handler forwards to
        /// OnValueChanged with the original sender and arguments; for the auto row it forwards to
        /// OnEditorValueChanged with only the editor.
        /// </summary>
        protected override void SubscribeEditorCore(VisualElement editableView, bool isAutoRow) {
            var numericEdit = (NumericEdit)editableView;
            if(!isAutoRow) {
                WeakEventHandler<NumberColumn, EventArgs, EventHandler> weakEventHandler = new WeakEventHandler<NumberColumn, EventArgs, EventHandler>(
                    this, (NumberColumn x, object s, EventArgs e) => { x.OnValueChanged(s, e); },
                    (wh, sender) => { ((NumericEdit)sender).ValueChanged -= wh.Handler; },
                    (wh) => new EventHandler(wh.OnEvent));
                numericEdit.ValueChanged += weakEventHandler.Handler;
            } else {
                WeakEventHandler<NumberColumn, EventArgs, EventHandler> weakEventHandler = new WeakEventHandler<NumberColumn, EventArgs, EventHandler>(
                  this, (NumberColumn x, object s, EventArgs e) => { x.OnEditorValueChanged((VisualElement)s); },
                  (wh, sender) => { ((NumericEdit)sender).ValueChanged -= wh.Handler; },
                  (wh) => new EventHandler(wh.OnEvent));
                numericEdit.ValueChanged += weakEventHandler.Handler;
            }
        }

        internal override object GetEditValue(VisualElement editableView) {
            return ((NumericEdit)editableView).Value;
        }

        /// <summary>
        /// Converts any cell value to a decimal through its text form, using decimal.TryParse with
        /// the current culture. For example, the int 42 becomes "42" and then 42m. A null value, or
        /// text such as "abc", fails to parse, and the editor's Value is set to null.
        /// </summary>
        internal override void UpdateEditableViewContent(VisualElement editableView, object value) {
            decimal? GetDecimalValue(string stringValue) {
                if(decimal.TryParse(stringValue, out decimal d)) return d;
                return null;
            }
            decimal? decimalValue = GetDecimalValue(value?.ToString());
            ((NumericEdit)editableView).Value = decimalValue;
        }

        /// <summary>
        /// Moves keyboard focus to the first focusable element inside the editor when the editable
        /// view opens.
        /// </summary>
        internal override void OnOpenEditableView(VisualElement editableView) {
            InputHelper.FocusFirstFocusable(editableView, true);
        }

        /// <summary>
        /// Double dispatch: calls the visitor's overload for NumberColumn.
        /// </summary>
        internal override void Accept(IGridColumnVisitor visitor) {
            visitor.Visit(this);
        }
    }
}
