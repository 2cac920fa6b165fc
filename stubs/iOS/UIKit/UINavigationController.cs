// Stand-in for UIKit.UINavigationController (iOS SDK): a stack of view controllers, the top one's
// view shown; the navigation bar is a flag.
using Foundation;

namespace UIKit {
	public class UINavigationController : UIViewController {
		readonly List<UIViewController> stack = new ();

		public UINavigationController () { }
		public UINavigationController (UIViewController rootViewController)
		{
			if (rootViewController is not null)
				PushViewController (rootViewController, false);
		}
		public virtual bool NavigationBarHidden { get; set; }
		public virtual UIViewController [] ViewControllers => stack.ToArray ();
		public virtual UIViewController TopViewController => stack.Count == 0 ? null : stack [stack.Count - 1];
		public virtual UIViewController VisibleViewController => PresentedViewController ?? TopViewController;

		public virtual void PushViewController (UIViewController viewController, bool animated)
		{
			stack.Add (viewController);
			AddChildViewController (viewController);
		}
		public virtual UIViewController PopViewController (bool animated)
		{
			if (stack.Count <= 1)
				return null;
			var top = stack [stack.Count - 1];
			stack.RemoveAt (stack.Count - 1);
			top.RemoveFromParentViewController ();
			return top;
		}
	}
}
