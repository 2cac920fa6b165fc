/*
 * Carries the platform side of a layout view: measuring and arranging through the virtual view,
 * limiting repeated layout invalidation, and drawing the border, corner radius, background and
 * clipping. SizeThatFits records the constraints it measured with. LayoutSubviews reuses them and
 * measures again only when a measure-affecting invalidation has reset them to NaN, then arranges
 * within the view's bounds. Two flags, cleared around each measure and layout pass, let
 * SetNeedsLayout reach the base invalidation and the superview at most once between passes.
 * Appearance setters only request layout, and the layers are rebuilt during LayoutSubviews. When
 * every value is uniform and the view is clipped, they use the view layer's own border properties;
 * otherwise they use shape layers built from computed paths.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using CoreAnimation;
using CoreGraphics;
using UIKit;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Platform;
using DevExpress.Maui.Core.Internal;
using static DevExpress.Maui.Core.Internal.DXBrushConnector;
using static DevExpress.Maui.Core.Internal.DXViewBaseHandler;

namespace DevExpress.Maui.Core.iOS.Internal {
    public class PViewImpl {
        bool isClippedToBounds = true;
        Microsoft.Maui.Graphics.Color borderColor;
        Thickness borderThickness;
        CornerRadius cornerRadius;
        ColorOrBrush backgroundBrush = ColorOrBrush.Empty;
        readonly UIView view;
        readonly Action baseSetNeedsLayout;
        CAShapeLayer borderLayer = null;
        CALayer backgroundLayer = null;
        /// <summary>
        /// Lets the first measure set ClipsToBounds for the current mode before any layout has
        /// built layers.
        /// </summary>
        bool isFirstSizeThatFits = true;
        /// <summary>
        /// NaN means no measured constraint is known, so the next LayoutSubviews measures with the
        /// bounds.
        /// </summary>
        double widthConstraint = double.NaN;
        double heightConstraint = double.NaN;
        /// <summary>
        /// True means the base invalidation was already requested since the last clear, so further
        /// calls skip it. It starts true, so nothing is forwarded until the first SizeThatFits or
        /// LayoutSubviews clears it.
        /// </summary>
        bool setNeedsLayout = true;
        /// <summary>
        /// Same rule as setNeedsLayout, but for the superview.
        /// </summary>
        bool setNeedsLayoutSuperview = true;

        public IVView VirtualView { get; set; }
        /// <summary>
        /// The callback passed to each setter chooses what to invalidate. Border thickness passes
        /// true because it can change the measured size; clip, corner, color and background changes
        /// only redraw the current layout.
        /// </summary>
        public bool IsClippedToBounds { get => isClippedToBounds; set => SetPropertyHelper.Set(ref isClippedToBounds, value, () => SetNeedsLayout(false, false)); }
        public Microsoft.Maui.Graphics.Color BorderColor { get => borderColor; set => SetPropertyHelper.Set(ref borderColor, value, OnBorderColorChanged); }
        public Thickness BorderThickness { get => borderThickness; set => SetPropertyHelper.Set(ref borderThickness, value.Max(0), () => SetNeedsLayout(true, false)); }
        public CornerRadius CornerRadius { get => cornerRadius; set => SetPropertyHelper.Set(ref cornerRadius, value.Max(0), () => SetNeedsLayout(false, false)); }
        public ColorOrBrush BackgroundBrush { get => backgroundBrush; set => SetPropertyHelper.Set(ref backgroundBrush, value, () => SetNeedsLayout(false, false)); }
        UIColor ActualBorderColor { get; set; }
        bool IsLoaded { get; set; } = false;

        public PViewImpl(UIView view, Action baseSetNeedsLayout) {
            this.view = view;
            this.baseSetNeedsLayout = baseSetNeedsLayout;
        }
        public void AddChild(UIView child, int index) {
            view.InsertSubview(child, index);
        }
        public int IndexOfChild(UIView child) {
            return view.Subviews.OfType<UIView>().IndexOf(x => x == child);
        }
        public void RemoveChildAt(int index) {
            // An index outside Subviews throws, so callers must pass an index of an existing
            // child.
            view.Subviews[index].RemoveFromSuperview();
        }
        public void RemoveChild(UIView child) {
            child.RemoveFromSuperview();
        }
        public void ClearChildren() {
            view.ClearSubviews();
        }
        /// <summary>
        /// Only transitions raise events: a second attach while already loaded, or a second detach,
        /// does nothing. VirtualView must be set by then.
        /// </summary>
        public void MovedToWindow(UIWindow window) {
            bool value = window != null;
            if(IsLoaded == value)
                return;
            IsLoaded = value;
            if(IsLoaded)
                VirtualView.MauiLoaded();
            else
                VirtualView.MauiUnloaded();
        }
        /// <summary>
        /// The flags are cleared before measuring, so one invalidation raised during MauiMeasure is
        /// still forwarded. They are cleared again in finally, even after an exception, so the
        /// first change after the pass is forwarded as well. For example, SizeThatFits with width
        /// 320 stores 320, and the following LayoutSubviews then arranges without measuring again.
        /// </summary>
        public CGSize SizeThatFits(CGSize size) {
            try {
                if(isFirstSizeThatFits) {
                    UpdateClipToBounds();
                }
                ClearSetNeedsLayoutFlags();
                widthConstraint = size.Width;
                heightConstraint = size.Height;
                Size measureSize = VirtualView.MauiMeasure(widthConstraint, heightConstraint);
                return measureSize.ToCGSize();
            } finally {
                ClearSetNeedsLayoutFlags();
                isFirstSizeThatFits = false;
            }
        }
        public void LayoutSubviews() {
            try {
                ClearSetNeedsLayoutFlags();
                // Layers depend on the current size, so they are rebuilt on every layout pass
                // before arranging.
                UpdateLayers();
                CGRect size = view.Bounds;
                // The constraints are NaN when no SizeThatFits ran after the last
                // measure-invalidating SetNeedsLayout. For example, after a BorderThickness change
                // on a 200 by 50 view, the view is remeasured here with 200 and 50 so that arrange
                // always follows a measure.
                if(double.IsNaN(widthConstraint) || double.IsNaN(heightConstraint)) {
                    widthConstraint = size.Width;
                    heightConstraint = size.Height;
                    VirtualView.MauiMeasure(widthConstraint, heightConstraint);
                }
                // Arrange receives Bounds, which is in the view's own coordinate space, not Frame.
                VirtualView.MauiArrange(new Rect((double)size.X, (double)size.Y, (double)size.Width, (double)size.Height));
            } finally {
                ClearSetNeedsLayoutFlags();
            }
        }
        public void SetNeedsLayout() {
            SetNeedsLayout(true, true);
        }
        /// <summary>
        /// invalidateMeasure drops the stored constraints, so the next LayoutSubviews measures
        /// again. The superview is told only when invalidateSuperview is true and it has not been
        /// told since the last pass.
        /// </summary>
        public void SetNeedsLayout(bool invalidateMeasure, bool invalidateSuperview) {
            if(invalidateMeasure) {
                widthConstraint = double.NaN;
                heightConstraint = double.NaN;
            }
            if(!setNeedsLayout) {
                baseSetNeedsLayout();
                setNeedsLayout = true;
            }
            if(invalidateSuperview && !setNeedsLayoutSuperview) {
                view.Superview?.SetNeedsLayout();
                setNeedsLayoutSuperview = true;
            }
        }
        void ClearSetNeedsLayoutFlags() {
            setNeedsLayout = false;
            setNeedsLayoutSuperview = false;
        }
        void OnBorderColorChanged() {
            // A null BorderColor gives a null ActualBorderColor. Simple mode draws that as clear,
            // and complex mode as a border layer with no fill.
            ActualBorderColor = BorderColor?.ToPlatform();
            SetNeedsLayout(false, false);
        }
        /// <summary>
        /// The previous border and background layers are removed first, so each pass adds at most
        /// one of each. An empty frame returns after this and leaves whatever the previous pass set
        /// directly on the view's layer.
        /// </summary>
        void UpdateLayers() {
            if(borderLayer != null) {
                borderLayer.RemoveFromSuperLayer();
                borderLayer = null;
            }
            if(backgroundLayer != null) {
                backgroundLayer.RemoveFromSuperLayer();
                backgroundLayer = null;
            }

            CGRect frame = view.Frame;
            CALayer layer = view.Layer;

            if(frame.IsEmpty) {
                return;
            }
            if(IsLayersSimpleMode()) {
                UpdateLayersSimple(layer);
            } else {
                UpdateLayersComplex(layer);
            }
        }
        /// <summary>
        /// Simple mode requires uniform values because CALayer's BorderWidth and CornerRadius take
        /// one value for all sides. A brush background needs its own sublayer, and skipping the
        /// mask only works when the view clips.
        /// </summary>
        bool IsLayersSimpleMode() {
            return BorderThickness.IsUniform() && CornerRadius.IsUniform() && !BackgroundBrush.IsBrush && IsClippedToBounds;
        }
        void UpdateLayersSimple(CALayer layer) {
            CGRect realSize = layer.Bounds;
            double w = realSize.Size.Width;
            double h = realSize.Size.Height;
            Thickness realBorderThickness = FitBorderThickness(BorderThickness, w, h);
            CornerRadius realCornerRadius = FitCornerRadius(CornerRadius, w, h);

            // Clears a mask that complex mode may have left from an earlier pass.
            layer.Mask = null;
            layer.BorderColor = (ActualBorderColor?.CGColor) ?? UIColor.Clear.CGColor;
            // Left and TopLeft stand for every side here, because simple mode is chosen only when
            // the values are uniform.
            layer.BorderWidth = (NFloat)realBorderThickness.Left;
            layer.CornerRadius = (NFloat)realCornerRadius.TopLeft;
            view.BackgroundColor = BackgroundBrush.ToPlatformColor();
            view.ClipsToBounds = true;
        }
        void UpdateLayersComplex(CALayer layer) {
            // Resets everything simple mode sets on the layer, so switching modes leaves no native
            // border or rounding under the shape layers.
            layer.BorderColor = null;
            layer.BorderWidth = 0;
            layer.CornerRadius = 0;
            view.BackgroundColor = null;
            view.ClipsToBounds = false;

            CGRect realSize = layer.Bounds;
            double w = realSize.Size.Width;
            double h = realSize.Size.Height;
            double x1 = realSize.X;
            double y1 = realSize.Y;
            double x2 = x1 + w;
            double y2 = y1 + h;

            Thickness realBorderThickness = FitBorderThickness(BorderThickness, w, h);
            CornerRadius realCornerRadius = FitCornerRadius(CornerRadius, w, h);

            // When clipping, the mask cuts the whole layer, including subviews, to the rounded
            // outline.
            layer.Mask = IsClippedToBounds ?
                new CAShapeLayer() { Path = GetOuterClipPath(realCornerRadius, x1, y1, x2, y2) }
                : null;
            if(IsClippedToBounds) {
                // A total thickness of zero creates no border layer. Otherwise the border is added
                // on top of the existing sublayers.
                if(realBorderThickness.VerticalThickness + realBorderThickness.HorizontalThickness > 0) {
                    // Even-odd filling of the outer rectangle together with the inner contour
                    // fills only the ring between them.
                    borderLayer = new CAShapeLayer() {
                        FillRule = CAShapeLayer.FillRuleEvenOdd,
                        FillColor = ActualBorderColor?.CGColor,
                        Path = GetBorderPath(realBorderThickness, realCornerRadius, x1, y1, x2, y2),

                    };
                    layer.AddSublayer(borderLayer);
                }
                if(BackgroundBrush.IsBrush) {
                    view.BackgroundColor = null;
                    backgroundLayer = BackgroundBrush.ToPlatformBrush();
                    backgroundLayer.Frame = realSize;
                    layer.InsertSublayerBelow(backgroundLayer, null);
                } else {
                    view.BackgroundColor = BackgroundBrush.ToPlatformColor();
                }
            } else {
                if(realBorderThickness.VerticalThickness + realBorderThickness.HorizontalThickness > 0) {
                    borderLayer = new CAShapeLayer() {
                        FillRule = CAShapeLayer.FillRuleEvenOdd,
                        FillColor = ActualBorderColor?.CGColor,
                        Path = GetBorderPath(realBorderThickness, realCornerRadius, x1, y1, x2, y2),
                        Mask = new CAShapeLayer() { Path = GetOuterClipPath(realCornerRadius, x1, y1, x2, y2) }
                    };
                    layer.InsertSublayerBelow(borderLayer, null);
                }
                view.BackgroundColor = null;
                if(BackgroundBrush.IsBrush) {
                    backgroundLayer = BackgroundBrush.ToPlatformBrush();
                    backgroundLayer.Frame = realSize;
                    backgroundLayer.Mask = new CAShapeLayer() { Path = GetOuterClipPath(realCornerRadius, x1, y1, x2, y2) };
                    layer.InsertSublayerBelow(backgroundLayer, null);
                } else {
                    backgroundLayer = new CAShapeLayer() {
                        FillColor = BackgroundBrush.ToPlatformColor()?.CGColor,
                        Path = GetOuterClipPath(realCornerRadius, x1, y1, x2, y2)
                    };
                    layer.InsertSublayerBelow(backgroundLayer, null);
                }
            }
        }
        /// <summary>
        /// Matches ClipsToBounds to the mode before layers exist, using the same value that
        /// UpdateLayersSimple or UpdateLayersComplex would set.
        /// </summary>
        void UpdateClipToBounds() {
            if(IsLayersSimpleMode()) {
                view.ClipsToBounds = true;
                return;
            }
            view.ClipsToBounds = false;
        }
        /// <summary>
        /// Traces the rounded outline starting just right of the top-left corner and going through
        /// the top-right, bottom-right and bottom-left corners. Each AddArcToPoint rounds one
        /// corner toward the corner point, and a radius of 0 gives a sharp corner. For example, 0,0
        /// to 100,50 with all radii 10 starts at 10,0 and first arcs around 100,0 to end at 100,10.
        /// </summary>
        static CGPath GetOuterClipPath(CornerRadius r, double x1, double y1, double x2, double y2) {
            CGPath p = new CGPath();
            MoveToPoint(p, x1 + r.TopLeft, y1);
            AddArcToPoint(p, x2, y1, x2, y1 + r.TopRight, r.TopRight);
            AddArcToPoint(p, x2, y2, x2 - r.BottomRight, y2, r.BottomRight);
            AddArcToPoint(p, x1, y2, x1, y2 - r.BottomLeft, r.BottomLeft);
            AddArcToPoint(p, x1, y1, x1 + r.TopLeft, y1, r.TopLeft);
            p.CloseSubpath();
            return p;
        }
        /// <summary>
        /// Builds the outer rectangle plus an inner contour inset by the border, so an even-odd
        /// fill paints only the border. Each inner corner is an ellipse with a horizontal radius of
        /// the corner radius minus the side thickness and a vertical radius of the corner radius
        /// minus the top or bottom thickness. For example, a top-right radius of 20 with right 4
        /// and top 10 gives ra 16, rb 10, r1 16 and scales 1 and 0.625, so the arc is 16 wide and
        /// 10 tall and ends on the inner edges x2 minus 4 and y1 plus 10.
        /// </summary>
        static CGPath GetBorderPath(Thickness b, CornerRadius r, double x1, double y1, double x2, double y2) {
            CGPath path = new CGPath();
            path.AddRect(new CGRect(x1, y1, x2 - x1, y2 - y1));
            // When the top or left side has thickness, the inner contour starts on the inner top
            // edge; otherwise it starts at the outer corner.
            if(b.Top > 0 || b.Left > 0)
                MoveToPoint(path, x1 + r.TopLeft, y1 + b.Top);
            else
                MoveToPoint(path, x1, y1);
            if(b.Top > 0 || b.Right > 0) {
                double ra = Math.Max(0, r.TopRight - b.Right);
                double rb = Math.Max(0, r.TopRight - b.Top);
                double r1 = Math.Max(ra, rb);
                // When r1 is 0 both scales become 0, so the arc collapses onto the inner corner
                // point and the connecting line from the current point forms a square inner
                // corner.
                double scaleX = r1 > 0 ? ra / r1 : r1;
                double scaleY = r1 > 0 ? rb / r1 : r1;
                double centerX = x2 - b.Right - ra;
                double centerY = y1 + b.Top + rb;
                AddArc(path, centerX, centerY, r1, 3 * Math.PI / 2, 2 * Math.PI, false, scaleX, scaleY);
            } else {
                // When neither adjacent side has thickness, the inner contour runs out to the
                // outer corner.
                AddLineToPoint(path, x2, y1);
            }
            if(b.Bottom > 0 || b.Right > 0) {
                double ra = Math.Max(0, r.BottomRight - b.Right);
                double rb = Math.Max(0, r.BottomRight - b.Bottom);
                double r1 = Math.Max(ra, rb);
                double scaleX = r1 > 0 ? ra / r1 : r1;
                double scaleY = r1 > 0 ? rb / r1 : r1;
                double centerX = x2 - b.Right - ra;
                double centerY = y2 - b.Bottom - rb;
                AddArc(path, centerX, centerY, r1, 2 * Math.PI, Math.PI / 2, false, scaleX, scaleY);
            } else {
                AddLineToPoint(path, x2, y2);
            }
            if(b.Bottom > 0 || b.Left > 0) {
                double ra = Math.Max(0, r.BottomLeft - b.Left);
                double rb = Math.Max(0, r.BottomLeft - b.Bottom);
                double r1 = Math.Max(ra, rb);
                double scaleX = r1 > 0 ? ra / r1 : r1;
                double scaleY = r1 > 0 ? rb / r1 : r1;
                double centerX = x1 + b.Left + ra;
                double centerY = y2 - b.Bottom - rb;
                AddArc(path, centerX, centerY, r1, Math.PI / 2, Math.PI, false, scaleX, scaleY);
            } else {
                AddLineToPoint(path, x1, y2);
            }
            if(b.Top > 0 || b.Left > 0) {
                double ra = Math.Max(0, r.TopLeft - b.Left);
                double rb = Math.Max(0, r.TopLeft - b.Top);
                double r1 = Math.Max(ra, rb);
                double scaleX = r1 > 0 ? ra / r1 : r1;
                double scaleY = r1 > 0 ? rb / r1 : r1;
                double centerX = x1 + b.Left + ra;
                double centerY = y1 + b.Top + rb;
                AddArc(path, centerX, centerY, r1, Math.PI, 3 * Math.PI / 2, false, scaleX, scaleY);
            } else {
                AddLineToPoint(path, x1, y1);
            }
            path.CloseSubpath();
            return path;
        }
        /// <summary>
        /// Scales each axis proportionally when opposite sides do not fit. For example, top 30 and
        /// bottom 10 with a height of 20 give a ratio of 0.5, so top becomes 15 and bottom 5, and
        /// left and right are left alone if they fit the width.
        /// </summary>
        static Thickness FitBorderThickness(Thickness thickness, double w, double h) {
            double left = thickness.Left;
            double top = thickness.Top;
            double right = thickness.Right;
            double bottom = thickness.Bottom;
            double th = top + bottom;
            double tw = left + right;
            if(th > h) {
                double ratio = h / th;
                top *= ratio;
                bottom *= ratio;
            }
            if(tw > w) {
                double ratio = w / tw;
                left *= ratio;
                right *= ratio;
            }
            return new Thickness(left, top, right, bottom);
        }
        /// <summary>
        /// Each corner takes the smaller ratio of the two edges it touches, so adjacent radii never
        /// sum past an edge. For example, width 100, height 40 and all radii 30 give a top ratio of
        /// 1 and a left ratio of 40/60, so every radius becomes 20.
        /// </summary>
        static CornerRadius FitCornerRadius(CornerRadius radius, double w, double h) {
            double tlr = radius.TopLeft;
            double trr = radius.TopRight;
            double blr = radius.BottomLeft;
            double brr = radius.BottomRight;
            double horizontalTopRatio = w / Math.Max(w, tlr + trr);
            double horizontalBottomRatio = w / Math.Max(w, blr + brr);
            double verticalLeftRatio = h / Math.Max(h, tlr + blr);
            double verticalRightRatio = h / Math.Max(h, trr + brr);
            tlr *= Math.Min(horizontalTopRatio, verticalLeftRatio);
            trr *= Math.Min(horizontalTopRatio, verticalRightRatio);
            blr *= Math.Min(horizontalBottomRatio, verticalLeftRatio);
            brr *= Math.Min(horizontalBottomRatio, verticalRightRatio);
            return new CornerRadius(tlr, trr, blr, brr);
        }
        /// <summary>
        /// These helpers convert double to NFloat, the coordinate type that CGPath uses.
        /// </summary>
        static void MoveToPoint(CGPath path, double x, double y) {
            path.MoveToPoint((NFloat)x, (NFloat)y);
        }
        static void AddArcToPoint(CGPath path, double x1, double y1, double x2, double y2, double radius) {
            path.AddArcToPoint((NFloat)x1, (NFloat)y1, (NFloat)x2, (NFloat)y2, (NFloat)radius);
        }
        static void AddLineToPoint(CGPath path, double x, double y) {
            path.AddLineToPoint((NFloat)x, (NFloat)y);
        }
        /// <summary>
        /// The arc is drawn around the origin and then mapped by the transform, which scales x and
        /// y separately and moves the result to the center, turning a circle of radius r1 into an
        /// ellipse.
        /// </summary>
        static void AddArc(CGPath path, double centerX, double centerY, double radius, double startAngle, double endAngle, bool clockwise, double scaleX, double scaleY) {
            path.AddArc(new CGAffineTransform((NFloat)scaleX, 0, 0, (NFloat)scaleY, (NFloat)centerX, (NFloat)centerY), 0, 0, (NFloat)radius, (NFloat)startAngle, (NFloat)endAngle, clockwise);
        }
    }
}
