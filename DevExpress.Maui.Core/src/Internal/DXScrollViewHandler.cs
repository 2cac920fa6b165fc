using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using System;
using UIKit;
using DevExpress.Maui.Core.iOS.Internal;
#if NET9_0_OR_GREATER
using Microsoft.Maui.Handlers;
#endif
#if !NET9_0_OR_GREATER
using UIView = UIKit.UIView;
#endif
namespace DevExpress.Maui.Core.Internal {
	public class DXScrollViewHandler : DXViewHandler<DXScrollView, DXPlatformScrollView>, IDXScrollViewHandler {
		protected override DXPlatformScrollView CreateNativeView() {
			return new DXPlatformScrollView();
		}
		void IDXScrollViewHandler.MapContent() {
			PlatformView?.SetContent(VirtualView.Content);
		}
		void IDXScrollViewHandler.MapScrollTo(double x, double y, bool animated) {
			PlatformView?.ScrollTo(x, y, animated);
		}
		void IDXScrollViewHandler.MapIsScrollBarVisible() {
			if(PlatformView.IsDisposed())
				return;
			PlatformView.ShowsHorizontalScrollIndicator = PlatformView.ShowsVerticalScrollIndicator = VirtualView.IsScrollBarVisible;
		}
		void IDXScrollViewHandler.MapAllowBounceEffect() {
			if(PlatformView.IsDisposed())
				return;
			PlatformView.Bounces = VirtualView.AllowBounceEffect;
		}
		internal void UpdateAllowContentScrolling() {
			PlatformView.ScrollEnabled = VirtualView.AllowContentScrolling;
		}
#pragma warning disable CA1416 // This call site is reachable on all platforms. 'UIView.FrameDidChanged(NSNotification)' is unsupported on: 'ios' [deprecated in 18.0]
		public DXScrollViewHandler() : base(DXScrollViewMapper, CommandMapper) { }
		static readonly PropertyMapper<DXScrollView, IDXScrollViewHandler> DXScrollViewMapper = new PropertyMapper<DXScrollView, IDXScrollViewHandler>(DXViewMapper)
		{
			[nameof(DXScrollView.Content)] = (handler, _) => handler.MapContent(),
			[nameof(DXScrollView.IsScrollBarVisible)] = (handler, _) => handler.MapIsScrollBarVisible(),
			[nameof(DXScrollView.AllowBounceEffect)] = (handler, _) => handler.MapAllowBounceEffect(),
		};
		static readonly CommandMapper<DXScrollView, IDXScrollViewHandler> CommandMapper = new CommandMapper<DXScrollView, IDXScrollViewHandler>(Microsoft.Maui.Handlers.ViewHandler.ViewCommandMapper) {
			[nameof(DXScrollView.ScrollTo)] = (handler, _, args) => {
				if (args is DXScrollView.ScrollToRequest request)
					handler.MapScrollTo(request.HorizontalOffset, request.VerticalOffset, request.Animated);
			},
		};
		public IPScrollView PScrollView => PlatformView;
		public sealed override void SetVirtualView(IView view) {
			var oldValue = ((IElementHandler)this).VirtualView;
			base.SetVirtualView(view);
			var nv = VirtualView;
			if((object)oldValue != nv) {
				IPScrollView pView = PScrollView;
				pView.VirtualView = new PScrollViewController(nv);
				UpdateGestureSubscription(pView, nv);
			}
		}
		protected sealed override void DisconnectHandler(DXPlatformScrollView platformView) {
			((IPScrollView)platformView).VirtualView = new PScrollViewController(null);
			base.DisconnectHandler(platformView);
		}
		void UpdateGestureSubscription(IPScrollView pView, DXScrollView v) {
			if(pView.IsDisposed)
				return;
			v?.DXGestureRecognizer.Update();
		}
		public interface IPScrollView {
			IVScrollView VirtualView { get; set; }
			PGestureRecognizer GestureRecognizer { get; }
			public bool IsDisposed => ((UIView)this).IsDisposed();
		}
		public class PScrollViewController : IVScrollView {
			readonly WeakReference ownerRef;
			DXScrollView Owner => (DXScrollView)ownerRef.Target;
			public PScrollViewController(DXScrollView owner) {
				ownerRef = new WeakReference(owner);
			}
			#region IVScrollView
			Size IVScrollView.MauiDesiredContentSize => Owner?.DesiredContentSize ?? default;
			Size IVScrollView.MauiMeasure(double w, double h, bool isFirstMeasureStage) => Owner?.MainMeasure(w, h, isFirstMeasureStage) ?? default;
			void IVScrollView.MauiArrange(Rect r) => Owner?.MainArrange(r);
			void IVScrollView.MauiScrollX(double x) => Owner?.SetScrollX(x);
			void IVScrollView.MauiScrollY(double x) => Owner?.SetScrollY(x);
			void IVScrollView.MauiPinch(double x, Point pt, GestureStatus status) => Owner?.DXGestureRecognizer.RaisePinch(x, pt, status);
			void IVScrollView.MauiPan(Point pt1, Point pt2, GestureStatus status) => Owner?.DXGestureRecognizer.RaisePan(pt1, pt2, status);
			void IVScrollView.MauiSwipe(SwipeDirection direction) => Owner?.DXGestureRecognizer.RaiseSwipe(direction);
			#endregion
		}
		public interface IVScrollView {
			Size MauiDesiredContentSize { get; }
			Size MauiMeasure(double w, double h, bool isFirstMeasureStage);
			void MauiArrange(Rect r);
			void MauiScrollX(double x);
			void MauiScrollY(double x);
			void MauiPinch(double x, Point pt, GestureStatus status);
			void MauiPan(Point pt1, Point pt2, GestureStatus status);
			void MauiSwipe(SwipeDirection direction);
		}
#pragma warning restore CA1416 // This call site is reachable on all platforms. 'UIView.FrameDidChanged(NSNotification)' is unsupported on: 'ios' [deprecated in 18.0]
	}
}
