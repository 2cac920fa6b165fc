/*
 * Hosts a DXPopup on iOS. A hidden, zero-size EmptyView stands in the MAUI visual tree, and the
 * visible popup is a separate DXDropdownContainer. ConnectHandler attaches a DXPopupDelegate and
 * gives the EmptyView a weak link to the container. It then pushes every public DXPopup property
 * through ApplyPropertyChange, which UpdateValue also calls for one property at a time. The
 * content is wrapped in a DXViewContainer, and its MeasureInvalidated events resize the open
 * frame. DisconnectHandler releases the content wrapper, delegate and container in that order.
 */
using System;
using System.Linq;
using System.Reflection;
using DevExpress.iOS.Popup;
using DevExpress.Maui.Controls.iOS.Internal;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Core.iOS.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Handlers;
using UIKit;
namespace DevExpress.Maui.Controls.Internal {
    public class DXPopupHandler : DevExpress.Maui.Core.iOS.Internal.DXViewHandler<DXPopup, UIView> {
        /// <summary>
        /// One instance per handler, so every content MeasureInvalidated callback passes through
        /// the same lock.
        /// </summary>
        Locker locker_ContentOnMeasureInvalidated = new Locker();
        /// <summary>
        /// Wrapper for Element.Content that this handler owns; it is disposed when the content is
        /// replaced or the handler disconnects.
        /// </summary>
        DXViewContainer contentViewContainer;
        UIView placementTargetNativeView;
        /// <summary>
        /// Found the first time a fixed position needs it and then reused for the handler's
        /// lifetime.
        /// </summary>
        UINavigationBar navigationBar;
        /// <summary>
        /// Created in CreateNativeView and set to null in DisconnectHandler.
        /// </summary>
        public DXDropdownContainer DropDownContainer { get; private set; }
        DXPopupActualAppearance ActualAppearance => Element.ActualAppearance;
        /// <summary>
        /// The base update runs first; property names that have no case in ApplyPropertyChange are
        /// ignored.
        /// </summary>
        public override void UpdateValue(string property) {
            base.UpdateValue(property);
            ApplyPropertyChange(property);
        }
        protected override void UpdateAll() {
            base.UpdateAll();
            AssignProperties();
        }
        /// <summary>
        /// The container must exist before ConnectHandler assigns its Delegate, so it is created
        /// here next to the placeholder view.
        /// </summary>
        protected override UIView CreateNativeView() {
            DropDownContainer = new DXDropdownContainer();
            return new EmptyView();
        }
        protected override void ConnectHandler(UIView platformView) {
            base.ConnectHandler(platformView);
            DropDownContainer.Delegate = new DXPopupDelegate(this);
            ((EmptyView)Control).DropdownContainer = DropDownContainer;
            // Pushes the full element state once the delegate and the EmptyView link are in place.
            AssignProperties();
        }
        /// <summary>
        /// The content is unsubscribed before its wrapper is disposed. Delegate is cleared before
        /// Hide, so hiding can no longer call back into the DXPopup, and animation is turned off
        /// for the hide.
        /// </summary>
        protected override void DisconnectHandler(UIView platformView) {
            placementTargetNativeView = null;
            if(contentViewContainer is not null) {
                UnsubscribePopupContent();
                contentViewContainer.Dispose();
                contentViewContainer = null;
            }
            ((EmptyView)platformView).DropdownContainer = null;
            if(DropDownContainer is not null) {
                DropDownContainer.Delegate = null;
                DropDownContainer.AllowAnimation = false;
                DropDownContainer.Hide();
                DropDownContainer.Dispose();
                DropDownContainer = null;
            }
            base.DisconnectHandler(platformView);
        }
        /// <summary>
        /// Returns early once the native view or the container is disposed. Otherwise it reflects
        /// over every public instance property of DXPopup and feeds each name to
        /// ApplyPropertyChange, where names without a case do nothing.
        /// </summary>
        void AssignProperties() {
            if(IsPlatformViewDisposed() || DropDownContainer is null || DropDownContainer.IsDisposed())
                return;
            foreach(PropertyInfo propertyInfo in typeof(DXPopup).GetProperties(BindingFlags.Public | BindingFlags.Instance))
                ApplyPropertyChange(propertyInfo.Name);
            UpdateFixedPosition();
        }
        /// <summary>
        /// Some values come from ActualAppearance (vertical threshold, corner radius, shadow,
        /// scrim, background and animation duration), while the rest come straight from Element.
        /// </summary>
        void ApplyPropertyChange(string propertyName) {
            switch(propertyName) {
                case nameof(DXPopup.IsOpen):
                    DropDownContainer.IsDropdownOpen = Element.IsOpen;
                    break;
                case nameof(DXPopup.Content):
                    UpdateContentView();
                    break;
                case nameof(DXPopup.PlacementTarget):
                    UpdatePlacementTarget();
                    break;
                // A change to any of the three position properties rewrites all of them together.
                case nameof(DXPopup.PositionX):
                case nameof(DXPopup.PositionY):
                case nameof(DXPopup.PositionOffset):
                    UpdateFixedPosition();
                    break;
                case nameof(DXPopup.CloseOnScrimTap):
                    DropDownContainer.CloseOnScrimTap = Element.CloseOnScrimTap;
                    break;
                case nameof(DXPopup.IsLayoutFixed):
                    DropDownContainer.IsLayoutFixed = Element.IsLayoutFixed;
                    break;
                case nameof(DXPopup.Placement):
                    DropDownContainer.Placement = Element.Placement.ToDXPlacement();
                    break;
                case nameof(DXPopup.HorizontalAlignment):
                    DropDownContainer.HorizontalAlignment = Element.HorizontalAlignment.ToDXDropdownHorizontalAlignment();
                    break;
                case nameof(DXPopup.VerticalAlignment):
                    DropDownContainer.VerticalAlignment = Element.VerticalAlignment.ToDXDropdownVerticalAlignment();
                    break;
                case nameof(DXPopup.PlacementVerticalThreshold):
                    DropDownContainer.PlacementVerticalThreshold = (nfloat)ActualAppearance.PlacementVerticalThreshold;
                    break;
                case nameof(DXPopup.PlacementHorizontalThreshold):
                    DropDownContainer.PlacementHorizontalThreshold = (nfloat)Element.PlacementHorizontalThreshold;
                    break;
                case nameof(DXPopup.MinimumHeightRequest):
                    DropDownContainer.MinHeight = (nfloat)Element.MinimumHeightRequest;
                    break;
                case nameof(DXPopup.MinimumWidthRequest):
                    DropDownContainer.MinWidth = (nfloat)Element.MinimumWidthRequest;
                    break;
                // The container takes one radius, so only the top-left corner is used:
                // CornerRadius(8,4,4,4) gives 8.
                case nameof(DXPopup.CornerRadius):
                    DropDownContainer.CornerRadius = (nfloat)ActualAppearance.CornerRadius.TopLeft;
                    break;
                case nameof(DXPopup.ShadowColor):
                    DropDownContainer.ShadowColor = ActualAppearance.ShadowColor.ToUIColorDX();
                    break;
                case nameof(DXPopup.ShadowRadius):
                    DropDownContainer.ShadowRadius = (nfloat)ActualAppearance.ShadowRadius;
                    break;
                // A change to either offset rebuilds the whole UIOffset with the horizontal value
                // first: horizontal 2 and vertical 4 give UIOffset(2,4).
                case nameof(DXPopup.ShadowVerticalOffset):
                case nameof(DXPopup.ShadowHorizontalOffset):
                    DropDownContainer.ShadowOffset = new UIOffset((nfloat)ActualAppearance.ShadowHorizontalOffset, (nfloat)ActualAppearance.ShadowVerticalOffset);
                    break;
                case nameof(DXPopup.ScrimColor):
                    DropDownContainer.ScrimColor = ActualAppearance.ScrimColor.ToUIColorDX();
                    break;
                // Converted to seconds: 250 ms becomes 0.25.
                case nameof(DXPopup.AnimationDuration):
                    DropDownContainer.AnimationDuration = ActualAppearance.AnimationDuration.TotalSeconds;
                    break;
                case nameof(DXPopup.AllowAnimation):
                    DropDownContainer.AllowAnimation = Element.AllowAnimation;
                    break;
                case nameof(DXPopup.AllowShadow):
                    DropDownContainer.AllowShadow = Element.AllowShadow;
                    break;
                case nameof(DXPopup.AllowScrim):
                    DropDownContainer.AllowScrim = Element.AllowScrim;
                    break;
                case nameof(DXPopup.BackgroundColor):
                    DropDownContainer.ContentBackgroundColor = ActualAppearance.BackgroundColor.ToUIColorDX();
                    break;
                case nameof(DXPopup.Margin):
                    DropDownContainer.Margin = Element.Margin.ToUIEdgeInsets();
                    break;
            }
        }
        /// <summary>
        /// The old wrapper is unsubscribed and disposed before a new one is built. Null content
        /// clears the container's ContentView. Otherwise the content is parented to the popup,
        /// wrapped and subscribed.
        /// </summary>
        void UpdateContentView() {
            if(contentViewContainer is not null) {
                UnsubscribePopupContent();
                contentViewContainer.Dispose();
                contentViewContainer = null;
            }
            if(Element.Content is null) {
                DropDownContainer.ContentView = null;
                return;
            }
            Element.Content.Parent = Element;
            contentViewContainer = new DXViewContainer(Element.Content, null);
            DropDownContainer.ContentView = contentViewContainer;
            SubscribePopupContent();
        }
        /// <summary>
        /// Does nothing unless both PositionX and PositionY are explicitly set. The values are
        /// truncated to int, and Y is shifted down by the navigation bar height: PositionY 100.7
        /// with a 44-point bar gives 144.
        /// </summary>
        void UpdateFixedPosition() {
            if(Element.IsSet(DXPopup.PositionXProperty) && Element.IsSet(DXPopup.PositionYProperty)) {
                DropDownContainer.PositionX = (int)Element.PositionX;
                DropDownContainer.PositionY = (int)Element.PositionY + GetNavigationBarHeight();
                DropDownContainer.PositionOffset = (int)Element.PositionOffset;
            }
        }
        void SubscribePopupContent() {
            Microsoft.Maui.Controls.View content = Element?.Content;
            if(content is null)
                return;
            content.MeasureInvalidated += ContentOnMeasureInvalidated;
        }
        void UnsubscribePopupContent() {
            Microsoft.Maui.Controls.View content = Element?.Content;
            if(content is null)
                return;
            content.MeasureInvalidated -= ContentOnMeasureInvalidated;
        }
        /// <summary>
        /// The resize is dispatched on the element's dispatcher. The null-conditional makes it do
        /// nothing once DropDownContainer has been cleared.
        /// </summary>
        void ContentOnMeasureInvalidated(object sender, EventArgs e) {
            locker_ContentOnMeasureInvalidated.DispatchLockedActionIfNotLocked(Element.Dispatcher, () => DropDownContainer?.ResizeOpenFrame());
        }
        /// <summary>
        /// The native target is cleared when PlacementTarget is null or its handler is not a
        /// ViewHandler. Otherwise the target's PlatformView is used as a UIView.
        /// </summary>
        void UpdatePlacementTarget() {
            if(Element.PlacementTarget is null) {
                DropDownContainer.PlacementTarget = null;
                placementTargetNativeView = null;
                return;
            }
            if(Element.PlacementTarget.Handler is not ViewHandler handler) {
                placementTargetNativeView = null;
                DropDownContainer.PlacementTarget = null;
                return;
            }
            placementTargetNativeView = (UIView)handler.PlatformView;
            DropDownContainer.PlacementTarget = placementTargetNativeView;
        }
        /// <summary>
        /// Searches the main page's platform tree for the first UINavigationBar and caches it. With
        /// no page or no bar it returns 0 and does not cache, so the next call searches again. The
        /// height is truncated to int.
        /// </summary>
        int GetNavigationBarHeight() {
            if(navigationBar is null) {
                Microsoft.Maui.Controls.Page page =ApplicationHelper.MainPage;
                if(page is null)
                    return 0;
                navigationBar = LayoutHelper.GetPlatformChildrenInTree(page).FirstOrDefault(it => it is UINavigationBar) as UINavigationBar;
                if(navigationBar is null)
                    return 0;
            }
            return (int)navigationBar.Frame.Size.Height;
        }
    }
}
