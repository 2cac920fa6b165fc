/*
 * Connects a native view's gesture recognizer to the cross-platform virtual view and manages an
 * optional ripple effect drawn on that view. The constructor wires each recognizer callback to the
 * matching Maui* method on VirtualView, so VirtualView has to be assigned before the first touch
 * arrives. Press and release also show and hide the ripple while UseRippleEffect is on. The
 * UseRippleEffect setter creates or disposes the RippleEffect. The color and position setters keep
 * their value in a field and push it into the effect only while one exists, so values set earlier
 * are applied when the effect is created.
 */
using Foundation;
using UIKit;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Platform;
using static DevExpress.Maui.Core.Internal.DXViewBaseHandler;
using CoreGraphics;

namespace DevExpress.Maui.Core.iOS.Internal {
    public class PControlImpl {
        bool useRippleEffect;
        RippleEffectPosition rippleEffectPosition;
        UIColor rippleColor;
        readonly UIView view;
        /// <summary>
        /// Null while the ripple is off; every ripple call goes through a null check, so these
        /// calls do nothing in that state.
        /// </summary>
        RippleEffect rippleEffect = null;
        public IVView VirtualView { get; set; }
        public PGestureRecognizer GestureRecognizer { get; }
        public bool UseRippleEffect { get => useRippleEffect; set { useRippleEffect = value; UpdateRippleEffect(); } }
        public UIColor RippleColor { get => rippleColor; set { rippleColor = value; UpdateRippleColor(); } }
        public RippleEffectPosition RippleEffectPosition { get => rippleEffectPosition; set { rippleEffectPosition = value; UpdateZPosition(); } }

        public PControlImpl(UIView view) {
            this.view = view;
            GestureRecognizer = new PGestureRecognizer(view);
            // The press position arrives as a MAUI Point and is converted to a CGPoint, so the
            // ripple starts at the touch location.
            GestureRecognizer.Pressed = (Point x) => {
                VirtualView.MauiTapPressed(x);
                if(UseRippleEffect)
                    ShowRippleLayer(new CGPoint(x.X, x.Y));
            };
            GestureRecognizer.Released = (Point x) => {
                VirtualView.MauiTapReleased(x);
                if(UseRippleEffect)
                    HideRippleLayer();
            };
            GestureRecognizer.Tap = (Point x) => {
                VirtualView.MauiTap(x);
            };
            GestureRecognizer.LongPress = (Point x) => {
                VirtualView.MauiLongTap(x);
            };
            GestureRecognizer.DoubleTap = (Point x) => {
                VirtualView.MauiDoubleTap(x);
            };
            GestureRecognizer.Pan = (Point position, Point translation, GestureStatus status) => {
                VirtualView.MauiPan(position, translation, status);
            };
            GestureRecognizer.Swipe = (SwipeDirection x) => {
                VirtualView.MauiSwipe(x);
            };
        }
        public void ShowRippleLayer(CGPoint touch) {
            rippleEffect?.ShowRippleLayer(touch);
        }
        public void ShowRippleLayer() {
            rippleEffect?.ShowRippleLayer();
        }
        public void HideRippleLayer() {
            rippleEffect?.HideRippleLayer();
        }
        /// <summary>
        /// After a new effect is created, the stored color and position are applied to it right
        /// away.
        /// </summary>
        void UpdateRippleEffect() {
            if(UseRippleEffect) {
                rippleEffect = new RippleEffect(view);
                UpdateRippleColor();
                UpdateZPosition();
            } else {
                rippleEffect?.Dispose();
                rippleEffect = null;
            }
        }
        /// <summary>
        /// Without an effect the color stays only in the field until UpdateRippleEffect applies it.
        /// </summary>
        void UpdateRippleColor() {
            if(rippleEffect == null) {
                return;
            }
            rippleEffect.RippleColor = RippleColor;
        }
        void UpdateZPosition() {
            if(rippleEffect == null) {
                return;
            }
            rippleEffect.Position = RippleEffectPosition;
        }
    }
}
