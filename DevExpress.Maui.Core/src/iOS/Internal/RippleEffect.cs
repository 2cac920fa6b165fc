/*
 * Draws a tap ripple as a shape layer on an owner view. The layer is created lazily at index 0 of
 * the owner's layer, filled with a color clamped to 0.6 alpha, and placed at or one above the
 * owner layer's z-position. Showing grows a circle from the touch point to cover the bounds while
 * fading in. Hiding sets opacity to zero, but a hide that arrives during the animation is deferred
 * to the completion block through the pressed and animating flags.
 */
using System;
using CoreAnimation;
using CoreGraphics;
using Foundation;
using UIKit;

namespace DevExpress.Maui.Core.iOS.Internal {
	public class RippleEffect : IDisposable {
		const float RIPPLE_ANIMATION_DURATION = .140f;
		const float RIPPLE_OPACITY = 1.0f;
		const float MAX_RIPPLE_COLOR_ALPHA = 0.6f;
		static UIColor ClampAlpha(UIColor color) {
			if(color.CGColor.Alpha > MAX_RIPPLE_COLOR_ALPHA)
				return new UIColor(color.CGColor.Components[0], color.CGColor.Components[1], color.CGColor.Components[2], MAX_RIPPLE_COLOR_ALPHA);
			return color;
		}
		UIColor rippleColor = UIColor.Clear;
		bool isInAnimation;
		RippleEffectPosition position;
		bool isPressed;
		public RippleEffect(UIView owner) {
			Owner = owner;
		}
		public UIColor RippleColor {
			get { return rippleColor; }
			set {
				if(rippleColor != value) {
					// Null clears the fill; a color with alpha above 0.6 is rebuilt from its first
					// three components at 0.6.
					rippleColor = value == null ? UIColor.Clear : ClampAlpha(value);
					UpdateRippleColor();
				}
			}
		}
		public RippleEffectPosition Position {
			get { return position; }
			set{
				if(position == value)
					return;
				position = value;
				UpdateZPosition();
			}
		}
		CAShapeLayer RippleLayer { get; set; }
		UIView Owner { get; set; }
		public void ShowRippleLayer(CGPoint touch) {
			// A touch during a running animation is ignored, so each animation finishes before
			// another can start.
			if(isInAnimation)
				return;
			if (RippleLayer == null) {
				RippleLayer = new CAShapeLayer();
				Owner.Layer.InsertSublayer(RippleLayer, 0);
				UpdateZPosition();
			}
			RippleLayer.Opacity = RIPPLE_OPACITY;
			UpdateRippleColor();
			isPressed = true;
			isInAnimation = true;
			CGRect bounds = Owner.Bounds;
			RippleLayer.Frame = bounds;
			RippleLayer.Path = UIBezierPath.FromRect(bounds).CGPath;
			RippleLayer.RemoveAllAnimations();
			double ownerWidth = bounds.Size.Width;
			double ownerHeigh = bounds.Size.Height;
			double xC = ownerWidth / 2;
			double yC = ownerHeigh / 2;
			// The end circle, centered with the half-diagonal as radius, reaches every corner: for
			// 100x60 bounds, xC=50, yC=30, maxRad≈58.3, and the start radius at the touch point is
			// ≈29.2.
			double maxRad = Math.Sqrt(xC * xC + yC * yC);
			double minRad = maxRad * 0.5;
			const double sweepAngle = 2 * Math.PI;
			var startPath = UIBezierPath.FromArc(touch, (nfloat)minRad, 0, (nfloat)sweepAngle, true);
			var endPath = UIBezierPath.FromArc(new CGPoint(xC, yC), (nfloat)maxRad, 0, (nfloat)sweepAngle, true);
			var from = new CABasicAnimation {
				KeyPath = "path",
				Duration = RIPPLE_ANIMATION_DURATION,
				From = NSObject.FromObject(startPath.CGPath),
				To = NSObject.FromObject(endPath.CGPath),
				RemovedOnCompletion = false
			};
			var to = new CABasicAnimation {
				KeyPath = "opacity",
				Duration = RIPPLE_ANIMATION_DURATION,
				From = NSNumber.FromFloat(0.4f),
				To = NSNumber.FromFloat(RIPPLE_OPACITY),
				RemovedOnCompletion = false
			};
			CATransaction.Begin();
			// Removing the animations lets the layer fall back to its full-bounds rectangle path
			// at full opacity; if the touch was released meanwhile, the layer is hidden here
			// because the earlier hide call skipped it.
			CATransaction.CompletionBlock = () => {
				isInAnimation = false;
				RippleLayer.RemoveAllAnimations();
				if(!isPressed)
					HideRippleLayerCore();
			};
			RippleLayer.AddAnimation(from, null);
			RippleLayer.AddAnimation(to, null);
			CATransaction.Commit();
		}
		public void ShowRippleLayer() {
			CGRect bounds = Owner.Bounds;
			// Without a touch point, the ripple starts from the owner's center.
			ShowRippleLayer(new CGPoint(bounds.Size.Width / 2, bounds.Size.Height / 2));
		}
		public void HideRippleLayer() {
			if(!isPressed)
				return;
			isPressed = false;
			HideRippleLayerCore();
		}
		public void Dispose() {
			RippleLayer?.RemoveAllAnimations();
			RippleLayer?.RemoveFromSuperLayer();
			Owner = null;
			GC.SuppressFinalize(this);
		}
		void UpdateRippleColor() {
			if(RippleLayer == null)
				return;
			RippleLayer.FillColor = RippleColor.CGColor;
		}
		void HideRippleLayerCore() {
			if(isInAnimation)
				return;
			RippleLayer.Opacity = 0.0f;
		}
		void UpdateZPosition() {
			if (RippleLayer == null)
				return;
			// BelowContent shares the owner layer's z-position, and any other value sits one above
			// it.
			RippleLayer.ZPosition = Position == RippleEffectPosition.BelowContent ? Owner.Layer.ZPosition : Owner.Layer.ZPosition + 1;
		}
	}
}
