namespace DevExpress.Maui.Core {
    /// <summary>
    /// How a typed filter text matches an item or a column value. Like is the starts-with match the
    /// editors' FilterMode.StartsWith gives; Equal is Equals.
    /// </summary>
    public enum DataFilterCondition {
        Default,
        Contains,
        StartsWith,
        BeginsWith,
        EndsWith,
        Equals,
        Between,
        DateEquals,
        Like = StartsWith,
        Equal = Equals
    }
}
