/*
 * Carries the DataFormItem that was produced for a property when that property's editor is
 * generated.
 */
using System;

namespace DevExpress.Maui.DataForm {
    public class DataFormPropertyGenerationEventArgs : EventArgs {
        public DataFormItem Item {
            get;
        }
        public DataFormPropertyGenerationEventArgs(DataFormItem item) {
            Item = item;
        }
    }
}
