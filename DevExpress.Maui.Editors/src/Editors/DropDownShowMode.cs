/*
 * Four ways to present a drop-down; Page is 0 and so the value of an unset field.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using DevExpress.Maui.Editors.Native;
using DevExpress.Maui.Editors.Themes;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
namespace DevExpress.Maui.Editors{
	public enum DropDownShowMode {
		Page,
		Popup,
		BottomSheet,
		DropDown
	}
}
