using System;

namespace DevExpress.Maui.DataGrid {
    /// <summary>
    /// Args of CustomTotalSummaryExport: what the export writes for a column's total summary. A handler may replace Content and change Appearance (a copy
    /// of the merged appearance). One instance is reused for every call.
    /// </summary>
    public class CustomTotalSummaryExportEventArgs : EventArgs {
        public GridColumn Column { get; private set; }
        public object Content { get; set; }
        public ExportBrickAppearance Appearance { get; set; }
        internal CustomTotalSummaryExportEventArgs() { }
        internal void Set(GridColumn column, object content, ExportBrickAppearance appearance) {
            Column = column;
            Content = content;
            Appearance = appearance;
        }
    }
}
