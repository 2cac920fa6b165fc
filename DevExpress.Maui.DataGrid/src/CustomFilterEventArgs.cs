/*
 * Reusable filter event data: Set loads one source item, its index and its starting visibility, a
 * handler may change Visible, and Clear drops the item reference.
 */
using System;

namespace DevExpress.Maui.DataGrid {
    public class CustomFilterEventArgs : EventArgs {
        public object? Item { get; private set; }
        public int SourceIndex { get; private set; }
        public bool Visible { get; set; }
        internal CustomFilterEventArgs() { }
        internal void Set(int sourceIndex, object item, bool visible) {
            SourceIndex = sourceIndex;
            Item = item;
            Visible = visible;
        }
        internal void Clear() {
            Item = null;
        }
    }
}
