namespace DevExpress.Maui.CollectionView {
    /// <summary>
    /// The keys of the collection view's localizable strings (see CollectionViewLocalizer).
    /// </summary>
    public enum CollectionViewStringId {
        OutlookIntervals,
        GroupIntervalMonthDisplayFormat,
        GroupIntervalYearDisplayFormat,
        GroupCaptionDisplayFormat
    }
}
