namespace DevExpress.Maui.Core.Internal {
    /// <summary>
    /// What changed in a data collection (DataCollectionChangedEventArgs.Action).
    /// </summary>
    public enum DataCollectionChangedType {
        Add,
        Remove,
        Replace,
        Move,
        Reset,
        ItemChanged,
        StructureChanged
    }
}
