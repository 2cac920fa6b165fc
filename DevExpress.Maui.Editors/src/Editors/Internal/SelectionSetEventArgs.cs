using System;
namespace DevExpress.Maui.Editors.Internal {
    /// <summary>
    /// Start and length of the selection to apply, in character positions.
    /// </summary>
    class SelectionSetEventArgs : EventArgs {
        public int SelectionStart { get; private set; }
        public int SelectionLength { get; private set; }
        public SelectionSetEventArgs(int start, int length) {
            SelectionStart = start;
            SelectionLength = length;
        }
    }
}
