namespace DevExpress.Maui.Editors {
    /// <summary>
    /// Settings of the calendar's month cells: the common, selected and disabled ones.
    /// </summary>
    public class CalendarMonthCellAppearance : CalendarSelectableCellAppearance {
        public CalendarMonthCellAppearance() : base() { }
    }
}
