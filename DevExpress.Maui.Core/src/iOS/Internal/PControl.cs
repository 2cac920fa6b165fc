/*
 * A UIControl that serves as the native view for DX handlers through the explicitly implemented
 * IPView interface. Layout, children, border, corner and background settings go to one helper.
 * Ripple display and touch handling go to a second helper, which owns the gesture recognizer. Both
 * helpers need the virtual view, so its setter updates them together. Each touch override hands
 * the event to that recognizer without calling the UIKit base.
 */
using Foundation;
using UIKit;
using CoreGraphics;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Core.iOS.Internal {
	public class PControl : UIControl, DXViewBaseHandler.IPView {
		readonly PViewImpl impl;
		readonly PControlImpl implControl;
		/// <summary>
		/// Only the first helper's virtual view is read back, while both helpers receive every new
		/// value.
		/// </summary>
		DXViewBaseHandler.IVView DXViewBaseHandler.IPView.VirtualView { get { return impl.VirtualView; } set { impl.VirtualView = value; implControl.VirtualView = value; } }
		bool DXViewBaseHandler.IPView.IsClippedToBounds { set { impl.IsClippedToBounds = value; } }
		Microsoft.Maui.Thickness DXViewBaseHandler.IPView.BorderThickness { set { impl.BorderThickness = value; } }
		Microsoft.Maui.CornerRadius DXViewBaseHandler.IPView.CornerRadius { set { impl.CornerRadius = value; } }
		Microsoft.Maui.Graphics.Color DXViewBaseHandler.IPView.BorderColor { set { impl.BorderColor = value; } }
		DXBrushConnector.ColorOrBrush DXViewBaseHandler.IPView.BackgroundBrush { set { impl.BackgroundBrush = value; } }
		bool DXViewBaseHandler.IPView.UseRippleEffect { set { implControl.UseRippleEffect = value; } }
		RippleEffectPosition DXViewBaseHandler.IPView.RippleEffectPosition { set { implControl.RippleEffectPosition = value; } }
		/// <summary>
		/// The color goes through ToUIColorDX, so DXColor.Default becomes fully transparent.
		/// </summary>
		Microsoft.Maui.Graphics.Color DXViewBaseHandler.IPView.RippleColor { set { implControl.RippleColor = value.ToUIColorDX(); } }
		PGestureRecognizer DXViewBaseHandler.IPView.GestureRecognizer { get { return implControl.GestureRecognizer; } }
		void DXViewBaseHandler.IPView.AddChild(UIView child, int index) { impl.AddChild(child, index); }
		int DXViewBaseHandler.IPView.IndexOfChild(UIView child) { return impl.IndexOfChild(child); }
		void DXViewBaseHandler.IPView.RemoveChildAt(int index) { impl.RemoveChildAt(index); }
		void DXViewBaseHandler.IPView.RemoveChild(UIView child) { impl.RemoveChild(child); }
		void DXViewBaseHandler.IPView.ClearChildren() { impl.ClearChildren(); }
		/// <summary>
		/// The MAUI point is copied into a CGPoint with the same coordinates.
		/// </summary>
		void DXViewBaseHandler.IPView.ShowRippleLayer(Microsoft.Maui.Graphics.Point point) { implControl.ShowRippleLayer(new CGPoint(point.X, point.Y)); }
		void DXViewBaseHandler.IPView.ShowRippleLayer() { implControl.ShowRippleLayer(); }
		void DXViewBaseHandler.IPView.HideRippleLayer() { implControl.HideRippleLayer(); }
		public PControl() {
			// The callback gives the helper a way to reach UIKit's own SetNeedsLayout, which the
			// override below no longer calls.
			impl = new PViewImpl(this, () => base.SetNeedsLayout());
			implControl = new PControlImpl(this);
		}
		public override CGSize SizeThatFits(CGSize size) { 
			return impl.SizeThatFits(size);
		}
		public override void LayoutSubviews() {
			impl.LayoutSubviews(); 
		}
		public void SetNeedsLayout(bool invalidateMeasure, bool invalidateSuperview) {
			impl.SetNeedsLayout(invalidateMeasure, invalidateSuperview);
		}
		public override void SetNeedsLayout() {
			impl.SetNeedsLayout();
		}
		public override void TouchesBegan(NSSet touches, UIEvent evt) {
			implControl.GestureRecognizer.TouchesBegan(touches, evt);
		}
		public override void TouchesCancelled(NSSet touches, UIEvent evt) {
			implControl.GestureRecognizer.TouchesCancelled(touches, evt);
		}
		public override void TouchesEnded(NSSet touches, UIEvent evt) {
			implControl.GestureRecognizer.TouchesEnded(touches, evt);
		}
		public override void TouchesMoved(NSSet touches, UIEvent evt) {
			implControl.GestureRecognizer.TouchesMoved(touches, evt);
		}
		public override void MovedToWindow() {
			// The base runs first so Window is already updated; UIKit sets it to null when the
			// control leaves a window.
			base.MovedToWindow();
			impl.MovedToWindow(Window);
		}
	}
}
