/*
 * Checks a required picker cell by its selected text, sets its warning flag to match, and writes
 * the picker back into its own collection slot so bound lists refresh.
 */
using System;

namespace LanvaNix._Common.Cells
{
    public static class BottomSheetPickerUtil
    {
        public static bool IsRequiredBottomSheetPickerValid(System.Collections.ObjectModel.ObservableCollection<Models.BaseCellModel> items, BottomSheetPickerModel picker, bool showWarning = false)
        {
            if (string.IsNullOrWhiteSpace(picker?.SelectedItemText) | showWarning)
            {
                picker.ShowRequriedWarning = true;
                // The picker must be in items, because IndexOf returns -1 otherwise and the
                // indexer throws.
                items[items.IndexOf(picker)] = picker;
                return false;
            }
            picker.ShowRequriedWarning = false;

            picker.SelectedItemText = picker.SelectedItemText;

            items[items.IndexOf(picker)] = picker;
            return true;
        }
    }
}
