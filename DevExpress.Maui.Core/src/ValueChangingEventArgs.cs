using System.ComponentModel;

namespace DevExpress.Maui.Core {
    /// <summary>
    /// A value is about to change from OldValue to NewValue; setting Cancel rejects the change.
    /// </summary>
    public class ValueChangingEventArgs<T> : CancelEventArgs {
        public ValueChangingEventArgs() { }
        public ValueChangingEventArgs(T oldValue, T newValue) {
            OldValue = oldValue;
            NewValue = newValue;
        }
        public T OldValue { get; private set; }
        public T NewValue { get; private set; }
        internal void Set(T oldValue, T newValue) {
            OldValue = oldValue;
            NewValue = newValue;
            Cancel = false;
        }
        internal void Clear() {
            OldValue = default;
            NewValue = default;
            Cancel = false;
        }
    }
}
