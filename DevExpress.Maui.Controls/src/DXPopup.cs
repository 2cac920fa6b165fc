/*
 * Implements a popup view that takes no layout space and opens when IsOpen becomes true. Its
 * placement, shadow, scrim and animation settings are bindable properties, and the static
 * constructor registers DXPopupHandler for the type. Show and ShowAt choose a MauiContext, build
 * the platform view and then set IsOpen; ShowAt first stores an explicit position. The popup
 * closes itself when its parent unloads or changes. Cancelable Opening and Closing events and the
 * other lifecycle events are raised by internal Raise methods that other code calls, and Content
 * inherits the popup's binding context while a hot reload helper tracks it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Maui.Controls.Internal;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Platform;

namespace DevExpress.Maui.Controls {
    /// <summary>
    /// Lets XAML place a child element directly inside the popup tag, and that element is assigned
    /// to Content.
    /// </summary>
    [ContentProperty(nameof(Content))]
    public class DXPopup : View, IDXViewController, IAppearanceOwner, IVisualTreeElement {
        /// <summary>
        /// Builds every bindable property below with DXPopup as the owner type, passing a name, a
        /// default value, an optional change callback and a binding mode.
        /// </summary>
        readonly static BPRegistrar<DXPopup> registrar = new BPRegistrar<DXPopup>();
        /// <summary>
        /// Calling any static member first runs the static constructor, so this empty method is
        /// enough to register the handler; Initializer.Init calls it for that reason.
        /// </summary>
        internal static void Init() { }

        /// <summary>
        /// IsOpen is the only property created with TwoWay mode, so a bound source also sees the
        /// popup setting itself to false when its parent unloads or changes.
        /// </summary>
        public static readonly BindableProperty IsOpenProperty = registrar.Create<bool>("IsOpen", false, BindingMode.TwoWay);
        /// <summary>
        /// Each change of Content runs OnContentChanged with the old and new views.
        /// </summary>
        public static readonly BindableProperty ContentProperty = registrar.Create<View>("Content", null, (x, ov, nv) => x.OnContentChanged(ov, nv), BindingMode.OneWay);
        public static readonly BindableProperty PlacementTargetProperty = registrar.Create<View>("PlacementTarget", null, BindingMode.OneWay);
        public static readonly BindableProperty PlacementProperty = registrar.Create<Placement>("Placement", Placement.Top, BindingMode.OneWay);
        public static readonly BindableProperty HorizontalAlignmentProperty = registrar.Create<PopupHorizontalAlignment>("HorizontalAlignment", PopupHorizontalAlignment.Default, BindingMode.OneWay);
        public static readonly BindableProperty VerticalAlignmentProperty = registrar.Create<PopupVerticalAlignment>("VerticalAlignment", PopupVerticalAlignment.Default, BindingMode.OneWay);
        public static readonly BindableProperty PlacementVerticalThresholdProperty = registrar.Create<double>("PlacementVerticalThreshold", 0.0, BindingMode.OneWay);
        public static readonly BindableProperty PlacementHorizontalThresholdProperty = registrar.Create<double>("PlacementHorizontalThreshold", 0.0, BindingMode.OneWay);
        public static readonly BindableProperty CornerRadiusProperty = registrar.Create<CornerRadius>("CornerRadius", default(CornerRadius), BindingMode.OneWay);
        public static readonly BindableProperty ShadowColorProperty = registrar.Create<Color>("ShadowColor", null, BindingMode.OneWay);
        public static readonly BindableProperty ShadowRadiusProperty = registrar.Create<double>("ShadowRadius", 0.0, BindingMode.OneWay);
        public static readonly BindableProperty ShadowHorizontalOffsetProperty = registrar.Create<double>("ShadowHorizontalOffset", 0.0, BindingMode.OneWay);
        public static readonly BindableProperty ShadowVerticalOffsetProperty = registrar.Create<double>("ShadowVerticalOffset", 0.0, BindingMode.OneWay);
        public static readonly BindableProperty ScrimColorProperty = registrar.Create<Color>("ScrimColor", null, BindingMode.OneWay);
        public static readonly BindableProperty AnimationDurationProperty = registrar.Create<TimeSpan>("AnimationDuration", default(TimeSpan), BindingMode.OneWay);
        public static readonly BindableProperty AllowAnimationProperty = registrar.Create<bool>("AllowAnimation", true, BindingMode.OneWay);
        public static readonly BindableProperty AllowShadowProperty = registrar.Create<bool>("AllowShadow", true, BindingMode.OneWay);
        public static readonly BindableProperty AllowScrimProperty = registrar.Create<bool>("AllowScrim", false, BindingMode.OneWay);
        public static readonly BindableProperty CloseOnScrimTapProperty = registrar.Create<bool>("CloseOnScrimTap", false, BindingMode.OneWay);
        /// <summary>
        /// These internal values are written by ShowAt; PositionX and PositionY keep their -1
        /// defaults until it is called.
        /// </summary>
        internal static readonly BindableProperty IsLayoutFixedProperty = registrar.Create<bool>("IsLayoutFixed", false, BindingMode.OneWay);
        internal static readonly BindableProperty PositionXProperty = registrar.Create<double>("PositionX", -1.0, BindingMode.OneWay);
        internal static readonly BindableProperty PositionYProperty = registrar.Create<double>("PositionY", -1.0, BindingMode.OneWay);
        internal static readonly BindableProperty PositionOffsetProperty = registrar.Create<double>("PositionOffset", 0.0, BindingMode.OneWay);

        /// <summary>
        /// Runs once for the type, before the first instance is built or any static member is used.
        /// </summary>
        static DXPopup() {
            DevExpressHandlers.TryAddHandler<DXPopup, DXPopupHandler>();
        }

        HotReloadHelper hotReloadHelper;
        /// <summary>
        /// The popup starts hidden, and with OnMeasure reporting zero size the element leaves no
        /// footprint in the layout that holds it.
        /// </summary>
        public DXPopup() {
            ActualAppearance = new DXPopupActualAppearance(this);
            IsVisible = false;
            hotReloadHelper = new HotReloadHelper(this);
        }
        /// <summary>
        /// Created once per instance in the constructor and never replaced.
        /// </summary>
        public DXPopupActualAppearance ActualAppearance { get; }

        public bool IsOpen {
            get { return (bool)GetValue(IsOpenProperty); }
            set { SetValue(IsOpenProperty, value); }
        }
        public View Content {
            get { return (View)GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }
        public View PlacementTarget {
            get { return (View)GetValue(PlacementTargetProperty); }
            set { SetValue(PlacementTargetProperty, value); }
        }
        public Placement Placement {
            get { return (Placement)GetValue(PlacementProperty); }
            set { SetValue(PlacementProperty, value); }
        }
        public PopupHorizontalAlignment HorizontalAlignment {
            get { return (PopupHorizontalAlignment)GetValue(HorizontalAlignmentProperty); }
            set { SetValue(HorizontalAlignmentProperty, value); }
        }
        public PopupVerticalAlignment VerticalAlignment {
            get { return (PopupVerticalAlignment)GetValue(VerticalAlignmentProperty); }
            set { SetValue(VerticalAlignmentProperty, value); }
        }
        public double PlacementVerticalThreshold {
            get { return (double)GetValue(PlacementVerticalThresholdProperty); }
            set { SetValue(PlacementVerticalThresholdProperty, value); }
        }
        public double PlacementHorizontalThreshold {
            get { return (double)GetValue(PlacementHorizontalThresholdProperty); }
            set { SetValue(PlacementHorizontalThresholdProperty, value); }
        }
        public CornerRadius CornerRadius {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }
        public Color ShadowColor {
            get { return (Color)GetValue(ShadowColorProperty); }
            set { SetValue(ShadowColorProperty, value); }
        }
        public double ShadowRadius {
            get { return (double)GetValue(ShadowRadiusProperty); }
            set { SetValue(ShadowRadiusProperty, value); }
        }
        public double ShadowHorizontalOffset {
            get { return (double)GetValue(ShadowHorizontalOffsetProperty); }
            set { SetValue(ShadowHorizontalOffsetProperty, value); }
        }
        public double ShadowVerticalOffset {
            get { return (double)GetValue(ShadowVerticalOffsetProperty); }
            set { SetValue(ShadowVerticalOffsetProperty, value); }
        }
        public Color ScrimColor {
            get { return (Color)GetValue(ScrimColorProperty); }
            set { SetValue(ScrimColorProperty, value); }
        }
        public TimeSpan AnimationDuration {
            get { return (TimeSpan)GetValue(AnimationDurationProperty); }
            set { SetValue(AnimationDurationProperty, value); }
        }
        public bool AllowAnimation {
            get { return (bool)GetValue(AllowAnimationProperty); }
            set { SetValue(AllowAnimationProperty, value); }
        }
        public bool AllowShadow {
            get { return (bool)GetValue(AllowShadowProperty); }
            set { SetValue(AllowShadowProperty, value); }
        }
        public bool AllowScrim {
            get { return (bool)GetValue(AllowScrimProperty); }
            set { SetValue(AllowScrimProperty, value); }
        }
        public bool CloseOnScrimTap {
            get { return (bool)GetValue(CloseOnScrimTapProperty); }
            set { SetValue(CloseOnScrimTapProperty, value); }
        }
        internal bool IsLayoutFixed {
            get { return (bool)GetValue(IsLayoutFixedProperty); }
            set { SetValue(IsLayoutFixedProperty, value); }
        }
        internal double PositionX {
            get { return (double)GetValue(PositionXProperty); }
            set { SetValue(PositionXProperty, value); }
        }
        internal double PositionY {
            get { return (double)GetValue(PositionYProperty); }
            set { SetValue(PositionYProperty, value); }
        }
        internal double PositionOffset {
            get { return (double)GetValue(PositionOffsetProperty); }
            set { SetValue(PositionOffsetProperty, value); }
        }

        /// <summary>
        /// Opening and Closing pass a CancelEventArgs; RaiseOpening and RaiseClosing show how the
        /// Cancel value is read back.
        /// </summary>
        public event CancelEventHandler Opening;
        public event EventHandler Opened;
        public event CancelEventHandler Closing;
        public event EventHandler Closed;
        public event EventHandler OpeningAnimationStarting;
        public event EventHandler OpeningAnimationCompleted;
        public event EventHandler ClosingAnimationStarting;
        public event EventHandler ClosingAnimationCompleted;

        public void Show(Element parent = null) {
            // The main page must already have a handler, because its MauiContext is read even when
            // a parent is passed.
            IMauiContext context = ApplicationHelper.MainPage.Handler.MauiContext;
            if(parent != null) {
                // With a parent, the popup becomes its logical child and uses that parent's
                // context, so the parent must already have a handler.
                parent.AddLogicalChild(this);
                context = parent.Handler.MauiContext;
            }
            // Builds the handler and platform view in the chosen context before IsOpen changes, so
            // the open request has a platform view to act on.
            this.ToPlatform(context);
            IsOpen = true;
        }

        /// <summary>
        /// ShowAt(100, 200) sets PositionX to 100, PositionY to 200 and PositionOffset to 0, then
        /// calls Show(null) with the main page context; the position is written before IsOpen turns
        /// true.
        /// </summary>
        public void ShowAt(double x, double y, double offset = 0, Element parent = null) {
            PositionX = x;
            PositionY = y;
            PositionOffset = offset;
            Show(parent);
        }

        /// <summary>
        /// Called from the Content property callback: the new view receives the current binding
        /// context, and the helper is told about the swap so GetVisualChildren stays current.
        /// </summary>
        void OnContentChanged(View oldView, View newView) {
            UpdateContentBindingContext();
            hotReloadHelper.OnChildChanged(oldView, newView);
        }
        /// <summary>
        /// Subscribed in OnParentChanged, so unloading the parent closes the popup.
        /// </summary>
        void OnParentUnloaded(object sender, EventArgs e) {
            IsOpen = false;
        }
        /// <summary>
        /// Forwards every binding context change to Content, because Content is not a regular child
        /// that inherits it.
        /// </summary>
        protected override void OnBindingContextChanged() {
            base.OnBindingContextChanged();
            UpdateContentBindingContext();
        }

        /// <summary>
        /// Returns true when nobody is subscribed. Otherwise all handlers share one
        /// CancelEventArgs, so the Cancel value left after the last handler decides: a later
        /// handler can set it back to false.
        /// </summary>
        internal bool RaiseOpening() {
            if(Opening == null)
                return true;
            CancelEventArgs eventArgs = new CancelEventArgs();
            Opening(this, eventArgs);
            return !eventArgs.Cancel;
        }
        /// <summary>
        /// Opened and the four animation events cannot be canceled and do nothing without
        /// subscribers.
        /// </summary>
        internal void RaiseOpened() {
            Opened?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// Same rule as RaiseOpening: no subscribers means proceed, and the final Cancel value
        /// decides.
        /// </summary>
        internal bool RaiseClosing() {
            if(Closing == null)
                return true;
            CancelEventArgs eventArgs = new CancelEventArgs();
            Closing(this, eventArgs);
            return !eventArgs.Cancel;
        }
        internal void RaiseClosed() {
            Closed?.Invoke(this, EventArgs.Empty);
        }
        internal void RaiseOpeningAnimationStarting() {
            OpeningAnimationStarting?.Invoke(this, EventArgs.Empty);
        }
        internal void RaiseOpeningAnimationCompleted() {
            OpeningAnimationCompleted?.Invoke(this, EventArgs.Empty);
        }
        internal void RaiseClosingAnimationStarting() {
            ClosingAnimationStarting?.Invoke(this, EventArgs.Empty);
        }
        internal void RaiseClosingAnimationCompleted() {
            ClosingAnimationCompleted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Always reports zero size, so the popup takes no space in whatever layout holds it.
        /// </summary>
        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint) {
            return new SizeRequest(new Size(0, 0));
        }
        protected override void OnParentChanging(ParentChangingEventArgs args) {
            base.OnParentChanging(args);
            // Unsubscribes from the old parent so that unloading it no longer closes this popup.
            if(args.OldParent is VisualElement parent)
                parent.Unloaded -= OnParentUnloaded;
        }
        protected override void OnParentChanged() {
            base.OnParentChanged();
            // Only a VisualElement parent is watched; other parent types give no unload-based
            // closing.
            if(Parent is VisualElement parent)
                parent.Unloaded += OnParentUnloaded;
            // Any change of parent closes the popup, including removal, where Parent becomes null.
            IsOpen = false;
            UpdateContentBindingContext();
        }
        /// <summary>
        /// Does nothing while Content is null. Otherwise it sets the popup's BindingContext on
        /// Content as an inherited value, through a reflection helper that reaches
        /// BindableObject.SetInheritedBindingContext.
        /// </summary>
        void UpdateContentBindingContext() {
            if(Content != null)
                MauiReflection.BindableObject.SetInheritedBindingContext(Content, BindingContext);
        }

        #region IDXViewController
        /// <summary>
        /// A private backing event that can be raised only here and is exposed through the explicit
        /// IDXViewController.InvalidateView accessors.
        /// </summary>
        event EventHandler<DXViewInvalidateEventArgs> invalidateView;
        event EventHandler<DXViewInvalidateEventArgs> IDXViewController.InvalidateView {
            add { invalidateView += value; }
            remove { invalidateView -= value; }
        }
        /// <summary>
        /// Passes appearance changes on to InvalidateView subscribers, with isThemeChanged telling
        /// them whether a theme change caused it.
        /// </summary>
        void IAppearanceOwner.OnAppearanceChanged(bool isThemeChanged) {
            invalidateView?.Invoke(this, new DXViewInvalidateEventArgs(isThemeChanged));
        }
        #endregion

        /// <summary>
        /// The visual tree reports whatever the hot reload helper holds, which OnContentChanged
        /// keeps in step with Content.
        /// </summary>
        IReadOnlyList<IVisualTreeElement> IVisualTreeElement.GetVisualChildren() {
            return hotReloadHelper.GetVisualChildren();
        }
    }
}
