using System.ComponentModel;

namespace DevExpress.Maui.DataGrid {
    /// <summary>
    /// Args of GroupCollapsing and GroupExpanding; setting Cancel keeps the group as it is. Set
    /// resets Cancel, so a previous raise's answer does not carry over.
    /// </summary>
    public class CancelRowEventArgs : CancelEventArgs {
        public int RowHandle { get; private set; }
        internal CancelRowEventArgs() { }
        internal void Set(int rowHandle) {
            RowHandle = rowHandle;
            Cancel = false;
        }
    }
}
