/*
 * Event data built over a cell's CellData. Row handle, field name, value and display text are read
 * from that data, while selection, colors and Handled are set by the grid or by a handler.
 */
using Microsoft.Maui.Graphics;
using System;

namespace DevExpress.Maui.DataGrid {
    class CustomizeCellEventArgs : EventArgs {
        readonly CellData cellData;
        internal CustomizeCellEventArgs(CellData cellData) {
            this.cellData = cellData;
        }
        public bool IsSelected { get; internal set; }
        public Color? BackgroundColor { get; set; }
        public Color? ForeColor { get; set; }

        public int RowHandle { get { return cellData.Index.RowHandle; } }
        public string FieldName { get { return cellData.Index.FieldName; } }
        public object Value { get { return cellData == null ? null : cellData.Value; } }

        public bool Handled { get; set; }

        public string DisplayText {
            get {
                // Uses DisplayText first, then Value.ToString(), then an empty string; for
                // example, a cell with a null DisplayText and a Value of 5 yields "5".
                return cellData == null ? string.Empty : 
                    cellData.DisplayText == null ? cellData.Value == null ? string.Empty : cellData.Value.ToString() : cellData.DisplayText;
            }
        }
    }
}
