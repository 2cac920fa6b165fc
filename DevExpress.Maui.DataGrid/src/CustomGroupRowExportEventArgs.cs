using System;

namespace DevExpress.Maui.DataGrid {
    /// <summary>
    /// Args of CustomGroupRowExport: what the export writes for a group row. A handler may replace Content and change Appearance (a copy
    /// of the merged appearance). One instance is reused for every call.
    /// </summary>
    public class CustomGroupRowExportEventArgs : EventArgs {
        public int RowHandle { get; private set; }
        public object GroupValue { get; private set; }
        public object Content { get; set; }
        public ExportBrickAppearance Appearance { get; set; }
        internal CustomGroupRowExportEventArgs() { }
        internal void Set(int rowHandle, object groupValue, object content, ExportBrickAppearance appearance) {
            RowHandle = rowHandle;
            GroupValue = groupValue;
            Content = content;
            Appearance = appearance;
        }
    }
}
