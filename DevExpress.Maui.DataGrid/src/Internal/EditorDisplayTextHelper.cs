/*
 * Turns a raw cell value into the text shown for a column by testing the column's type in
 * sequence; the first matching test wins. A null value always gives an empty string. Date and
 * template columns apply the column's DisplayFormat through the shared DisplayTextHelper. Text,
 * time, number and picker columns have dedicated formatting. Any other column type uses
 * value.ToString().
 */
using DevExpress.Maui.Editors;
using DevExpress.Maui.Editors.Internal;
using DevExpress.Maui.Core.Internal;
using System;
using System.Globalization;

namespace DevExpress.Maui.DataGrid.Internal {
    public static class EditorDisplayTextHelper {
        public static string GetDisplayText(GridColumn column, object value) {
            if (value == null) {
                return string.Empty;
            } else if (column is TextColumn textColumn) {
                return GetDisplayText(textColumn, value);
            } else if (column is DateColumn dateColumn) {
                return GetDisplayTextCore(dateColumn, value);
            } else if (column is TimeColumn timeColumn) {
                return GetDisplayText(timeColumn, value);
            } else if (column is NumberColumn numberColumn) {
                return GetDisplayText(numberColumn, value);
            } else if (column is PickerColumn pickerColumn) {
                return GetDisplayText(pickerColumn, value);
            } else if (column is TemplateColumn templateColumn) {
                return GetDisplayTextCore(templateColumn, value);
            }
            return value.ToString();
        }
        static string GetDisplayTextCore(GridColumn column, object value) {
            return DisplayTextHelper.Instance.GetDisplayText(column.DisplayFormat, value);
        }
        static string GetDisplayText(TextColumn textColumn, object value) {
            // A non-empty mask takes priority over DisplayFormat. The value's ToString() is laid
            // out by MaskHelper with the column's placeholder character.
            if (!string.IsNullOrEmpty(textColumn.Mask)) {
                return MaskHelper.GetDisplayText(textColumn.Mask, textColumn.MaskPlaceholderChar, value?.ToString() ?? string.Empty);
            }
            return GetDisplayTextCore(textColumn, value);
        }
        static string GetDisplayText(TimeColumn timeColumn, object value) {
            DateTime? dateTime = value as DateTime?;
            // A TimeSpan is placed on the DateTime.MinValue date, so only its time part is
            // formatted. Values that are neither DateTime nor TimeSpan fall through to ToString().
            if (value is TimeSpan timeSpan) {
                dateTime = DateTimeConverter.TimeFromTimeSpan(timeSpan, DateTime.MinValue);
            }
            if (dateTime != null) {
                // For example, 13:05 shows as "13:05" in 24-hour mode; in 12-hour mode under an
                // English culture it shows as "01:05 PM".
                var format = EditorsHelper.GetIs24HourFormat(timeColumn.TimeFormatMode) ? "HH:mm" : "hh:mm tt";
                return dateTime.Value.ToString(format);
            }
            return value.ToString();
        }
        static string GetDisplayText(NumberColumn numberColumn, object value) {
            // Convert.ToDecimal parses strings with the current culture. A non-numeric string, or
            // a number outside the decimal range, throws; the catch then shows the value's
            // ToString().
            try {
                return NumericEditFormatter.GetDisplayText(Convert.ToDecimal(value, CultureInfo.CurrentCulture), numberColumn.MaxDecimalDigitCount, numberColumn.DisplayFormat);
            } catch {
                return value.ToString();
            }
        }
        static string GetDisplayText(PickerColumn pickerColumn, object value) {
            return pickerColumn.GetActualDisplayText(value);
        }
    }
}
