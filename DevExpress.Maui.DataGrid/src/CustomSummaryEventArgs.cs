using System;

namespace DevExpress.Maui.DataGrid {
    /// <summary>
    /// Args of CustomSummary: the grid's view of the data controller's custom summary pass. It
    /// follows the controller's args set at Start, so TotalValue written here reaches the
    /// controller.
    /// </summary>
    public class CustomSummaryEventArgs : EventArgs {
        DevExpress.Data.CustomSummaryEventArgs source;
        public DevExpress.Data.CustomSummaryProcess SummaryProcess { get { return source.SummaryProcess; } }
        public object FieldValue { get { return source.FieldValue; } }
        public object Item { get { return source.Item; } }
        public int RowHandle { get { return source.RowHandle; } }
        public bool IsTotalSummary { get { return source.IsTotalSummary; } }
        public object TotalValue {
            get { return source.TotalValue; }
            set { source.TotalValue = value; }
        }
        internal CustomSummaryEventArgs() { }
        internal void Set(DevExpress.Data.CustomSummaryEventArgs e) {
            source = e;
        }
        internal void Clear() {
            source = null;
        }
    }
}
