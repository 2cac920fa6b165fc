namespace DevExpress.Maui.Core {
    /// <summary>
    /// Where a scrolled-to item ends up: scrolled just into view (MakeVisible, no scroll when it is
    /// visible already), or at the start, middle or end of the viewport.
    /// </summary>
    public enum DXScrollToPosition {
        MakeVisible,
        Start,
        Middle,
        End
    }
}
