using System;

namespace DevExpress.Maui.Core {
    /// <summary>
    /// Carries one value with an event.
    /// </summary>
    public class ValueEventArgs<T> : EventArgs {
        public ValueEventArgs(T value) {
            Value = value;
        }
        public T Value { get; }
    }
}
