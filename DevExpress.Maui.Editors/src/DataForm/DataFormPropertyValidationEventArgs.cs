/*
 * Event data for validating one property: the property name, its new and current values, and
 * output fields that a handler sets to report an error and its text.
 */
using System;

namespace DevExpress.Maui.DataForm {
    public class DataFormPropertyValidationEventArgs : EventArgs {
        public string PropertyName { get; }
        public object NewValue { get; }
        public object CurrentValue { get; }

        /// <summary>
        /// Stays false unless a handler sets it; ErrorText carries the message that goes with it.
        /// </summary>
        public bool HasError { get; set; }
        public string ErrorText { get; set; }

        public DataFormPropertyValidationEventArgs(string propertyName, object newValue, object currentValue) {
            PropertyName = propertyName;
            NewValue = newValue;
            CurrentValue = currentValue;
        }
    }
}
