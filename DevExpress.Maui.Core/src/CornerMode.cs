namespace DevExpress.Maui.Core {
    /// <summary>
    /// How a control's corners are drawn: Flat gives square-cut corners, the others rounded ones
    /// (Normal is the editors' default, Standard the buttons').
    /// </summary>
    public enum CornerMode {
        Normal,
        Round,
        Flat,
        Standard
    }
}
