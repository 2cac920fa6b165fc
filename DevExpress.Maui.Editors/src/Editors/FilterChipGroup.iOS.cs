/*
 * iOS part of the class, adding an empty static Init hook.
 */
using DevExpress.Maui.Core.Internal;
using Foundation;
using Microsoft.Maui.Controls;
using ObjCRuntime;

namespace DevExpress.Maui.Editors {
    partial class FilterChipGroup {
        internal static void Init() { }
    }
}
