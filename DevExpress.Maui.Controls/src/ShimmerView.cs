/*
 * Shows a content view or a loading view and exposes shimmer wave settings as bindable properties.
 * The static constructor registers ShimmerViewHandler for the type. Content and LoadingView share
 * one change callback, which parents the new view to this control, passes it the current binding
 * context and reports it to a HotReloadHelper. The binding context is pushed again when the parent
 * or binding context changes. When LoadingView is null, a padded rounded border built in the
 * constructor stands in. ShimmerViewActualAppearance supplies colour and wave fallbacks, and
 * appearance changes reach subscribers through InvalidateView.
 */
namespace DevExpress.Maui.Controls {
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Controls.Internals;
    using Microsoft.Maui.Graphics;
    using DevExpress.Maui.Controls.Internal;
    using DevExpress.Maui.Core;
    using DevExpress.Maui.Core.Internal;

    /// <summary>
    /// A XAML child element written without a property name is assigned to Content.
    /// </summary>
    [ContentProperty(nameof(Content))]
    public class ShimmerView : View, IDXViewController, IAppearanceOwner, IVisualTreeElement {
        static readonly BPRegistrar<ShimmerView> builder = new BPRegistrar<ShimmerView>();
        /// <summary>
        /// Defaults to true, so a new instance starts with IsLoading set.
        /// </summary>
        public static readonly BindableProperty IsLoadingProperty = builder.Create<bool>("IsLoading", true);
        public static readonly BindableProperty WaveDurationProperty = builder.Create<TimeSpan>("WaveDuration", TimeSpan.FromSeconds(1));
        public static readonly BindableProperty WaveAngleProperty = builder.Create<double>("WaveAngle", 45);
        /// <summary>
        /// These three register 0 as the default, while ShimmerViewActualAppearance reads them with
        /// its own fallback values.
        /// </summary>
        public static readonly BindableProperty WaveWidthProperty = builder.Create<double>("WaveWidth", 0);
        public static readonly BindableProperty WaveOpacityProperty = builder.Create<double>("WaveOpacity", 0);
        public static readonly BindableProperty WaveBackgroundOpacityProperty = builder.Create<double>("WaveBackgroundOpacity", 0);
        public Microsoft.Maui.Controls.View Content {
            get => (Microsoft.Maui.Controls.View)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }
        /// <summary>
        /// LoadingView and Content use the same OnViewChanged callback, so both get the same
        /// parenting and binding context handling.
        /// </summary>
        public static readonly BindableProperty LoadingViewProperty = builder.Create<Microsoft.Maui.Controls.View>("LoadingView", null, (x, ov, nv) => x.OnViewChanged(ov, nv));
        public static readonly BindableProperty ContentProperty = builder
            .Create<Microsoft.Maui.Controls.View>("Content", null, (x, ov, nv) => x.OnViewChanged(ov, nv));
        readonly HotReloadHelper hotReloadHelper;

        /// <summary>
        /// The body is empty; calling any static member runs the static constructor, which performs
        /// the handler registration below.
        /// </summary>
        internal static void Init() { }

        static ShimmerView() {
            // Runs once per type, before first use.
            DevExpressHandlers.TryAddHandler<ShimmerView, Internal.ShimmerViewHandler>();
        }

        public Microsoft.Maui.Controls.View LoadingView {
            get { return (Microsoft.Maui.Controls.View)GetValue(LoadingViewProperty); }
            set { SetValue(LoadingViewProperty, value); }
        }
        /// <summary>
        /// Built in the constructor and returned by GetLoadingView when LoadingView is null.
        /// </summary>
        Microsoft.Maui.Controls.View DefaultView { get; }
        public bool IsLoading {
            get { return (bool)GetValue(IsLoadingProperty); }
            set { SetValue(IsLoadingProperty, value); }
        }
        public TimeSpan WaveDuration {
            get { return (TimeSpan)GetValue(WaveDurationProperty); }
            set { SetValue(WaveDurationProperty, value); }
        }
        public double WaveAngle {
            get { return (double)GetValue(WaveAngleProperty); }
            set { SetValue(WaveAngleProperty, value); }
        }
        public double WaveWidth {
            get { return (double)GetValue(WaveWidthProperty); }
            set { SetValue(WaveWidthProperty, value); }
        }
        public double WaveOpacity {
            get { return (double)GetValue(WaveOpacityProperty); }
            set { SetValue(WaveOpacityProperty, value); }
        }
        public double WaveBackgroundOpacity {
            get { return (double)GetValue(WaveBackgroundOpacityProperty); }
            set { SetValue(WaveBackgroundOpacityProperty, value); }
        }
        public ShimmerViewActualAppearance ActualAppearance { get; }

        public ShimmerView() {
            // Must be created before the grid below, because the border's colour is read from
            // ActualAppearance.BackgroundColor.
            ActualAppearance = new ShimmerViewActualAppearance(this);
            this.hotReloadHelper = new HotReloadHelper(this);
            var grid = new Microsoft.Maui.Controls.Grid();
            // Gives 10 units of padding around a border with corner radius 10. Its background is
            // read once here, so the theme's Surface colour at construction time is the one used.
            grid.Padding = new Microsoft.Maui.Thickness(10);
            grid.Children.Add(new Microsoft.Maui.Controls.Border() {
                BackgroundColor = ActualAppearance.BackgroundColor,
                StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle() {
                    CornerRadius = new Microsoft.Maui.CornerRadius(10),
                }
            });
            DefaultView = grid;
        }
        internal event EventHandler<DXViewInvalidateEventArgs> InvalidateView;
        event EventHandler<DXViewInvalidateEventArgs> IDXViewController.InvalidateView {
            add { InvalidateView += value; }
            remove { InvalidateView -= value; }
        }
        /// <summary>
        /// The theme-changed flag is passed through unchanged to every InvalidateView subscriber.
        /// </summary>
        void IAppearanceOwner.OnAppearanceChanged(bool isThemeChanged) {
            InvalidateView?.Invoke(this, new DXViewInvalidateEventArgs(isThemeChanged));
        }
        internal Microsoft.Maui.Controls.View GetLoadingView() {
            // A LoadingView of null falls back to DefaultView, so the result is never null.
            return LoadingView ?? DefaultView;
        }
        IReadOnlyList<IVisualTreeElement> IVisualTreeElement.GetVisualChildren() {
            // This list is built from the views reported through hotReloadHelper.OnChildChanged.
            return hotReloadHelper.GetVisualChildren();
        }
        protected override void OnParentChanged() {
            base.OnParentChanged();
            // Content and LoadingView are only property values, so they get the binding context
            // again when the parent changes.
            SetInheritedBindingContextToViews();
        }
        protected override void OnBindingContextChanged() {
            base.OnBindingContextChanged();
            // Same push as on parent change, so both views follow the new binding context.
            SetInheritedBindingContextToViews();
        }
        void OnViewChanged(Microsoft.Maui.Controls.View oldView, Microsoft.Maui.Controls.View newView) {
            // A null new view returns here, so neither the old view nor hotReloadHelper is
            // touched.
            if (newView == null)
                return;
            // Sets this control as the parent before the binding context is applied.
            newView.Parent = this;
            MauiReflection.BindableObject.SetInheritedBindingContext(newView, BindingContext);
            hotReloadHelper.OnChildChanged(oldView, newView);
        }
        void SetInheritedBindingContextToViews() {
            // Each view is checked separately; either can be null.
            if (Content != null)
                MauiReflection.BindableObject.SetInheritedBindingContext(Content, BindingContext);
            if (LoadingView != null)
                MauiReflection.BindableObject.SetInheritedBindingContext(LoadingView, BindingContext);
        }
    }
    /// <summary>
    /// Gives ShimmerView its theme colour and wave fallbacks, with the owner passed to the base
    /// class.
    /// </summary>
    public class ShimmerViewActualAppearance : ActualAppearanceBase {
        internal ShimmerViewActualAppearance(ShimmerView owner) : base(owner) { }
        protected override ShimmerView Element => (ShimmerView)base.Element;
        /// <summary>
        /// Read from the current theme's scheme on each access.
        /// </summary>
        public Microsoft.Maui.Graphics.Color BackgroundColor => ThemeManager.Theme.Scheme.Surface;
        /// <summary>
        /// Reads WaveOpacity with 0.6 as the fallback.
        /// </summary>
        public double WaveOpacity => GetValue(ShimmerView.WaveOpacityProperty, 0.6);
        /// <summary>
        /// Reads WaveBackgroundOpacity with 1.0 as the fallback.
        /// </summary>
        public double WaveBackgroundOpacity => GetValue(ShimmerView.WaveBackgroundOpacityProperty, 1.0);
        /// <summary>
        /// Reads WaveWidth with 0.5 as the fallback.
        /// </summary>
        public double WaveWidth => GetValue(ShimmerView.WaveWidthProperty, 0.5);
    }
}
