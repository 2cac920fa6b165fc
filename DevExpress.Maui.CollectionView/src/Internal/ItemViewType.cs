namespace DevExpress.Maui.CollectionView.Internal {
    /// <summary>
    /// The kind of view a row of the list needs; the native list keeps one recycle pool per kind.
    /// </summary>
    public enum ItemViewType {
        Item,
        SelectedItem,
        Group,
        Header,
        Footer
    }
}
