/*
 * Hosts one MAUI view inside a UIKit scroll view and routes measurement, arrangement, scrolling
 * and gestures to the attached VirtualView. The touch overrides pass touches to the gesture
 * recognizer after UIKit's own handling, and its pan, swipe and pinch callbacks call into
 * VirtualView. SizeThatFits and LayoutSubviews both ask VirtualView to measure and store the
 * result as ContentSize; the first then caps it to finite constraints, and the second grows the
 * arranged area to at least the viewport. VirtualView must be set before any gesture, layout or
 * scroll event fires, because those paths use it without a null check.
 */
using Microsoft.Maui.Platform;
using DevExpress.Maui.Core.Internal;
using System.Diagnostics.CodeAnalysis;
namespace DevExpress.Maui.Core.iOS.Internal;

public class DXPlatformScrollView : UIScrollView, DXScrollViewHandler.IPScrollView {
	[UnconditionalSuppressMessage("Memory", "MA0002", Justification = "Ignore")]
	public DXScrollViewHandler.IVScrollView VirtualView { get; set; }
	public PGestureRecognizer GestureRecognizer { get; }
	Size contentSize;
	bool setNeedsLayout;
	public DXPlatformScrollView() {
		GestureRecognizer = new PGestureRecognizer(this);
		GestureRecognizer.Pan = (position, translation, status) => VirtualView.MauiPan(position, translation, status);
		GestureRecognizer.Swipe = (x) => VirtualView.MauiSwipe(x);
		// The pinch point is converted from key window coordinates into this view and then shifted
		// by ContentOffset, so a point that maps to (100, 300) with offset (0, 200) becomes (100,
		// 100). With no key window, the point passes through unchanged.
		GestureRecognizer.Pinch = (scale, p, status) => {
			var window = UIApplication.SharedApplication.KeyWindow;
			if (window is not null) {
				var point = new CGPoint(p.X, p.Y);
				point = window.ConvertPointToView(point, this);
				var contentOffset = ContentOffset;
				point = new CGPoint(point.X - contentOffset.X, point.Y - contentOffset.Y);
				p = point.ToPoint();
			}
			VirtualView.MauiPinch(scale, p, status);
		};
		Scrolled += OnScrolled;
	}
	public override void TouchesBegan(NSSet touches, UIEvent evt) {
		base.TouchesBegan(touches, evt);
		GestureRecognizer.TouchesBegan(touches, evt);
	}
	public override void TouchesCancelled(NSSet touches, UIEvent evt) {
		base.TouchesCancelled(touches, evt);
		GestureRecognizer.TouchesCancelled(touches, evt);
	}
	public override void TouchesEnded(NSSet touches, UIEvent evt) {
		base.TouchesEnded(touches, evt);
		GestureRecognizer.TouchesEnded(touches, evt);
	}
	public override void TouchesMoved(NSSet touches, UIEvent evt) {
		base.TouchesMoved(touches, evt);
		GestureRecognizer.TouchesMoved(touches, evt);
	}
	public void ScrollTo(double x, double y, bool animated) {
		if (animated) {
			SetContentOffset(new CGPoint(x, y), animated);
			return;
		}
		ContentOffset = new CGPoint(x, y);
	}
	public void SetContent(View view) {
		// Removes every existing subview so the scroll view holds at most the new content view; a
		// null view leaves it empty.
		Subviews?.ForEach(it => it.RemoveFromSuperview());
		if (view == null)
			return;
		var nativeView = view.ToHandler(ViewHelper.GetMauiContext(view)).PlatformView;
		this.AddSubview(nativeView);
	}
	public override CGSize SizeThatFits(CGSize size) {
		try {
			ClearSetNeedsLayoutFlags();

			var width = size.Width;
			var height = size.Height;
			contentSize = VirtualView.MauiMeasure(width, height, true);
			ContentSize = contentSize.ToCGSize();

			var measureWidth = contentSize.Width;
			var measureHeight = contentSize.Height;
			// An infinite constraint keeps the measured content size; a finite one caps it, so
			// width 320 with content 500 returns 320.
			if (!double.IsPositiveInfinity(width)) {
				measureWidth = Math.Min(width, measureWidth);
			}
			if (!double.IsPositiveInfinity(height)) {
				measureHeight = Math.Min(height, measureHeight);
			}
			return new CGSize(measureWidth, measureHeight);
		}
		finally {
			ClearSetNeedsLayoutFlags();
		}
	}
	public override void LayoutSubviews() {
		try {
			ClearSetNeedsLayoutFlags();
			var frame = Bounds;
			var width = (double)frame.Width;
			var height = (double)frame.Height;
			contentSize = VirtualView.MauiMeasure(width, height, false);
			ContentSize = contentSize.ToCGSize();
			// The arranged rectangle is never smaller than the viewport, so short content still
			// fills the visible area.
			width = Math.Max(width, contentSize.Width);
			height = Math.Max(height, contentSize.Height);
			VirtualView.MauiArrange(new Rect(Point.Zero, new Size(width, height)));
		}
		finally {
			ClearSetNeedsLayoutFlags();
		}
	}
	/// <summary>
	/// Collapses repeated requests into a single base call until the next measure or layout clears
	/// the flag. Clearing again in finally drops requests raised during that pass.
	/// </summary>
	public override void SetNeedsLayout() {
		if (!setNeedsLayout) {
			base.SetNeedsLayout();
			setNeedsLayout = true;
		}
	}
	void ClearSetNeedsLayoutFlags() {
		setNeedsLayout = false;
	}
	/// <summary>
	/// Pushes each offset change to VirtualView, X first and then Y.
	/// </summary>
	void OnScrolled(object sender, EventArgs e) {
		var contentOffset = ContentOffset;
		VirtualView.MauiScrollX(contentOffset.X);
		VirtualView.MauiScrollY(contentOffset.Y);
	}
}
