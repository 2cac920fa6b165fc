/*
 * Carries a group row's handle, value and editable display text. Set fills all three, while Clear
 * drops only the Value reference and leaves RowHandle and DisplayText as they were.
 */
using System;

namespace DevExpress.Maui.CollectionView;

internal class CustomGroupDisplayTextEventArgs : EventArgs {
    public int RowHandle { get; private set; }
    public object Value { get; private set; }
    public string DisplayText { get; set; }
    internal CustomGroupDisplayTextEventArgs() { }
    internal void Set(int rowHandle, object value, string displayText) {
        RowHandle = rowHandle;
        Value = value;
        DisplayText = displayText;
    }
    internal void Clear() {
        Value = null;
    }
}
