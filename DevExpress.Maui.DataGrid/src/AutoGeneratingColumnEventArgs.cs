/*
 * Gives a handler the column passed at construction and lets it set the Cancel flag inherited from
 * CancelEventArgs.
 */
using System.ComponentModel;

namespace DevExpress.Maui.DataGrid {
    public class AutoGeneratingColumnEventArgs : CancelEventArgs {
        public GridColumn Column { get; private set; }
        internal AutoGeneratingColumnEventArgs(GridColumn column) {
            Column = column;
        }
    }
}
