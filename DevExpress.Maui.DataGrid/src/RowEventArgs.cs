using System;

namespace DevExpress.Maui.DataGrid {
    /// <summary>Args of GroupCollapsed and GroupExpanded: the handle of the group row.</summary>
    public class RowEventArgs : EventArgs {
        public int RowHandle { get; private set; }
        internal RowEventArgs() { }
        internal void Set(int rowHandle) {
            RowHandle = rowHandle;
        }
    }
}
