/*
 * Supplies the English text for each editor and data form string key and reads it back by key. The
 * static constructor fills the table before GetString's first call, and GetString turns a key with
 * no text into an empty string.
 */
using DevExpress.Maui.Core;

namespace DevExpress.Maui.Editors {
    /// <summary>
    /// The editors' and data form's strings: the English defaults below, unless the app's
    /// Localizer.StringLoader gives one for the key.
    /// </summary>
    public class EditorLocalizer : ViewLocalizerBase<EditorStringId> {
        /// <summary>
        /// Runs once, before the first static member of EditorLocalizer is used. Each key is added
        /// once, and equal texts such as OK stay under separate keys, so each can be overridden on
        /// its own.
        /// </summary>
        static EditorLocalizer() {
            AddString(EditorStringId.DataForm_ValidationExceptionMessage, "The value could not be validated");
            AddString(EditorStringId.ComboBox_NotFound, "No results found");
            AddString(EditorStringId.DateEdit_Picker_OK, "OK");
            AddString(EditorStringId.DateEdit_Picker_CANCEL, "CANCEL");
            AddString(EditorStringId.DateEdit_Picker_CLEAR, "CLEAR");
            AddString(EditorStringId.FormPickerItem_ApplyButtonText, "Apply");
            AddString(EditorStringId.FormPickerItem_SearchPlaceholderText, "Search");
            AddString(EditorStringId.FormPickerItem_CancelButtonText, "Cancel");
            AddString(EditorStringId.FormPickerItem_OkButtonText, "OK");
            AddString(EditorStringId.FormPickerItem_ClearButtonText, "Clear");
            AddString(EditorStringId.FilteringUIForm_PageTitle, "Filter");
            AddString(EditorStringId.DetailEditFormPage_Save, "Save");
            AddString(EditorStringId.DetailEditFormPage_Title, "Edit");
            AddString(EditorStringId.DetailNewFormPage_Title, "New Item");
            AddString(EditorStringId.DetailFormPage_Title, "Details");
        }
        public static string GetString(EditorStringId key) {
            string result;
            // A key with no text yields string.Empty rather than null, so callers can bind or
            // concatenate the result without a null check.
            if(!TryGetString(key, out result)) return string.Empty;
            return result;
        }
    }
}
