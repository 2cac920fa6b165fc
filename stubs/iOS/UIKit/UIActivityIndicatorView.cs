// Stand-in for UIKit.UIActivityIndicatorView (iOS SDK): a spinner that is animating or not.
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UIActivityIndicatorView", true)]
	public class UIActivityIndicatorView : UIView {
		bool animating;

		public UIActivityIndicatorView () { }
		public UIActivityIndicatorView (CGRect frame) : base (frame) { }
		public UIActivityIndicatorView (UIActivityIndicatorViewStyle style) { ActivityIndicatorViewStyle = style; }
		protected UIActivityIndicatorView (NSObjectFlag t) : base (t) { }
		protected internal UIActivityIndicatorView (NativeHandle handle) : base (handle) { }

		public virtual UIActivityIndicatorViewStyle ActivityIndicatorViewStyle { get; set; } = UIActivityIndicatorViewStyle.Medium;
		public virtual UIColor Color { get; set; }
		public virtual bool HidesWhenStopped { get; set; } = true;
		public virtual bool IsAnimating => animating;

		public virtual void StartAnimating ()
		{
			animating = true;
			Hidden = false;
		}

		public virtual void StopAnimating ()
		{
			animating = false;
			if (HidesWhenStopped)
				Hidden = true;
		}

		/// <summary>
		/// Only Large gets 37 by 37 here, whatever size is passed in; UIKit also gives WhiteLarge
		/// the large 37 by 37 size.
		/// </summary>
		public override CGSize SizeThatFits (CGSize size) => ActivityIndicatorViewStyle == UIActivityIndicatorViewStyle.Large ? new CGSize (37, 37) : new CGSize (20, 20);
	}

	public enum UIActivityIndicatorViewStyle : long {
		WhiteLarge = 0,
		White = 1,
		Gray = 2,
		Medium = 100,
		Large = 101,
	}
}
