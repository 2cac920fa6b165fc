// Stand-in for UIKit.UIPanGestureRecognizer (iOS SDK): keeps the translation that SetTranslation gives it.
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	/// <summary>
	/// Translation ignores its view and velocity is zero here; UIKit measures both in that view.
	/// </summary>
	[Register ("UIPanGestureRecognizer", true)]
	public class UIPanGestureRecognizer : UIGestureRecognizer {
		CGPoint translation;

		public UIPanGestureRecognizer () { }
		public UIPanGestureRecognizer (Action action) : base (action) { }
		public UIPanGestureRecognizer (Action<UIPanGestureRecognizer> action) { AddTarget (action); }
		protected UIPanGestureRecognizer (NSObjectFlag t) : base (t) { }
		protected internal UIPanGestureRecognizer (NativeHandle handle) : base (handle) { }

		public virtual nuint MinimumNumberOfTouches { get; set; } = 1;
		public virtual nuint MaximumNumberOfTouches { get; set; } = nuint.MaxValue;

		public virtual CGPoint TranslationInView (UIView view) => translation;
		public virtual void SetTranslation (CGPoint translation, UIView view) => this.translation = translation;
		public virtual CGPoint VelocityInView (UIView view) => CGPoint.Empty;
	}
}
