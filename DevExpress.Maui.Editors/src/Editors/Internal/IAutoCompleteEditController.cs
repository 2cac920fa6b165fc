/*
 * Internal controller for the autocomplete editor: combines view and items control and adds calls
 * that report query submission and text changes with an AutoCompleteEditTextChangeReason.
 */
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Controls.Shapes;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Core;
namespace DevExpress.Maui.Editors.Internal {
	internal interface IAutoCompleteEditController : IDXViewController, DevExpress.Maui.Editors.Internal.IItemsController {
		void SendQuerySubmited();
		void SendTextChanged(DevExpress.Maui.Editors.AutoCompleteEditTextChangeReason reason);
	}
}
