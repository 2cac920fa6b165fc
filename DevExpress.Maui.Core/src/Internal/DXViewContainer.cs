using System;
using CoreGraphics;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Platform;
using DevExpress.Maui.Core.iOS.Internal;
using UIKit;

namespace DevExpress.Maui.Core.Internal {
    /// <summary>
    /// A native view that hosts a MAUI element: it builds the element's platform view with the
    /// element's (or the application's) MAUI context, measures the element for SizeThatFits and
    /// arranges it in LayoutSubviews. With measure caching on, the last measure is reused for the
    /// same constraints until ClearMeasureCache.
    /// </summary>
    public class DXViewContainer : UIView {
        readonly bool cacheMeasure;
        readonly Action<DXViewContainer> onSetNeedsLayout;
        CGSize? cachedConstraint;
        CGSize cachedSize;
        UIView platformView;

        public DXViewContainer(VisualElement view) : this(view, (DataTemplate)null) { }
        public DXViewContainer(VisualElement view, DataTemplate template) {
            Element = view;
            Template = template;
            AttachPlatformView();
        }
        public DXViewContainer(VisualElement view, bool cacheMeasure, Action<DXViewContainer> onSetNeedsLayout) {
            Element = view;
            this.cacheMeasure = cacheMeasure;
            this.onSetNeedsLayout = onSetNeedsLayout;
            AttachPlatformView();
        }

        public VisualElement Element { get; }
        /// <summary>The platform view of Element that this container hosts (null before it has a handler context).</summary>
        public UIView PlatformView => platformView;
        public DataTemplate Template { get; }
        /// <summary>
        /// Owner data (for example the list row this container shows).
        /// </summary>
        public object DXTag { get; set; }
        /// <summary>
        /// Called after every layout pass.
        /// </summary>
        public Action Update { get; set; }
        WeakReference<Action> weakUpdate;
        /// <summary>
        /// Like Update, but held weakly, so the container does not keep the action's owner alive.
        /// </summary>
        public Action WeakUpdate {
            get => weakUpdate != null && weakUpdate.TryGetTarget(out var action) ? action : null;
            set => weakUpdate = value == null ? null : new WeakReference<Action>(value);
        }
        public bool UseRippleEffect { get; set; }
        public UIColor RippleColor { get; set; }
        public RippleEffectPosition RippleEffectPosition { get; set; }

        void AttachPlatformView() {
            if(Element == null)
                return;
            var context = Element.Handler?.MauiContext ?? Application.Current?.Handler?.MauiContext;
            if(context == null)
                return;
            platformView = Element.ToPlatform(context) as UIView;
            if(platformView != null)
                AddSubview(platformView);
        }
        RippleEffect rippleEffect;
        /// <summary>
        /// Shows the touch ripple at the point (when UseRippleEffect is on) in RippleColor at
        /// RippleEffectPosition.
        /// </summary>
        public void ShowRippleEffect(CGPoint location) {
            if(!UseRippleEffect)
                return;
            rippleEffect ??= new RippleEffect(this);
            rippleEffect.RippleColor = RippleColor;
            rippleEffect.Position = RippleEffectPosition;
            rippleEffect.ShowRippleLayer(location);
        }
        public void HideRippleEffect() {
            rippleEffect?.HideRippleLayer();
        }
        public void ClearMeasureCache() {
            cachedConstraint = null;
        }
        public override CGSize SizeThatFits(CGSize size) {
            if(Element == null)
                return CGSize.Empty;
            if(cacheMeasure && cachedConstraint.HasValue && cachedConstraint.Value == size)
                return cachedSize;
            var measured = ((IView)Element).Measure((double)size.Width, (double)size.Height);
            cachedSize = new CGSize(measured.Width, measured.Height);
            cachedConstraint = size;
            return cachedSize;
        }
        public override void LayoutSubviews() {
            base.LayoutSubviews();
            var bounds = Bounds;
            if(platformView != null)
                platformView.Frame = new CGRect(0, 0, bounds.Width, bounds.Height);
            if(Element != null)
                ((IView)Element).Arrange(new Rect(0, 0, (double)bounds.Width, (double)bounds.Height));
            Update?.Invoke();
            WeakUpdate?.Invoke();
        }
        public override void SetNeedsLayout() {
            base.SetNeedsLayout();
            ClearMeasureCache();
            onSetNeedsLayout?.Invoke(this);
        }
    }
}
