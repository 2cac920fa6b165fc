using System;

namespace DevExpress.Maui.DataGrid {
    /// <summary>
    /// Args of CustomGroupSummaryExport: what the export writes for a group row's summaries. A handler may replace Content and change Appearance (a copy
    /// of the merged appearance). One instance is reused for every call.
    /// </summary>
    public class CustomGroupSummaryExportEventArgs : EventArgs {
        public int RowHandle { get; private set; }
        public object Content { get; set; }
        public ExportBrickAppearance Appearance { get; set; }
        internal CustomGroupSummaryExportEventArgs() { }
        internal void Set(int rowHandle, object content, ExportBrickAppearance appearance) {
            RowHandle = rowHandle;
            Content = content;
            Appearance = appearance;
        }
    }
}
