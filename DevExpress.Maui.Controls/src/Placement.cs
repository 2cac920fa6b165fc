namespace DevExpress.Maui.Controls {
    /// <summary>
    /// The side of its PlacementTarget on which a DXPopup opens.
    /// </summary>
    public enum Placement {
        Top,
        Bottom,
        Left,
        Right
    }
}
