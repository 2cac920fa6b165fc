namespace DevExpress.Maui.Core {
    /// <summary>
    /// The look of a DXButton: a Material button style (filled, accent, colored, outlined) or the
    /// borderless tool button of toolbars and pickers.
    /// </summary>
    public enum DXButtonType {
        Filled,
        Accent,
        Colored,
        Outlined,
        ToolButton
    }
}
