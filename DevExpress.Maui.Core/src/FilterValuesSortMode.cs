namespace DevExpress.Maui.Core {
    /// <summary>
    /// The order of the values a filter item offers: as the data gives them, values present in the
    /// filtered data first, or the most frequent first.
    /// </summary>
    public enum FilterValuesSortMode {
        NoSort,
        AvailableFirst,
        PopularFirst,
        None = NoSort,
        Data = NoSort
    }
}
