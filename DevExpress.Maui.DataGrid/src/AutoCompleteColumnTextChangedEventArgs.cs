/*
 * Carries an autocomplete editor and a text-change reason to event handlers as two values that are
 * set once in the constructor and are read-only afterwards.
 */
using DevExpress.Maui.Editors;
using Microsoft.Maui.Graphics;
using System;

namespace DevExpress.Maui.DataGrid {
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class AutoCompleteColumnTextChangedEventArgs : EventArgs {
        public AutoCompleteColumnTextChangedEventArgs(AutoCompleteEdit editor, AutoCompleteEditTextChangeReason reason) {
            AutoCompleteEdit = editor;
            Reason = reason;
        }

        public AutoCompleteEdit AutoCompleteEdit { get; private set; }
        public AutoCompleteEditTextChangeReason Reason { get; private set; }
    }
}
