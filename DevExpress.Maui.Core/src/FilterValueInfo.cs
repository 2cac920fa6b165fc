/*
 * Filter value entry with an optional count and display text that can also carry a row object;
 * only code in this assembly creates it or sets Row.
 */
using System;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Core {
    public class FilterValueInfo : ValueInfo<object> {
        object row;
        internal FilterValueInfo(object value, int? count, Func<object, string> getDisplayText) : base(value, count, getDisplayText) {
        }
        internal object Row {
            get => row;
            set => SetValue(ref row, value);
        }
    }
}
