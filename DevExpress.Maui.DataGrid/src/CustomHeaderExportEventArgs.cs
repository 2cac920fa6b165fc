using System;

namespace DevExpress.Maui.DataGrid {
    /// <summary>
    /// Args of CustomColumnHeaderExport: what the export writes for a column header. A handler may replace Content and change Appearance (a copy
    /// of the merged appearance). One instance is reused for every call.
    /// </summary>
    public class CustomHeaderExportEventArgs : EventArgs {
        public GridColumn Column { get; private set; }
        public object Content { get; set; }
        public ExportBrickAppearance Appearance { get; set; }
        internal CustomHeaderExportEventArgs() { }
        internal void Set(GridColumn column, object content, ExportBrickAppearance appearance) {
            Column = column;
            Content = content;
            Appearance = appearance;
        }
    }
}
