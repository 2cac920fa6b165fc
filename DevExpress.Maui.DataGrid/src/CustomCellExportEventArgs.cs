using System;

namespace DevExpress.Maui.DataGrid {
    /// <summary>
    /// Args of CustomCellExport: what the export writes for one data cell. A handler may replace Content and change Appearance (a copy
    /// of the merged appearance). One instance is reused for every call.
    /// </summary>
    public class CustomCellExportEventArgs : EventArgs {
        public GridColumn Column { get; private set; }
        public int SourceRowIndex { get; private set; }
        public object Item { get; private set; }
        public object Value { get; private set; }
        public object Content { get; set; }
        public ExportBrickAppearance Appearance { get; set; }
        internal CustomCellExportEventArgs() { }
        internal void Set(GridColumn column, int sourceRowIndex, object item, object value, object content, ExportBrickAppearance appearance) {
            Column = column;
            SourceRowIndex = sourceRowIndex;
            Item = item;
            Value = value;
            Content = content;
            Appearance = appearance;
        }
    }
}
