/*
 * Items-based controller adding a check for whether drop-down item padding is set.
 */
using DevExpress.Maui.Core;
namespace DevExpress.Maui.Editors.Internal {
	internal interface IItemsController : DevExpress.Maui.Core.Internal.IDXViewController, DevExpress.Maui.Editors.Internal.IEditController {
		bool IsDropDownItemPaddingSet();
	}
}
