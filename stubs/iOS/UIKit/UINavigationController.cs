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
			TopViewController?.ViewIfLoaded?.RemoveFromSuperview ();
			stack.Add (viewController);
			AddChildViewController (viewController);
			if (IsViewLoaded)
				View.AddSubview (viewController.View);
		}

		/// <summary>The navigation controller's view holds the top controller's view.</summary>
		public override void ViewDidLoad ()
		{
			base.ViewDidLoad ();
			if (TopViewController is UIViewController top)
				View.AddSubview (top.View);
		}

		/// <summary>The top controller appears and disappears with the navigation controller, as UIKit forwards it.</summary>
		public override void ViewDidAppear (bool animated)
		{
			base.ViewDidAppear (animated);
			TopViewController?.NotifyAppearing ();
		}

		public override void ViewDidDisappear (bool animated)
		{
			base.ViewDidDisappear (animated);
			TopViewController?.NotifyDisappearing ();
		}

		public virtual UIViewController PopViewController (bool animated)
		{
			if (stack.Count <= 1)
				return null;
			var top = stack [stack.Count - 1];
			stack.RemoveAt (stack.Count - 1);
			top.RemoveFromParentViewController ();
			top.ViewIfLoaded?.RemoveFromSuperview ();
			if (IsViewLoaded)
				View.AddSubview (TopViewController.View);
			return top;
		}
	}
}
