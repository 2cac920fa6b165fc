/*
 * Configures a date editor for a data form property: calendar picker options, date limits, a
 * display format and autofill. Dates are stored as strings and turned into DateTime by the
 * internal Value members, which parse with the invariant culture. The view type and first day of
 * the week pass through unchanged. Each setter stores the value and calls OnPropertySet, and
 * CreateItem hands this attribute to a new DataFormDateItem.
 */
using System;
using System.Globalization;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using DevExpress.Maui.Core;
using DevExpress.Maui.Editors;
using DevExpress.Maui.DataForm.Internal;

namespace DevExpress.Maui.DataForm {
    /// <summary>
    /// Assigns an editor to a data form property; only members set in the usage are applied.
    /// </summary>
    public sealed class DataFormDateEditorAttribute : DataFormTextEditorAttributeBase {
        public DataFormDateEditorAttribute() : base(EditorType.Date) { }
        DXCalendarViewType pickerActiveViewType;
        public DXCalendarViewType PickerActiveViewType {
            get => pickerActiveViewType;
            set { pickerActiveViewType = value; OnPropertySet(); }
        }
        DayOfWeek pickerFirstDayOfWeek;
        public DayOfWeek PickerFirstDayOfWeek {
            get => pickerFirstDayOfWeek;
            set { pickerFirstDayOfWeek = value; OnPropertySet(); }
        }
        string pickerDisplayDate;
        public string PickerDisplayDate {
            get => pickerDisplayDate;
            set { pickerDisplayDate = value; OnPropertySet(); }
        }
        bool pickerClearButtonVisible;
        public bool PickerClearButtonVisible {
            get => pickerClearButtonVisible;
            set { pickerClearButtonVisible = value; OnPropertySet(); }
        }
        string minDate;
        public string MinDate {
            get => minDate;
            set { minDate = value; OnPropertySet(); }
        }
        string maxDate;
        public string MaxDate {
            get => maxDate;
            set { maxDate = value; OnPropertySet(); }
        }
        /// <summary>
        /// Held as text for the editor; unlike MinDate and MaxDate, it is never parsed here.
        /// </summary>
        string displayFormat;
        public string DisplayFormat {
            get => displayFormat;
            set { displayFormat = value; OnPropertySet(); }
        }
        bool pickerShowTrailingDates;
        public bool PickerShowTrailingDates {
            get => pickerShowTrailingDates;
            set { pickerShowTrailingDates = value; OnPropertySet(); }
        }
        bool useNativePicker;
        public bool UseNativePicker {
            get => useNativePicker;
            set { useNativePicker = value; OnPropertySet(); }
        }
        DateAutofillContentType autofillContentType;
        public DateAutofillContentType AutofillContentType {
            get => autofillContentType;
            set { autofillContentType = value; OnPropertySet(); }
        }
        /// <summary>
        /// Returns the property as is; unlike the date members below, it needs no conversion.
        /// </summary>
        internal DXCalendarViewType PickerActiveViewTypeValue => PickerActiveViewType;
        internal DayOfWeek PickerFirstDayOfWeekValue => PickerFirstDayOfWeek;
        /// <summary>Dates are given as invariant-culture text, since an attribute cannot hold a DateTime.</summary>
        internal DateTime PickerDisplayDateValue => DateTime.Parse(PickerDisplayDate, CultureInfo.InvariantCulture);
        /// <summary>
        /// Parses the same way as PickerDisplayDateValue. Null text makes DateTime.Parse throw
        /// ArgumentNullException, and text it cannot read throws FormatException, so read these
        /// only for limits that were set.
        /// </summary>
        internal DateTime MinDateValue => DateTime.Parse(MinDate, CultureInfo.InvariantCulture);
        /// <summary>
        /// Uses the same invariant-culture parsing, so month and day order do not follow the
        /// device's culture.
        /// </summary>
        internal DateTime MaxDateValue => DateTime.Parse(MaxDate, CultureInfo.InvariantCulture);
        internal override DataFormItem CreateItem() => new DataFormDateItem(this);
    }
}
