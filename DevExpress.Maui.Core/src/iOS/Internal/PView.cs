/*
 * A UIView that implements IPView by forwarding layout, child management and appearance to a
 * PViewImpl, and touches, gestures and ripple to a PControlImpl. Both helpers are created in the
 * constructor around this same view. Assigning VirtualView through the interface hands one object
 * to both helpers, so measure, arrange, load events and gestures all report to the same virtual
 * view. The UIKit overrides for sizing, layout, invalidation, touches and window changes are
 * routed into these helpers.
 */
using Foundation;
using UIKit;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using DevExpress.Maui.Core.Internal;
using static DevExpress.Maui.Core.Internal.DXBrushConnector;
using static DevExpress.Maui.Core.Internal.DXViewBaseHandler;

namespace DevExpress.Maui.Core.iOS.Internal {
    public class PView : UIView, IPView {
        readonly PViewImpl impl;
        readonly PControlImpl implControl;

        /// <summary>
        /// Both helpers need the same virtual view; if only one were set, the other would call into
        /// a null VirtualView on its first measure or touch.
        /// </summary>
        IVView IPView.VirtualView { get => impl.VirtualView; set {
                impl.VirtualView = value;
                implControl.VirtualView = value;
            }
        }
        bool IPView.IsClippedToBounds { set => impl.IsClippedToBounds = value; }
        Thickness IPView.BorderThickness { set => impl.BorderThickness = value; }
        CornerRadius IPView.CornerRadius { set => impl.CornerRadius = value; }
        Microsoft.Maui.Graphics.Color IPView.BorderColor { set => impl.BorderColor = value; }
        ColorOrBrush IPView.BackgroundBrush { set => impl.BackgroundBrush = value; }
        bool IPView.UseRippleEffect { set => implControl.UseRippleEffect = value; }
        RippleEffectPosition IPView.RippleEffectPosition { set => implControl.RippleEffectPosition = value; }
        /// <summary>
        /// The MAUI color is converted to a UIColor here because PControlImpl stores the platform
        /// type.
        /// </summary>
        Microsoft.Maui.Graphics.Color IPView.RippleColor { set => implControl.RippleColor = value.ToUIColorDX(); }
        PGestureRecognizer IPView.GestureRecognizer { get => implControl.GestureRecognizer; }
        void IPView.AddChild(UIView child, int index) {
            impl.AddChild(child, index);
        }
        int IPView.IndexOfChild(UIView child) {
            return impl.IndexOfChild(child);
        }
        void IPView.RemoveChildAt(int index) {
            impl.RemoveChildAt(index);
        }
        void IPView.RemoveChild(UIView child) {
            impl.RemoveChild(child);
        }
        void IPView.ClearChildren() {
            impl.ClearChildren();
        }
        /// <summary>
        /// The MAUI point is turned into a CGPoint with the same coordinates before reaching the
        /// ripple.
        /// </summary>
        void IPView.ShowRippleLayer(Point point) {
            implControl.ShowRippleLayer(new CoreGraphics.CGPoint(point.X, point.Y));
        }
        void IPView.ShowRippleLayer() {
            implControl.ShowRippleLayer();
        }
        void IPView.HideRippleLayer() {
            implControl.HideRippleLayer();
        }
        public PView() {
            // The callback calls UIView's own SetNeedsLayout through base, because the override
            // below routes into PViewImpl; going through the override would not mark the native
            // view dirty and would loop back into the helper.
            impl = new PViewImpl(this, () => { base.SetNeedsLayout(); } );
            implControl = new PControlImpl(this);
        }
        /// <summary>
        /// Measurement is done by the virtual view through PViewImpl, which also records the
        /// constraints for the next layout pass.
        /// </summary>
        public override CoreGraphics.CGSize SizeThatFits(CoreGraphics.CGSize size) {
            return impl.SizeThatFits(size);
        }
        public override void LayoutSubviews() {
            impl.LayoutSubviews();
        }
        public void SetNeedsLayout(bool invalidateMeasure, bool invalidateSuperview) {
            impl.SetNeedsLayout(invalidateMeasure, invalidateSuperview);
        }
        /// <summary>
        /// UIKit callers of the parameterless form invalidate both the measure and the superview.
        /// </summary>
        public override void SetNeedsLayout() {
            impl.SetNeedsLayout();
        }
        /// <summary>
        /// UIKit's own touch handling runs first, then the recognizer gets the same touches and
        /// event and turns them into press, tap, pan and the other callbacks.
        /// </summary>
        public override void TouchesBegan(NSSet touches, UIEvent evt) {
            base.TouchesBegan(touches, evt);
            implControl.GestureRecognizer.TouchesBegan(touches, evt);
        }
        public override void TouchesCancelled(NSSet touches, UIEvent evt) {
            base.TouchesCancelled(touches, evt);
            implControl.GestureRecognizer.TouchesCancelled(touches, evt);
        }
        public override void TouchesEnded(NSSet touches, UIEvent evt) {
            base.TouchesEnded(touches, evt);
            implControl.GestureRecognizer.TouchesEnded(touches, evt);
        }
        public override void TouchesMoved(NSSet touches, UIEvent evt) {
            base.TouchesMoved(touches, evt);
            implControl.GestureRecognizer.TouchesMoved(touches, evt);
        }
        /// <summary>
        /// Window is null once the view leaves a window, and PViewImpl turns each change into a
        /// load or unload notification.
        /// </summary>
        public override void MovedToWindow() {
            base.MovedToWindow();
            impl.MovedToWindow(this.Window);
        }
    }
}
