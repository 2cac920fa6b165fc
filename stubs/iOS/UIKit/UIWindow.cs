// Stand-in for UIKit.UIWindow (iOS SDK): the root of a view tree, with its root view controller.
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UIWindow", true)]
	public class UIWindow : UIView {
		static readonly NativeHandle class_ptr = Class.GetHandle ("UIWindow");

		UIViewController rootViewController;

		public UIWindow () : this (UIScreen.MainScreen.Bounds) { }

		public UIWindow (CGRect frame) : base (frame)
		{
			SetWindow (this);
		}

		public UIWindow (UIWindowScene windowScene) : this (UIScreen.MainScreen.Bounds)
		{
			WindowScene = windowScene;
		}

		protected UIWindow (NSObjectFlag t) : base (t) { }

		UIWindowScene windowScene;

		/// <summary>The scene of the window: the application's scene unless one was given.</summary>
		public virtual UIWindowScene WindowScene {
			get => windowScene ?? UIApplication.SharedApplication.Scene;
			set => windowScene = value;
		}
		protected internal UIWindow (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		public virtual UIViewController RootViewController {
			get => rootViewController;
			set {
				if (ReferenceEquals (rootViewController, value))
					return;
				rootViewController?.View?.RemoveFromSuperview ();
				rootViewController = value;
				if (value is not null) {
					var view = value.View;
					view.Frame = Bounds;
					AddSubview (view);
					if (IsKeyWindow)
						value.NotifyAppearing ();
				}
			}
		}

		public virtual bool IsKeyWindow => ReferenceEquals (UIApplication.SharedApplication.KeyWindow, this);

		/// <summary>
		/// Only stored here; UIKit draws higher-level windows above lower ones.
		/// </summary>
		public virtual nfloat WindowLevel { get; set; }

		public virtual UIScreen Screen => UIScreen.MainScreen;

		public virtual void MakeKeyWindow () => UIApplication.SharedApplication.SetKeyWindow (this);

		public virtual void MakeKeyAndVisible ()
		{
			Hidden = false;
			MakeKeyWindow ();
			rootViewController?.NotifyAppearing ();
			LayoutIfNeeded ();
		}

		public override void LayoutSubviews ()
		{
			base.LayoutSubviews ();
			if (rootViewController?.View is UIView v)
				v.Frame = Bounds;
		}
	}
}
