/*
 * Internal handler types: one takes a Chip and returns an object, another handles internal chip
 * changes.
 */
using DevExpress.Maui.Core;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Editors.Native;
namespace DevExpress.Maui.Editors.Internal {
	internal delegate object GetSelectedItemHandler(Chip chip);
	internal delegate void InternalChipChangedHandler(object sender, InternalChipChangedEventArgs e);
}
