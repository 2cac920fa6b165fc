namespace DevExpress.Maui.CollectionView {
    /// <summary>
    /// The direction in which the collection view lays out and scrolls its items.
    /// </summary>
    public enum LayoutOrientation {
        Vertical,
        Horizontal
    }
}
