/*
 * Extension methods that convert editor values between the MAUI side and native iOS enums. A
 * nullable bool maps to a three-state check value and back. The check-box position and text
 * alignment conversions throw ArgumentOutOfRangeException for any value they do not list.
 */
using System;
using DevExpress.iOS.Editors;
using Microsoft.Maui;
using NativeTextAlignment = DevExpress.iOS.Editors.DXAlignment;
using NativeVerticalTextAlignment = DevExpress.iOS.Editors.DXVerticalAlignment;

namespace DevExpress.Maui.Editors.Internal {
    static class ValueConverters {
        /// <summary>
        /// null becomes Undefined, true becomes Checked and false becomes Unchecked.
        /// </summary>
        public static DevExpress.iOS.Editors.DXCheckEditValue ToCheckEditValue(this bool? value) {
            if (!value.HasValue) return DevExpress.iOS.Editors.DXCheckEditValue.Undefined;
            return value.Value ? DevExpress.iOS.Editors.DXCheckEditValue.Checked : DevExpress.iOS.Editors.DXCheckEditValue.Unchecked;
        }

        /// <summary>
        /// Anything other than Unchecked or Checked, including Undefined, returns null, so null
        /// round-trips through Undefined back to null.
        /// </summary>
        public static bool? ToNullableBool(this DevExpress.iOS.Editors.DXCheckEditValue value) {
            if (value == DevExpress.iOS.Editors.DXCheckEditValue.Unchecked) return false;
            if (value == DevExpress.iOS.Editors.DXCheckEditValue.Checked) return true;
            return null;
        }

        public static DXCheckBoxPosition ToNative(this CheckBoxPosition value) => value switch {
            CheckBoxPosition.Start => DXCheckBoxPosition.Start,
            CheckBoxPosition.End => DXCheckBoxPosition.End,
            CheckBoxPosition.Top => DXCheckBoxPosition.Top,
            CheckBoxPosition.Bottom => DXCheckBoxPosition.Bottom,
            _ => throw new ArgumentOutOfRangeException(nameof(value), "The specified value is not supported.")
        };

        /// <summary>
        /// Start and End map to fixed Left and Right, not to the reading direction.
        /// </summary>
        public static NativeTextAlignment ToAlignment(this TextAlignment value) => value switch {
            TextAlignment.Start => NativeTextAlignment.Left,
            TextAlignment.End => NativeTextAlignment.Right,
            TextAlignment.Center => NativeTextAlignment.Center,
            _ => throw new ArgumentOutOfRangeException(nameof(value), "The specified value is not supported.")
        };

        /// <summary>
        /// Reads the same TextAlignment along the vertical axis: Start means Top and End means
        /// Bottom.
        /// </summary>
        public static NativeVerticalTextAlignment ToVerticalAlignment(this TextAlignment value) => value switch {
            TextAlignment.Start => NativeVerticalTextAlignment.Top,
            TextAlignment.End => NativeVerticalTextAlignment.Bottom,
            TextAlignment.Center => NativeVerticalTextAlignment.Center,
            _ => throw new ArgumentOutOfRangeException(nameof(value), "The specified value is not supported.")
        };
    }
}
