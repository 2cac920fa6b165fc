// Stand-in for UIKit.UIViewController (iOS SDK): a view controller with its view (made on first use),
// child controllers, modal presentation and the appearance callbacks, kept as state.
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UIViewController", true)]
	public class UIViewController : UIResponder {
		static readonly NativeHandle class_ptr = Class.GetHandle ("UIViewController");

		UIView view;
		readonly List<UIViewController> children = new ();
		bool appeared;

		public UIViewController () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType () == typeof (UIViewController);
			InitializeHandle (NativeHandle.Zero, "init");
		}

		protected UIViewController (NSObjectFlag t) : base (t) { }
		protected internal UIViewController (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		/// <summary>The controller's view; made by LoadView on first use, then ViewDidLoad runs.</summary>
		public virtual UIView View {
			get {
				if (view is null) {
					LoadView ();
					view ??= new UIView (UIScreen.MainScreen.Bounds);
					ViewDidLoad ();
				}
				return view;
			}
			set => view = value;
		}

		public virtual bool IsViewLoaded => view is not null;
		public virtual UIView ViewIfLoaded => view;

		public virtual string Title { get; set; }
		public virtual CGSize PreferredContentSize { get; set; }
		public virtual UIModalPresentationStyle ModalPresentationStyle { get; set; } = UIModalPresentationStyle.Automatic;
		public virtual UIModalTransitionStyle ModalTransitionStyle { get; set; }
		public virtual bool ModalInPresentation { get; set; }
		public virtual bool DefinesPresentationContext { get; set; }
		public virtual UIUserInterfaceStyle OverrideUserInterfaceStyle { get; set; }

		public virtual UIViewController ParentViewController { get; private set; }
		public virtual UIViewController PresentedViewController { get; private set; }
		public virtual UIViewController PresentingViewController { get; private set; }
		public virtual UIViewController [] ChildViewControllers => children.ToArray ();

		public override UIResponder NextResponder => view?.Superview ?? (UIResponder) ParentViewController;

		public virtual void LoadView () { }
		public virtual void ViewDidLoad () { }
		public virtual void ViewWillAppear (bool animated) { }
		public virtual void ViewDidAppear (bool animated) { }
		public virtual void ViewWillDisappear (bool animated) { }
		public virtual void ViewDidDisappear (bool animated) { }
		public virtual void ViewWillLayoutSubviews () { }
		public virtual void ViewDidLayoutSubviews () { }
		public virtual void ViewSafeAreaInsetsDidChange () { }
		public virtual void DidReceiveMemoryWarning () { }

		internal void NotifyAppearing ()
		{
			if (appeared)
				return;
			appeared = true;
			ViewWillAppear (false);
			ViewWillLayoutSubviews ();
			View.LayoutIfNeeded ();
			ViewDidLayoutSubviews ();
			ViewDidAppear (false);
		}

		internal void NotifyDisappearing ()
		{
			if (!appeared)
				return;
			appeared = false;
			ViewWillDisappear (false);
			ViewDidDisappear (false);
		}

		public virtual void AddChildViewController (UIViewController childController)
		{
			if (childController is null || children.Contains (childController))
				return;
			childController.RemoveFromParentViewController ();
			childController.WillMoveToParentViewController (this);
			children.Add (childController);
			childController.ParentViewController = this;
		}

		public virtual void RemoveFromParentViewController ()
		{
			ParentViewController?.children.Remove (this);
			ParentViewController = null;
			DidMoveToParentViewController (null);
		}

		public virtual void WillMoveToParentViewController (UIViewController parent) { }
		public virtual void DidMoveToParentViewController (UIViewController parent) { }

		/// <summary>Presents <paramref name="viewControllerToPresent"/> over this controller; there is no animation here.</summary>
		public virtual void PresentViewController (UIViewController viewControllerToPresent, bool animated, Action completionHandler)
		{
			if (viewControllerToPresent is null)
				throw new ArgumentNullException (nameof (viewControllerToPresent));
			if (PresentedViewController is not null)
				return;
			PresentedViewController = viewControllerToPresent;
			viewControllerToPresent.PresentingViewController = this;
			var window = View.Window;
			if (window is not null) {
				var v = viewControllerToPresent.View;
				// The presented view fills the window whatever ModalPresentationStyle says; in
				// UIKit the sheet styles show a card over the presenter.
				v.Frame = window.Bounds;
				window.AddSubview (v);
			}
			// The presenter gets no disappearance callbacks here; UIKit sends them when a
			// full-screen presentation covers it.
			viewControllerToPresent.NotifyAppearing ();
			completionHandler?.Invoke ();
		}

		UIPresentationController presentationController;
		/// <summary>The controller this one is presented with: a sheet for the sheet styles (Automatic, PageSheet, FormSheet).</summary>
		public virtual UIPresentationController PresentationController =>
			presentationController ??= ModalPresentationStyle is UIModalPresentationStyle.Automatic or UIModalPresentationStyle.PageSheet or UIModalPresentationStyle.FormSheet
				? new UISheetPresentationController (this, PresentingViewController)
				: new UIPresentationController (this, PresentingViewController);

		/// <summary>
		/// The task is done on return here; in UIKit it completes after the presentation finishes.
		/// </summary>
		public virtual Task PresentViewControllerAsync (UIViewController viewControllerToPresent, bool animated)
		{
			PresentViewController (viewControllerToPresent, animated, null);
			return Task.CompletedTask;
		}

		/// <summary>Dismisses the controller this one presented (or, when it presents none, this one).</summary>
		public virtual void DismissViewController (bool animated, Action completionHandler)
		{
			var presented = PresentedViewController;
			if (presented is null) {
				if (PresentingViewController is not null) {
					PresentingViewController.DismissViewController (animated, completionHandler);
					return;
				}
				completionHandler?.Invoke ();
				return;
			}
			// What the presented controller presents in turn goes first; asked of a controller that presents
			// nothing, dismissing would come back here.
			if (presented.PresentedViewController is not null)
				presented.DismissViewController (animated, null);
			// animated is ignored: the view goes at once; UIKit can animate it away.
			presented.NotifyDisappearing ();
			presented.view?.RemoveFromSuperview ();
			presented.PresentingViewController = null;
			PresentedViewController = null;
			completionHandler?.Invoke ();
		}

		public virtual Task DismissViewControllerAsync (bool animated)
		{
			DismissViewController (animated, null);
			return Task.CompletedTask;
		}

		/// <summary>
		/// Does nothing here; UIKit asks the controller again for its status bar style and
		/// visibility.
		/// </summary>
		public virtual void SetNeedsStatusBarAppearanceUpdate () { }
		public virtual UIStatusBarStyle PreferredStatusBarStyle () => UIStatusBarStyle.Default;
		public virtual bool PrefersStatusBarHidden () => false;
		/// <summary>
		/// Fixed to Portrait here; UIKit's default is all but upside down on iPhone and all
		/// orientations on iPad.
		/// </summary>
		public virtual UIInterfaceOrientationMask GetSupportedInterfaceOrientations () => UIInterfaceOrientationMask.Portrait;
	}
}
