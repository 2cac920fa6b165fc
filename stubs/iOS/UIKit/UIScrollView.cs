// Stand-in for UIKit.UIScrollView (iOS SDK): a view whose content scrolls. The offset moves only when
// set (nothing drags it here); each change raises Scrolled, as UIKit does.
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UIScrollView", true)]
	public class UIScrollView : UIView {
		static readonly NativeHandle class_ptr = Class.GetHandle ("UIScrollView");

		CGPoint contentOffset;

		public static nfloat DecelerationRateNormal => (nfloat) 0.998;
		public static nfloat DecelerationRateFast => (nfloat) 0.99;

		public UIScrollView () { }
		public UIScrollView (CGRect frame) : base (frame) { }
		protected UIScrollView (NSObjectFlag t) : base (t) { }
		protected internal UIScrollView (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		public virtual IUIScrollViewDelegate Delegate { get; set; }
		public virtual NSObject WeakDelegate { get => Delegate as NSObject; set => Delegate = value as IUIScrollViewDelegate; }

		public virtual CGSize ContentSize { get; set; }
		public virtual UIEdgeInsets ContentInset { get; set; }
		/// <summary>
		/// Unlike UIKit, which adds the safe area insets here, this stub returns ContentInset
		/// unchanged.
		/// </summary>
		public virtual UIEdgeInsets AdjustedContentInset => ContentInset;
		public virtual UIEdgeInsets ScrollIndicatorInsets { get; set; }
		public virtual bool ScrollEnabled { get; set; } = true;
		public virtual bool Bounces { get; set; } = true;
		public virtual bool AlwaysBounceVertical { get; set; }
		public virtual bool AlwaysBounceHorizontal { get; set; }
		public virtual bool PagingEnabled { get; set; }
		public virtual bool ShowsVerticalScrollIndicator { get; set; } = true;
		public virtual bool ShowsHorizontalScrollIndicator { get; set; } = true;
		public virtual bool DelaysContentTouches { get; set; } = true;
		public virtual bool CanCancelContentTouches { get; set; } = true;
		public virtual nfloat DecelerationRate { get; set; } = (nfloat) 0.998;
		public virtual nfloat ZoomScale { get; set; } = 1;
		public virtual nfloat MinimumZoomScale { get; set; } = 1;
		public virtual nfloat MaximumZoomScale { get; set; } = 1;
		/// <summary>
		/// Tracking, Dragging and Decelerating are always false here, because no touch ever moves
		/// this stub.
		/// </summary>
		public virtual bool Tracking => false;
		public virtual bool Dragging => false;
		public virtual bool Decelerating => false;

		public virtual CGPoint ContentOffset {
			get => contentOffset;
			set {
				if (contentOffset == value)
					return;
				contentOffset = value;
				Scrolled?.Invoke (this, EventArgs.Empty);
				(Delegate as UIScrollViewDelegate)?.Scrolled (this);
			}
		}

		public virtual void SetContentOffset (CGPoint contentOffset, bool animated)
		{
			ContentOffset = contentOffset;
			// ScrollAnimationEnded is raised at once, with no animation; UIKit raises it only
			// after the animated scroll has finished.
			if (animated) {
				ScrollAnimationEnded?.Invoke (this, EventArgs.Empty);
				(Delegate as UIScrollViewDelegate)?.ScrollAnimationEnded (this);
			}
		}

		/// <summary>Scrolls the least distance that brings <paramref name="rect"/> into view.</summary>
		public virtual void ScrollRectToVisible (CGRect rect, bool animated)
		{
			var b = Bounds;
			nfloat x = contentOffset.X, y = contentOffset.Y;
			if (rect.X < x) x = rect.X;
			else if (rect.Right > x + b.Width) x = rect.Right - b.Width;
			if (rect.Y < y) y = rect.Y;
			else if (rect.Bottom > y + b.Height) y = rect.Bottom - b.Height;
			SetContentOffset (new CGPoint (x, y), animated);
		}

		public event EventHandler Scrolled;
		public event EventHandler DraggingStarted;
		public event EventHandler<DraggingEventArgs> DraggingEnded;
		public event EventHandler DecelerationStarted;
		public event EventHandler DecelerationEnded;
		public event EventHandler ScrollAnimationEnded;
	}

	public class DraggingEventArgs : EventArgs {
		public DraggingEventArgs (bool decelerate) { Decelerate = decelerate; }
		public bool Decelerate { get; set; }
	}
}
