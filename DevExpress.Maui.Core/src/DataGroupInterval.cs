namespace DevExpress.Maui.Core {
    /// <summary>
    /// How rows are put into groups by a column's values: by the whole value, its display text, its
    /// first letter, or a date part or date range. None and Default leave the choice to the control
    /// (dates group by year, other values alphabetically); System uses the data controller's own.
    /// </summary>
    public enum DataGroupInterval {
        None,
        Default,
        Value,
        DisplayText,
        Alphabetical,
        Date,
        DateMonth,
        DateYear,
        DateRange,
        DayOfWeek,
        DayOfYear,
        Hour,
        Minute,
        Month,
        Year,
        System
    }
}
