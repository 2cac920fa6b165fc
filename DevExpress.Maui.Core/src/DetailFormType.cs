namespace DevExpress.Maui.Core {
    /// <summary>
    /// The kind of detail form a data control shows for an item: view it, edit it, or create a new one.
    /// </summary>
    public enum DetailFormType {
        View,
        Edit,
        New
    }
}
