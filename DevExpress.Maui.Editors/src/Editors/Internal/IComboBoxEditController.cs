/*
 * Adds one combo box call that passes an item and a constraint string, returning a bool.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
namespace DevExpress.Maui.Editors.Internal {
	internal interface IComboBoxEditController : IItemsController {
		bool SendFilterItemEvent(object item, string constraint);
	}
}
