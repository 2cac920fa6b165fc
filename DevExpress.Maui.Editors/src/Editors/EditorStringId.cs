/*
 * Keys for editor strings, grouped by a component prefix; as plain enum values, inserting or
 * reordering members shifts their numbers.
 */
namespace DevExpress.Maui.Editors {
	public enum EditorStringId {
		DataForm_ValidationExceptionMessage,
		ComboBox_NotFound,
		DateEdit_Picker_OK,
		DateEdit_Picker_CANCEL,
		DateEdit_Picker_CLEAR,
		FormPickerItem_ApplyButtonText,
		FormPickerItem_SearchPlaceholderText,
		FormPickerItem_CancelButtonText,
		FormPickerItem_OkButtonText,
		FormPickerItem_ClearButtonText,
		FilteringUIForm_PageTitle,
		DetailEditFormPage_Save,
		DetailEditFormPage_Title,
		DetailNewFormPage_Title,
		DetailFormPage_Title
	}
}
