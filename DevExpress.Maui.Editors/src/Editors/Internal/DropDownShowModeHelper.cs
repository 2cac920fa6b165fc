/*
 * Maps each drop-down show mode to a picker show mode, turning Popup into Bubble and any other
 * value into null.
 */
using DevExpress.Maui.Core;

namespace DevExpress.Maui.Editors.Internal {
    internal static class DropDownShowModeHelper {
        public static PickerShowMode? ToPickerShowMode(this DropDownShowMode mode) {
            switch(mode) {
                case DropDownShowMode.Page: return PickerShowMode.Page;
                case DropDownShowMode.Popup: return PickerShowMode.Bubble;
                case DropDownShowMode.BottomSheet: return PickerShowMode.BottomSheet;
            }
            return null;
        }
    }
}
