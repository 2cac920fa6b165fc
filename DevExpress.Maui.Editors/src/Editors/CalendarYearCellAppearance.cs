namespace DevExpress.Maui.Editors {
    /// <summary>
    /// Settings of the calendar's year cells: the common, selected and disabled ones.
    /// </summary>
    public class CalendarYearCellAppearance : CalendarSelectableCellAppearance {
        public CalendarYearCellAppearance() : base() { }
    }
}
