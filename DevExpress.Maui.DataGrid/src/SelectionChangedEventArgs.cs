using System;

namespace DevExpress.Maui.DataGrid {
    /// <summary>
    /// Args of the grid's SelectionChanged: the handle and item of the newly selected row. One
    /// instance is reused for every raise.
    /// </summary>
    public class SelectionChangedEventArgs : EventArgs {
        public int RowHandle { get; private set; }
        public object Item { get; private set; }
        internal SelectionChangedEventArgs() { }
        internal void Set(int rowHandle, object item) {
            RowHandle = rowHandle;
            Item = item;
        }
        internal void Clear() {
            Item = null;
        }
    }
}
