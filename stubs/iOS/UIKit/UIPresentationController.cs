// Stand-in for UIKit.UIPresentationController (iOS SDK): the object that manages a presented
// controller, with the controllers it links.
using Foundation;

namespace UIKit {
	public class UIPresentationController : NSObject {
		public UIPresentationController (UIViewController presentedViewController, UIViewController presentingViewController)
		{
			PresentedViewController = presentedViewController;
			PresentingViewController = presentingViewController;
		}
		public virtual UIViewController PresentedViewController { get; }
		public virtual UIViewController PresentingViewController { get; }
		public virtual UIView PresentedView => PresentedViewController?.View;
	}
}
