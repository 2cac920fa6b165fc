/*
 * Connects a cross-platform DXViewBaseCore to a native iOS UIView. The generic base handler
 * records the previous virtual view before a new one is set, and calls InitOnVirtualViewChanged
 * only when the instance actually changes. It calls UnInit before disconnecting. DXViewBaseHandler
 * picks the native view type from UserInteractionEnabled and pushes appearance and gesture
 * settings through IPView. It mirrors the virtual view's visual children into the native view in
 * ZIndex order, and gives the native view a VView that forwards measure, arrange, gesture and
 * lifecycle callbacks back to the owner. Most operations return early once the native view is
 * disposed.
 */
using Microsoft.Maui.Platform;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Handlers;
using DevExpress.Maui.Core.iOS.Internal;
using UIKit;
namespace DevExpress.Maui.Core.Internal {
    /// <summary>
    /// Subclasses get two hooks: InitOnVirtualViewChanged, for binding a new virtual view, and
    /// UnInit, for detaching before disconnect; both receive the native view.
    /// </summary>
    public abstract class DXViewHandlerBase<TVirtualView> : ViewHandler<TVirtualView, UIView>
        where TVirtualView : class, IView {
        protected DXViewHandlerBase(IPropertyMapper mapper, CommandMapper commandMapper = null) : base(mapper, commandMapper) { }
        /// <summary>
        /// Sealed so every handler follows the same old/new comparison; setting the same instance
        /// again does nothing.
        /// </summary>
        public sealed override void SetVirtualView(IView view) {
            // Read through IElementHandler: the typed VirtualView throws while none is set yet.
            var ov = ((IElementHandler)this).VirtualView as TVirtualView;
            base.SetVirtualView(view);
            var nv = VirtualView;
            if(!ReferenceEquals(ov, nv)) {
                // ov is null on the first attach, so implementations must handle a missing
                // previous view.
                InitOnVirtualViewChanged(PlatformView, (TVirtualView)ov, nv);
            }
        }
        /// <summary>
        /// Sealed pass-through: subclasses cannot hook connection, so binding happens in
        /// InitOnVirtualViewChanged via SetVirtualView.
        /// </summary>
        protected sealed override void ConnectHandler(UIView platformView) {
            base.ConnectHandler(platformView);
        }
        protected sealed override void DisconnectHandler(UIView platformView) {
            // UnInit runs before the base disconnect so subclasses still have the handler's native
            // view while detaching from it.
            UnInit(platformView);
            base.DisconnectHandler(platformView);
        }
        /// <summary>
        /// pView and nv are non-null; ov is null on first attach.
        /// </summary>
        protected abstract void InitOnVirtualViewChanged([NotNull] UIView pView, TVirtualView ov, [NotNull] TVirtualView nv);
        protected abstract void UnInit([NotNull] UIView pView);
        protected void RecreatePlatformView() {
            throw new InvalidOperationException("TODO: RecreatePlatformView");
        }
    }
    public class DXViewBaseHandler : DXViewHandlerBase<DXViewBaseCore> {
        /// <summary>
        /// Contract the native view must implement; PView casts PlatformView to it and the handler
        /// drives the view only through these members.
        /// </summary>
        public interface IPView {
            IVView VirtualView { set; get; }
            PGestureRecognizer GestureRecognizer { get; }
            /// <summary>
            /// The default implementation casts this to UIView, so every implementer must be a
            /// UIView.
            /// </summary>
            bool IsDisposed => ((UIView)this).IsDisposed();
            bool IsClippedToBounds { set; }
            bool UseRippleEffect { set; }
            Color RippleColor { set; }
            RippleEffectPosition RippleEffectPosition { set; }
            Thickness BorderThickness { set; }
            CornerRadius CornerRadius { set; }
            Color BorderColor { set; }
            DXBrushConnector.ColorOrBrush BackgroundBrush { set; }
            void AddChild(UIView child, int index);
            void RemoveChild(UIView child);
            void RemoveChildAt(int index);
            int IndexOfChild(UIView child);
            void ClearChildren();
            void ShowRippleLayer();
            void ShowRippleLayer(Point point);
            void HideRippleLayer();
        }
        /// <summary>
        /// Callbacks the native view makes into the cross-platform side during layout, gestures and
        /// load/unload.
        /// </summary>
        public interface IVView {
            Size MauiMeasure(double w, double h);
            void MauiArrange(Rect r);
            void MauiTap(Point pt);
            void MauiLongTap(Point pt);
            void MauiDoubleTap(Point pt);
            void MauiTapPressed(Point pt);
            void MauiTapReleased(Point pt);
            void MauiPan(Point position, Point translation, GestureStatus status);
            void MauiSwipe(SwipeDirection direction);
            void MauiPinch(double scale, Point p, GestureStatus status);
            void MauiLoaded();
            void MauiUnloaded();
        }
        public class VView : IVView {
            /// <summary>
            /// Weak, so the native view does not keep the virtual view alive; once collected, every
            /// call is a no-op and MauiMeasure returns a zero size.
            /// </summary>
            readonly WeakReference ownerRef;
            public DXViewBaseCore Owner => ownerRef.Target as DXViewBaseCore;
            public VView(DXViewBaseCore owner) {
                ownerRef = new WeakReference(owner);
            }
            Size IVView.MauiMeasure(double w, double h) => Owner?.MainMeasure(new Size(w, h)) ?? default;
            void IVView.MauiArrange(Rect r) => Owner?.MainArrange(r);
            void IVView.MauiTap(Point pt) => Owner?.RaiseTap(pt);
            void IVView.MauiLongTap(Point pt) => Owner?.RaiseLongTap(pt);
            void IVView.MauiDoubleTap(Point pt) => Owner?.RaiseDoubleTap(pt);
            void IVView.MauiTapPressed(Point pt) => Owner?.RaiseTapPressed(pt);
            void IVView.MauiTapReleased(Point pt) => Owner?.RaiseTapReleased(pt);
            void IVView.MauiPan(Point pt1, Point pt2, GestureStatus status) => Owner?.RaisePan(pt1, pt2, status);
            void IVView.MauiSwipe(SwipeDirection direction) => Owner?.RaiseSwipe(direction);
            void IVView.MauiPinch(double scale, Point p, GestureStatus status) { }
            void IVView.MauiLoaded() => Owner?.RaiseLoaded();
            void IVView.MauiUnloaded() => Owner?.RaiseUnloaded();
        }
        /// <summary>
        /// Background and BackgroundColor map to empty actions because the background reaches the
        /// native view through BackgroundBrush in UpdateAppearance instead.
        /// </summary>
        public static readonly IPropertyMapper<DXViewBaseCore, DXViewBaseHandler> PropertyMapper = new PropertyMapper<DXViewBaseCore, DXViewBaseHandler>(ViewHandler.ViewMapper) {
            [nameof(DXViewBaseCore.BackgroundColor)] = (h, v) => { },
            [nameof(DXViewBaseCore.Background)] = (h, v) => { }
        };
        /// <summary>
        /// Uses an as-cast, so this is null if the native view does not implement IPView.
        /// </summary>
        public IPView PView => (PlatformView as IPView);
        public DXViewBaseHandler() : base(PropertyMapper) { }
        public DXViewBaseHandler(IPropertyMapper mapper, CommandMapper commandMapper = null) : base(mapper, commandMapper) { }
        public void UpdateAppearance() => UpdateAppearance(PView, VirtualView);
        public void UpdateGestureRecognizers() => UpdateGestureRecognizers(PView, VirtualView);
        public void AddChild(Element child) {
            if(PView.IsDisposed)
                return;
            // The target index is the child's position in the ZIndex-sorted children; OrderBy is
            // stable, so equal ZIndex keeps collection order. Example: ZIndex values [2,0,1] with
            // child = the 2 gives index 2.
            var index = VirtualView.VisualChildrenCore.OrderBy(x => x.ZIndex).IndexOf(x => x == child);
            var pChild = (UIView)child.ToPlatform(MauiContext);
            PView.AddChild(pChild, index);
        }
        public void RemoveChild(Element child) {
            if(PView.IsDisposed)
                return;
            var pChild = (UIView)child.ToPlatform(MauiContext);
            PView.RemoveChild(pChild);
        }
        /// <summary>
        /// Moves native children into ZIndex order one slot at a time. Example: native [A,B,C],
        /// sorted [B,A,C]: B found at 1, not 0, so it is removed and inserted at 0, giving [B,A,C];
        /// A and C then already match.
        /// </summary>
        public void UpdateZOrder() {
            if(PView.IsDisposed)
                return;
            var order = 0;
            // ToList snapshots the sorted order before any native children are moved.
            foreach(var vChild in VirtualView.VisualChildrenCore.OrderBy(x => x.ZIndex).ToList()) {
                var pChild = (UIView)vChild.ToPlatform(MauiContext);
                var index = PView.IndexOfChild(pChild);
                if(index != order) {
                    PView.RemoveChildAt(index);
                    PView.AddChild(pChild, order);
                }
                order++;
            }
        }
        public void ClearChildren() => ClearChildren(PView);
        internal void ShowRippleLayer() {
            if(PView.IsDisposed)
                return;
            PView.ShowRippleLayer();
        }
        internal void ShowRippleLayer(Point point) {
            if(PView.IsDisposed)
                return;
            PView.ShowRippleLayer(point);
        }
        internal void HideRippleLayer() {
            if(PView.IsDisposed)
                return;
            PView.HideRippleLayer();
        }
        /// <summary>
        /// The native type is fixed here by UserInteractionEnabled, which is why a later change of
        /// that flag is handled separately in InitOnVirtualViewChanged.
        /// </summary>
        protected override UIView CreatePlatformView() {
            if(VirtualView.UserInteractionEnabled) {
                return new PControl();
            } else {
                return new PView();
            }
        }
        protected override void InitOnVirtualViewChanged([NotNull] UIView pView, DXViewBaseCore ov, [NotNull] DXViewBaseCore nv) {
            // If the new view needs a different interaction mode, the current native view type no
            // longer fits, so nothing is bound to it.
            if(ov != null && ov.UserInteractionEnabled != nv.UserInteractionEnabled) {
                RecreatePlatformView();
                return;
            }
            var platformView = (IPView)pView;
            // VirtualView already returns nv here, because base.SetVirtualView ran before this
            // hook.
            platformView.VirtualView = new VView(VirtualView);
            UpdateAppearance(platformView, nv);
            UpdateGestureRecognizers(platformView, nv);
            // Children are cleared only when replacing a view, since only an earlier view's
            // children could be present.
            if(ov != null)
                ClearChildren();
            // Adding in sorted order makes each AddChild compute index k for the k-th child while
            // exactly k children are already present.
            nv.VisualChildrenCore.OrderBy(x => x.ZIndex).ForEach(AddChild);
        }
        protected override void UnInit([NotNull] UIView pView) {
            var platformView = (IPView)pView;
            // An owner-less VView makes any further callbacks from the native view no-ops after
            // disconnect.
            platformView.VirtualView = new VView(null);
            ClearChildren(platformView);
        }
        void UpdateAppearance(IPView pView, DXViewBaseCore v) {
            if(pView.IsDisposed)
                return;
            pView.IsClippedToBounds = v.CoreIsClippedToBounds;
            pView.CornerRadius = v.CoreCornerRadius.GetNotNaN();
            pView.BorderThickness = v.CoreBorderThickness.GetNotNaN();
            pView.BorderColor = v.CoreBorderColor;
            pView.BackgroundBrush = v.CoreBackground;
            pView.RippleColor = v.CoreRippleColor;
            pView.RippleEffectPosition = v.CoreRippleEffectPosition;
        }
        void UpdateGestureRecognizers(IPView pView, DXViewBaseCore v) {
            if(pView.IsDisposed)
                return;
            pView.UseRippleEffect = v.CoreUseRippleEffect;
            // Pressed/released recognition is requested only while the ripple is on; otherwise the
            // value is null, not false. Update then applies the change.
            v.DXGestureRecognizer.RecognizePressedReleased = v.CoreUseRippleEffect ? true : null;
            v.DXGestureRecognizer.Update();
        }
        void ClearChildren(IPView pView) {
            if(pView.IsDisposed)
                return;
            pView.ClearChildren();
        }
    }
}
