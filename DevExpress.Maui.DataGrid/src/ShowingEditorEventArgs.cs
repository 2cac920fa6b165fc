using System.ComponentModel;

namespace DevExpress.Maui.DataGrid {
    /// <summary>Args of the obsolete ShowingEditor event; Cancel keeps the editor closed.</summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class ShowingEditorEventArgs : CancelEventArgs {
        public int RowHandle { get; }
        public string FieldName { get; }
        public object Item { get; }
        public ShowingEditorEventArgs(int rowHandle, string fieldName, object item) {
            RowHandle = rowHandle;
            FieldName = fieldName;
            Item = item;
        }
    }
}
