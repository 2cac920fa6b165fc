using System;

namespace DevExpress.Maui.Core {
    /// <summary>
    /// A value changed from OldValue to NewValue. Set and Clear let a control reuse one instance.
    /// </summary>
    public class ValueChangedEventArgs<T> : EventArgs {
        public ValueChangedEventArgs() { }
        public ValueChangedEventArgs(T oldValue, T newValue) {
            OldValue = oldValue;
            NewValue = newValue;
        }
        public T OldValue { get; private set; }
        public T NewValue { get; private set; }
        internal void Set(T oldValue, T newValue) {
            OldValue = oldValue;
            NewValue = newValue;
        }
        internal void Clear() {
            OldValue = default;
            NewValue = default;
        }
    }
}
