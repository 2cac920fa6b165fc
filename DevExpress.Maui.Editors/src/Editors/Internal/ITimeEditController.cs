/*
 * Internal time editor controller that adds a time-icon click call and a handler check.
 */
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Native;
namespace DevExpress.Maui.Editors.Internal {
	internal interface ITimeEditController : IEditController, DevExpress.Maui.Core.Internal.IDXViewController {
		bool SendTimeIconClicked();
		bool HasTimeIconClickedHandler { get; }
	}
}
