/*
 * Callbacks for a sheet's creation, showing, changes of its selected detent (which may be null)
 * and dismissal.
 */
namespace DevExpress.Maui.Controls.Internal;


public interface ISheetLifeCycleListener
{
	void OnCreate();
	void OnShow();
	void DidChangeSelectedDetentIdentifier(UIKit.UISheetPresentationControllerDetentIdentifier? identifier);
	void OnDismiss();
}
