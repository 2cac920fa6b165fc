namespace DevExpress.Maui.CollectionView.Internal {
    /// <summary>
    /// Whether a visible row is a data item or a group header.
    /// </summary>
    public enum DataItemType {
        DataItem,
        GroupItem
    }
}
