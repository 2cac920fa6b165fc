/*
 * Reusable args describing an editor that has just opened: Set stores the editor view, the cell's
 * row handle and field name, the row's item and the editor's starting value, all supplied by the
 * caller.
 */
using System;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.DataGrid {
    /// <summary>Args of EditorShown: the open editor, its cell and the value it starts from.</summary>
    public class EditorShownEventArgs : EventArgs {
        public VisualElement Editor { get; private set; }
        public int RowHandle { get; private set; }
        public string FieldName { get; private set; }
        public object Item { get; private set; }
        public object Value { get; private set; }
        internal EditorShownEventArgs() { }
        internal void Set(VisualElement editor, int rowHandle, string fieldName, object item, object value) {
            Editor = editor;
            RowHandle = rowHandle;
            FieldName = fieldName;
            Item = item;
            Value = value;
        }
        /// <summary>
        /// Releases the three object references; RowHandle and FieldName keep their last values.
        /// </summary>
        internal void Clear() {
            Editor = null;
            Item = null;
            Value = null;
        }
    }
}
