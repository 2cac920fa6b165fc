using ObjCRuntime;
using System;

namespace DevExpress.iOS.DataForm {

	/// <summary>
	/// Native maps this to NSInteger. Members after Text number 1, 2, 3 in order, so inserting or
	/// reordering shifts every later native value.
	/// </summary>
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
		Custom
	}
}
