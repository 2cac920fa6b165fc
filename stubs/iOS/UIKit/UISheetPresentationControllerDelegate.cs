// Stand-in for UIKit.UISheetPresentationControllerDelegate (iOS SDK): told when the user drags a
// sheet to another detent.
using Foundation;

namespace UIKit {
	public class UISheetPresentationControllerDelegate : NSObject {
		public UISheetPresentationControllerDelegate () { }
		public virtual void DidChangeSelectedDetentIdentifier (UISheetPresentationController sheetPresentationController) { }
	}
}
