/*
 * Observable entry holding a value, an optional count and a display text function. When SetValue
 * reports that Value or Count changed, the derived DisplayText and ExtendedDisplayText are raised
 * as well.
 */
using DevExpress.Maui.Core.Internal;
using System;

namespace DevExpress.Maui.Core {
    public class ValueInfo<T> : BindableFast {
        T value;
        int? count;
        internal ValueInfo(T value, int? count, Func<T, string> getDisplayText) {
            this.value = value;
            this.count = count;
            // The delegate reads Value at call time, so the text follows later changes to Value;
            // without getDisplayText, Convert.ToString is used.
            GetDisplayText = () => getDisplayText != null ? getDisplayText(Value) : Convert.ToString(Value);
        }
        public T Value {
            get => value;
            internal set {
                if(SetValue(ref this.value, value)) {
                    RaisePropertyChanged(nameof(DisplayText));
                    RaisePropertyChanged(nameof(ExtendedDisplayText));
                }
            }
        }
        public int? Count {
            get => count;
            internal set {
                if(SetValue(ref count, value)) {
                    RaisePropertyChanged(nameof(DisplayText));
                    RaisePropertyChanged(nameof(ExtendedDisplayText));
                }
            }
        }
        internal Func<string> GetDisplayText { get; }
        public string DisplayText => GetDisplayText();
        /// <summary>
        /// For example, DisplayText "Today" with Count 3 gives "Today (3)"; with a null Count it
        /// stays "Today".
        /// </summary>
        public string ExtendedDisplayText => Count.HasValue ? $"{DisplayText} ({Count})" : DisplayText;
    }
}
