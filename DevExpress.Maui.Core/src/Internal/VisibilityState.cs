namespace DevExpress.Maui.Core.Internal {
    /// <summary>
    /// Whether an element (a picker's clear button, a grid's total summary) is shown: always, never,
    /// or as the owner decides (Auto). The other names the code uses are the same three states.
    /// </summary>
    public enum VisibilityState {
        Auto,
        Visible,
        Collapsed,
        Default = Auto,
        Always = Visible,
        Hidden = Collapsed,
        Never = Collapsed
    }
}
