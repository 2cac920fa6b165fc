/*
 * Internal date editor controller that adds a date-icon click call and a handler check.
 */
using DevExpress.Maui.Core.Internal;
namespace DevExpress.Maui.Editors.Internal {
	internal interface IDateEditController : IEditController, DevExpress.Maui.Core.Internal.IDXViewController {
		bool SendDateIconClicked();
		bool HasDateIconClickedHandler { get; }
	}
}
