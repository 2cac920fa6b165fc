/*
 * Event data for validating the whole form at once: the proposed values keyed by field name, the
 * bound object, and an error flag and per-field error texts that handlers fill in.
 */
using System;
using System.Collections.Generic;

namespace DevExpress.Maui.DataForm {
    public class DataFormValidationEventArgs : EventArgs {
        public IReadOnlyDictionary<string, object> NewValues {
            get;
        }
        public object DataObject {
            get;
        }
        public bool HasErrors {
            get; set;
        }
        /// <summary>
        /// Created empty with each instance, so handlers add entries keyed by field name without
        /// allocating the dictionary themselves.
        /// </summary>
        public Dictionary<string, string> Errors {
            get;
        } = new Dictionary<string, string>();
        /// <summary>
        /// The values dictionary is kept by reference and exposed read-only through NewValues, not
        /// copied.
        /// </summary>
        public DataFormValidationEventArgs(Dictionary<string, object> values, object dataObject) {
            NewValues = values;
            DataObject = dataObject;
        }
    }
}
