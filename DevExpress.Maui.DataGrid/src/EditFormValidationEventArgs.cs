/*
 * Validation event data holding an edit form's field values and its item; Errors starts as a new
 * empty dictionary on every instance for a handler to fill.
 */
using System;
using System.Collections.Generic;

namespace DevExpress.Maui.DataGrid {
    public class EditFormValidationEventArgs : EventArgs {
        public IReadOnlyDictionary<string, object?> Values { get; private set; }
        public object Item { get; private set; }
        public Dictionary<string, string> Errors { get; private set; }

        public EditFormValidationEventArgs(IReadOnlyDictionary<string, object?> values, object item) {
            Values = values;
            Item = item;
            Errors = new Dictionary<string, string>();
        }
    }
}
