/*
 * Numeric editor controller adding up and down icon click calls that return a bool.
 */
using DevExpress.Maui.Core.Internal;
namespace DevExpress.Maui.Editors.Internal {
	internal interface INumericEditController : DevExpress.Maui.Editors.Internal.IEditController, DevExpress.Maui.Core.Internal.IDXViewController {
		bool SendUpIconClicked();
		bool SendDownIconClicked();
	}
}
