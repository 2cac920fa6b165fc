/*
 * Declares four public check box positions and an internal enum for checked, unchecked and
 * indeterminate icon types.
 */
using DevExpress.Maui.Core.Native;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Controls;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
namespace DevExpress.Maui.Editors{
	public enum CheckBoxPosition {
		Start,
		Top,
		End,
		Bottom
	}
	internal enum CheckEditIconType {
		Checked,
		Unchecked,
		Indeterminate
	}
}
