// Stand-in for UIKit.UIScrollViewDelegate (iOS SDK): the scroll view delegate base class; the scroll view
// calls it as its offset changes.
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UIScrollViewDelegate", false)]
	[Model]
	public class UIScrollViewDelegate : NSObject, IUIScrollViewDelegate {
		public UIScrollViewDelegate () : base (NSObjectFlag.Empty) { IsDirectBinding = false; InitializeHandle (NativeHandle.Zero, "init"); }
		protected UIScrollViewDelegate (NSObjectFlag t) : base (t) { }
		protected internal UIScrollViewDelegate (NativeHandle handle) : base (handle) { }

		[Export ("scrollViewDidScroll:")]
		public virtual void Scrolled (UIScrollView scrollView) { }

		[Export ("scrollViewWillBeginDragging:")]
		public virtual void DraggingStarted (UIScrollView scrollView) { }

		[Export ("scrollViewWillEndDragging:withVelocity:targetContentOffset:")]
		public virtual void WillEndDragging (UIScrollView scrollView, CGPoint velocity, ref CGPoint targetContentOffset) { }

		[Export ("scrollViewDidEndDragging:willDecelerate:")]
		public virtual void DraggingEnded (UIScrollView scrollView, bool willDecelerate) { }

		[Export ("scrollViewWillBeginDecelerating:")]
		public virtual void DecelerationStarted (UIScrollView scrollView) { }

		[Export ("scrollViewDidEndDecelerating:")]
		public virtual void DecelerationEnded (UIScrollView scrollView) { }

		[Export ("scrollViewDidEndScrollingAnimation:")]
		public virtual void ScrollAnimationEnded (UIScrollView scrollView) { }
	}
}
