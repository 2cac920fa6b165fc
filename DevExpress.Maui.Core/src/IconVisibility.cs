namespace DevExpress.Maui.Core {
    /// <summary>
    /// When an editor shows one of its icons (clear, submit, password, ...). Auto shows it while the
    /// editor has focus (and, for the clear icon, text); the other names the code uses are the
    /// same three states.
    /// </summary>
    public enum IconVisibility {
        Auto,
        Visible,
        Invisible,
        Always = Visible,
        Never = Invisible,
        OnFocus = Auto,
        OnFocusAndText = Auto,
        WhenEditorHasFocus = Auto
    }
}
