namespace DevExpress.Maui.Core {
    /// <summary>
    /// Where a control draws its touch ripple: over its background (below the content), or
    /// relative to the touch point.
    /// </summary>
    public enum RippleEffectPosition {
        Background,
        BelowContent,
        Relative,
        BackgroundView
    }
}
