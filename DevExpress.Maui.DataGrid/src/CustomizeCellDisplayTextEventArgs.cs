/*
 * A plain holder of a cell index, its value and a display text; every property is writable by
 * anyone.
 */
using System;
using System.ComponentModel;

namespace DevExpress.Maui.DataGrid {
    /// <summary>Args of the obsolete CustomizeCellDisplayText event.</summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class CustomizeCellDisplayTextEventArgs : EventArgs {
        public CellIndex Index { get; set; }
        public object Value { get; set; }
        public string DisplayText { get; set; }
    }
}
