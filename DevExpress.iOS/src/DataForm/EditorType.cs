/*
 * Numbers the kinds of data form editor as NSInteger values, starting at zero and counting up by
 * one, so Custom is 14. The named aliases add no values of their own.
 */
using ObjCRuntime;
using System;

namespace DevExpress.iOS.DataForm {

	[Native]
	public enum EditorType : long {
		Text = 0L,
		MultilineText,
		Numeric,
		Mask,
		Percent,
		Currency,
		DateTime,
		Date,
		Time,
		Switch,
		Checkbox,
		Picker,
		AutoComplete,
		Password,
		Custom,
		// The names the MAUI data form's editor creator and metadata converter use for the same kinds.
		StringEditor = Text,
		MultilineString = MultilineText,
		Switcher = Switch,
		CheckBox = Checkbox,
		Combobox = Picker,
		DXDataFormTextEdit = Text,
		DXDataFormMultilineTextEdit = MultilineText,
		DXDataFormSpinEdit = Numeric,
		DXDataFormTextEditMaskInteger = Mask,
		DXDataFormTextEditMaskFloat = Percent,
		DXDataFormTextEditMaskPhone = Currency,
		DXDataFormDateEdit = Date,
		DXDataFormTimeEdit = Time,
		DXDataFormSwitch = Switch,
		DXDataFormCheckBox = Checkbox,
		DXDataFormPicker = Picker,
		DXDataFormAutoComplete = AutoComplete,
		DXDataFormEditPassword = Password
	}
}
