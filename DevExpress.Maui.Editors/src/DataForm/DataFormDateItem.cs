/*
 * Provides a data form item that sets up a DateEdit date editor and keeps it in sync with the
 * item's own settings. The static constructor registers one bindable property per setting, with
 * its default. The attribute-based constructor copies over only the values that the attribute
 * marks as set. CreateEditor builds the DateEdit and hooks the item's handlers to the editor's
 * picker events, which the item passes on through its own public events. RegisterMapper adds
 * item-to-editor mappings on top of the base mapper, and it casts the editor to DateEdit, so it
 * must receive an editor made by CreateEditor.
 */
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataForm.Internal;
using PropertyMapper = DevExpress.Maui.DataForm.Internal.PropertyMapper;
using DevExpress.Maui.Editors;
using Microsoft.Maui.Controls;
using System;
using System.Globalization;

namespace DevExpress.Maui.DataForm {
    public class DataFormDateItem : DataFormTextItemBase {
        public static readonly BindableProperty PickerActiveViewTypeProperty;
        public static readonly BindableProperty PickerFirstDayOfWeekProperty;
        public static readonly BindableProperty PickerShowTrailingDaysProperty;
        public static readonly BindableProperty PickerDisplayDateProperty;
        public static readonly BindableProperty PickerButtonAreaTemplateProperty;
        public static readonly BindableProperty PickerClearButtonVisibleProperty;
        public static readonly BindableProperty MinDateProperty;
        public static readonly BindableProperty MaxDateProperty;
        public static readonly BindableProperty UseNativePickerProperty;
        public static readonly BindableProperty AutofillContentTypeProperty;
        public static readonly BindableProperty DisplayFormatProperty;
        /// <summary>
        /// The body is empty on purpose: calling any static member of a type with an explicit
        /// static constructor runs that constructor first, so Init is a way to make sure the
        /// bindable properties below are registered.
        /// </summary>
        internal static void Init() { }
        public event EventHandler<DisableDateEventArgs> PickerDisableDate;
        public event EventHandler<CustomDayOfWeekCellAppearanceEventArgs> PickerCustomDayOfWeekCellAppearance;
        public event EventHandler<CustomSelectableCellAppearanceEventArgs> PickerCustomDayCellAppearance;
        public event EventHandler<CustomSelectableCellAppearanceEventArgs> PickerCustomMonthCellAppearance;
        public event EventHandler<CustomSelectableCellAppearanceEventArgs> PickerCustomYearCellAppearance;
        /// <summary>
        /// Registers every bindable property with its default value. MinDate and MaxDate start at
        /// the full DateTime range, so by default no dates fall outside the limits.
        /// </summary>
        static DataFormDateItem() {
            var registrator = new BPRegistrar<DataFormDateItem>();
            PickerActiveViewTypeProperty = registrator.Create("PickerActiveViewType", DXCalendarViewType.Month);
            // The culture is read once, when the static constructor runs, so changing
            // CurrentCulture later does not change this default.
            PickerFirstDayOfWeekProperty = registrator.Create("PickerFirstDayOfWeek", CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek);
            // DateTime.Today is evaluated once, at type initialization. For example, an app that
            // is still running past midnight keeps the earlier day as the default display date.
            PickerDisplayDateProperty = registrator.Create("PickerDisplayDate", DateTime.Today);
            PickerButtonAreaTemplateProperty = registrator.Create<DataTemplate>("PickerButtonAreaTemplate");
            PickerClearButtonVisibleProperty = registrator.Create("PickerClearButtonVisible", false);
            MinDateProperty = registrator.Create("MinDate", DateTime.MinValue);
            MaxDateProperty = registrator.Create("MaxDate", DateTime.MaxValue);
            PickerShowTrailingDaysProperty = registrator.Create("PickerShowTrailingDays", false);
            UseNativePickerProperty = registrator.Create("UseNativePicker", false);
            AutofillContentTypeProperty = registrator.Create("AutofillContentType", DateAutofillContentType.None);
            // Uses DateEdit's own default format, so the item and the editor show the same format
            // until DisplayFormat is set.
            DisplayFormatProperty = registrator.Create("DisplayFormat", (string)DateEdit.DisplayFormatProperty.DefaultValue);
        }
        internal override EditorType EditorType { get => EditorType.Date; }
        public DXCalendarViewType PickerActiveViewType {
            get => (DXCalendarViewType)GetValue(PickerActiveViewTypeProperty);
            set => SetValue(PickerActiveViewTypeProperty, value);
        }
        public DayOfWeek PickerFirstDayOfWeek {
            get => (DayOfWeek)GetValue(PickerFirstDayOfWeekProperty);
            set => SetValue(PickerFirstDayOfWeekProperty, value);
        }
        public DateTime PickerDisplayDate {
            get => (DateTime)GetValue(PickerDisplayDateProperty);
            set => SetValue(PickerDisplayDateProperty, value);
        }
        public DataTemplate PickerButtonAreaTemplate {
            get => (DataTemplate)GetValue(PickerButtonAreaTemplateProperty);
            set => SetValue(PickerButtonAreaTemplateProperty, value);
        }
        public bool PickerClearButtonVisible {
            get => (bool)GetValue(PickerClearButtonVisibleProperty);
            set => SetValue(PickerClearButtonVisibleProperty, value);
        }
        public DateTime MinDate {
            get => (DateTime)GetValue(MinDateProperty);
            set => SetValue(MinDateProperty, value);
        }
        public DateTime MaxDate {
            get => (DateTime)GetValue(MaxDateProperty);
            set => SetValue(MaxDateProperty, value);
        }
        public bool PickerShowTrailingDays {
            get => (bool)GetValue(PickerShowTrailingDaysProperty);
            set => SetValue(PickerShowTrailingDaysProperty, value);
        }
        public bool UseNativePicker {
            get => (bool)GetValue(UseNativePickerProperty);
            set => SetValue(UseNativePickerProperty, value);
        }
        public DateAutofillContentType AutofillContentType {
            get => (DateAutofillContentType)GetValue(AutofillContentTypeProperty);
            set => SetValue(AutofillContentTypeProperty, value);
        }
        public string DisplayFormat {
            get => (string)GetValue(DisplayFormatProperty);
            set => SetValue(DisplayFormatProperty, value);
        }
        public DataFormDateItem() { }
        /// <summary>
        /// Each IsSet check lets an attribute override only the values it sets explicitly, while
        /// all other values keep their registered defaults. For example, an attribute that sets
        /// only MinDate leaves MaxDate at DateTime.MaxValue.
        /// </summary>
        internal DataFormDateItem(DataFormDateEditorAttribute editorAttribute) : base(editorAttribute) {
            if(editorAttribute.IsSet(nameof(PickerActiveViewType)))
                PickerActiveViewType = editorAttribute.PickerActiveViewTypeValue;
            if(editorAttribute.IsSet(nameof(PickerFirstDayOfWeek)))
                PickerFirstDayOfWeek = editorAttribute.PickerFirstDayOfWeekValue;
            if(editorAttribute.IsSet(nameof(PickerDisplayDate)))
                PickerDisplayDate = editorAttribute.PickerDisplayDateValue;
            if(editorAttribute.IsSet(nameof(PickerClearButtonVisible)))
                PickerClearButtonVisible = editorAttribute.PickerClearButtonVisible;
            if(editorAttribute.IsSet(nameof(MinDate)))
                MinDate = editorAttribute.MinDateValue;
            if(editorAttribute.IsSet(nameof(MaxDate)))
                MaxDate = editorAttribute.MaxDateValue;
            if(editorAttribute.IsSet(nameof(DisplayFormat)))
                DisplayFormat = editorAttribute.DisplayFormat;
            // The set check uses the attribute's own property name, PickerShowTrailingDates, and
            // its value goes into the item's PickerShowTrailingDays.
            if(editorAttribute.IsSet(nameof(editorAttribute.PickerShowTrailingDates)))
                PickerShowTrailingDays = editorAttribute.PickerShowTrailingDates;
            if(editorAttribute.IsSet(nameof(UseNativePicker)))
                UseNativePicker = editorAttribute.UseNativePicker;
            if(editorAttribute.IsSet(nameof(AutofillContentType)))
                AutofillContentType = editorAttribute.AutofillContentType;
        }
        /// <summary>
        /// Date items are tied to DateTime values.
        /// </summary>
        internal override System.Type GetDefaultPropertyType() => typeof(DateTime);
        /// <summary>
        /// Sealed, so derived items always get a DateEdit wired to these forwarders. Without the
        /// subscriptions, handlers attached to the item's picker events would never run.
        /// </summary>
        private protected sealed override VisualElement CreateEditor() {
            var editor = new DateEdit();
            editor.PickerCustomDayCellAppearance += OnPickerCustomDayCellAppearance;
            editor.PickerCustomDayOfWeekCellAppearance += OnPickerCustomDayOfWeekCellAppearance;
            editor.PickerCustomMonthCellAppearance += OnPickerCustomMonthCellAppearance;
            editor.PickerCustomYearCellAppearance += OnPickerCustomYearCellAppearance;
            editor.PickerDisableDate += OnPickerDisableDate;
            return editor;
        }

        /// <summary>
        /// Passing in base.RegisterMapper(editor) keeps the inherited mappings in the chain. The
        /// direct cast throws InvalidCastException if the editor is not a DateEdit. Each
        /// RegisterMapping pushes the item's property value onto the matching DateEdit property.
        /// </summary>
        internal override IDataFormPropertyMapper RegisterMapper(VisualElement editor) {
            var mapper = PropertyMapper.Create<DataFormDateItem, DateEdit>(this, (DateEdit)editor, base.RegisterMapper(editor));
            mapper.RegisterMapping<DXCalendarViewType>(PickerActiveViewTypeProperty, (e, v) => e.PickerActiveViewType = v);
            mapper.RegisterMapping<DayOfWeek>(PickerFirstDayOfWeekProperty, (e, v) => e.PickerFirstDayOfWeek = v);
            mapper.RegisterMapping<DateTime>(PickerDisplayDateProperty, (e, v) => e.PickerDisplayDate = v);
            mapper.RegisterMapping<DataTemplate>(PickerButtonAreaTemplateProperty, (e, v) => e.PickerButtonAreaTemplate = v);
            mapper.RegisterMapping<DateTime>(MinDateProperty, (e, v) => e.MinDate = v);
            mapper.RegisterMapping<DateTime>(MaxDateProperty, (e, v) => e.MaxDate = v);
            mapper.RegisterMapping<bool>(PickerShowTrailingDaysProperty, (e, v) => e.PickerShowTrailingDays = v);
            mapper.RegisterMapping<bool>(UseNativePickerProperty, (e, v) => e.UseNativePicker = v);
            mapper.RegisterMapping<DateAutofillContentType>(AutofillContentTypeProperty, (e, v) => e.AutofillContentType = v);
            mapper.RegisterMapping<string>(DisplayFormatProperty, (e, v) => e.DisplayFormat = v);
            // FontAutoScalingEnabledProperty is inherited, and it is mapped here because the
            // concrete editor type is only known at this level.
            mapper.RegisterMapping<bool>(FontAutoScalingEnabledProperty, (e, v) => e.FontAutoScalingEnabled = v);
            mapper.RegisterMapping<bool>(PickerClearButtonVisibleProperty, (e, v) => e.PickerClearButtonVisible = v);
            return mapper;
        }
        /// <summary>
        /// The forwarders pass the editor's sender and arguments through unchanged, so handlers see
        /// the DateEdit as the sender, not the item. If nothing is subscribed, the null-conditional
        /// call does nothing.
        /// </summary>
        void OnPickerCustomDayCellAppearance(object sender, CustomSelectableCellAppearanceEventArgs e) => PickerCustomDayCellAppearance?.Invoke(sender, e);
        void OnPickerCustomDayOfWeekCellAppearance(object sender, CustomDayOfWeekCellAppearanceEventArgs e) => PickerCustomDayOfWeekCellAppearance?.Invoke(sender, e);
        void OnPickerCustomMonthCellAppearance(object sender, CustomSelectableCellAppearanceEventArgs e) => PickerCustomMonthCellAppearance?.Invoke(sender, e);
        void OnPickerCustomYearCellAppearance(object sender, CustomSelectableCellAppearanceEventArgs e) => PickerCustomYearCellAppearance?.Invoke(sender, e);
        void OnPickerDisableDate(object sender, DisableDateEventArgs e) => PickerDisableDate?.Invoke(sender, e);
    }
}
