/*
 * Defines the data objects behind calendar cells: a shared base holds the display text and a
 * disabled flag, date cells add their date and trailing/selected flags, and weekday cells derive
 * their text from the current culture.
 */
using System;
using DevExpress.Maui.CollectionView;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Editors {
    public class DisplayData {
        /// <summary>
        /// Protected, so display data is only created through the cell subclasses.
        /// </summary>
        protected DisplayData(string displayText) {
            this.DisplayText = displayText;
        }

        public bool IsDisabled { get; internal set; }
        public string DisplayText { get; internal set; }
    }
    public class CalendarCellData : DisplayData {
        public DateTime Date { get; }
        public bool IsTrailing { get; internal set; }
        public bool IsSelected { get; internal set; }

        public CalendarCellData(DateTime date, string displayText) : base(displayText) {
            Date = date;
        }
    }
    public class DayOfWeekCellData : DisplayData {
        public DayOfWeek DayOfWeek { get; }
        public DayOfWeekCellData(DayOfWeek dayOfWeek) 
            : base(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedDayNames[(int)dayOfWeek % 7].ToUpper()) {
            DayOfWeek = dayOfWeek;
            // Weekday header cells are flagged disabled from construction.
            IsDisabled = true;
        }
    }
}
