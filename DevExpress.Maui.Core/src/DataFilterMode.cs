namespace DevExpress.Maui.Core {
    /// <summary>
    /// What a column or filter item filters by: the field value or its display text. Default and
    /// Automatic let the control choose; DateTime filters date-time values; Include keeps the listed values.
    /// </summary>
    public enum DataFilterMode {
        Default,
        Value,
        DisplayText,
        DateTime,
        Include,
        Automatic = Default,
        Display = DisplayText
    }
}
