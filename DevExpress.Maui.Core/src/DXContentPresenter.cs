#nullable enable
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System;
using System.Linq;
#if ANDROID
using AView = Android.Views.View;
#endif
#if IOS || MACCATALYST
using AView = UIKit.UIView;
#endif
#if WINDOWS
using AView = Microsoft.UI.Xaml.UIElement;
#endif
namespace DevExpress.Maui.Core {
    public class DXContentPresenter : DXContentPresenterBase {
        public static readonly BindableProperty IconProperty;
        public static readonly BindableProperty ShowContentProperty;
        public static readonly BindableProperty ShowIconProperty;
        public static readonly BindableProperty IconColorProperty;
        public static readonly BindableProperty IconColorizationEnabledProperty;
        public static readonly BindableProperty IconWidthProperty;
        public static readonly BindableProperty IconHeightProperty;
        public static readonly BindableProperty IconAspectProperty;
        public static readonly BindableProperty IconPlacementProperty;
        public static readonly BindableProperty IconIndentProperty;
        public ImageSource Icon {
            get { return (ImageSource)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }
        public bool ShowContent {
            get { return (bool)GetValue(ShowContentProperty); }
            set { SetValue(ShowContentProperty, value); }
        }
        public bool ShowIcon {
            get { return (bool)GetValue(ShowIconProperty); }
            set { SetValue(ShowIconProperty, value); }
        }
        public Color IconColor {
            get { return (Color)GetValue(IconColorProperty); }
            set { SetValue(IconColorProperty, value); }
        }
        public bool IconColorizationEnabled {
            get { return (bool)GetValue(IconColorizationEnabledProperty); }
            set { SetValue(IconColorizationEnabledProperty, value); }
        }
        public double? IconWidth {
            get { return (double?)GetValue(IconWidthProperty); }
            set { SetValue(IconWidthProperty, value); }
        }
        public double? IconHeight {
            get { return (double?)GetValue(IconHeightProperty); }
            set { SetValue(IconHeightProperty, value); }
        }
        public Aspect IconAspect {
            get { return (Aspect)GetValue(IconAspectProperty); }
            set { SetValue(IconAspectProperty, value); }
        }
        public Dock IconPlacement {
            get { return (Dock)GetValue(IconPlacementProperty); }
            set { SetValue(IconPlacementProperty, value); }
        }
        public double IconIndent {
            get { return (double)GetValue(IconIndentProperty); }
            set { SetValue(IconIndentProperty, value); }
        }
        protected internal DXImageSourceConnector IconSourceConnector {
            get { EnsureCtor(); return iconSourceConnector!; }
        }
        protected internal DXImageConnector IconConnector {
            get { EnsureCtor(); return iconConnector!; }
        }
        protected double CoreContentScale {
            get { return coreContentScale; }
            set {
                SetPropertyHelper.Set(ref coreContentScale, value, OnCoreContentScaleChanged);
            }
        }
        protected double CoreIconIndent { get => coreIconIndent; private set => coreIconIndent = value; }
        protected new Appearance ActualAppearance => (Appearance)base.ActualAppearance;
        protected override Appearance CreateActualAppearance() {
            return new Appearance(this);
        }
        static DXContentPresenter() {
            var registrator = new BPRegistrar<DXContentPresenter>();
            IconProperty = registrator.Create<ImageSource>("Icon", null, (x, ov, nv) => {
                x.IconSourceConnector.Source = nv;
            });
            ShowContentProperty = registrator.Create("ShowContent", true, (x, ov, nv) => {
                x.ContentConnector.IsVisible = nv;
            });
            ShowIconProperty = registrator.Create("ShowIcon", true, (x, ov, nv) => {
                x.IconConnector.IsVisible = nv;
            });
            IconColorProperty = registrator.Create<Color?>("IconColor", null, (x, ov, nv) => {
                x.UpdateCoreProperties();
            });
            IconColorizationEnabledProperty = registrator.Create<bool>("IconColorizationEnabled", true, (x, ov, nv) => {
                x.IconConnector.IconColorizationEnabled = nv;
            });
            IconWidthProperty = registrator.Create<double?>("IconWidth", null, (x, ov, nv) => {
                x.UpdateCoreProperties();
            });
            IconHeightProperty = registrator.Create<double?>("IconHeight", null, (x, ov, nv) => {
                x.UpdateCoreProperties();
            });
            IconAspectProperty = registrator.Create<Aspect>("IconAspect", Aspect.AspectFit, (x, ov, nv) => {
                x.IconConnector.IconAspect = nv;
            });
            IconPlacementProperty = registrator.Create("IconPlacement", Dock.Left, (x, ov, nv) => {
                x.InvalidateMeasure();
            });
            IconIndentProperty = registrator.Create("IconIndent", double.NaN, (x, ov, nv) => {
                x.UpdateCoreProperties();
            });
        }
        protected override void OnBeforeCtor() {
            base.OnBeforeCtor();
            iconConnector = new DXImageConnector(this, x => VisualChildrenCore.Add(x), x => VisualChildrenCore.Remove(x));
            iconSourceConnector = new DXImageSourceConnector(this);
            iconSourceConnector.ActualSourceChanged += (s, e) => IconConnector.Source = e.NewValue;
        }
        protected override void UpdateAppearanceDefaultValues() {
            ActualAppearance.DefaultTextColor = ThemeManager.Theme.Scheme.OnBackground;
            ActualAppearance.DefaultIconColor = ThemeManager.Theme.Scheme.OnBackground;
        }
        DXImageSourceConnector? iconSourceConnector;
        DXImageConnector? iconConnector;
        double coreContentScale = 1d;
        protected override void UpdateCoreProperties() {
            base.UpdateCoreProperties();
            CoreIconIndent = ActualAppearance.IconIndent;
            IconConnector.IconColor = ActualAppearance.IconColor;
            IconConnector.IconWidth = ActualAppearance.IconWidth;
            IconConnector.IconHeight = ActualAppearance.IconHeight;
        }
        double coreIconIndent;
        protected virtual void OnCoreContentScaleChanged() {
            void SetScale(View? v) {
                if(v == null) return;
                if(CoreContentScale == 1) {
                    v.AnchorX = 0.5;
                    v.AnchorY = 0.5;
                    v.Scale = CoreContentScale;
                    return;
                }
                var centerX = (double)Width / 2;
                var centerY = (double)Height / 2;
                var bounds = v?.Frame ?? Rect.Zero;
                if(!bounds.IsEmpty) {
                    var x = centerX - bounds.X;
                    var y = centerY - bounds.Y;
                    x = Math.Max(0, x);
                    y = Math.Max(0, y);
                    x = Math.Min(bounds.Width, x);
                    y = Math.Min(bounds.Height, y);
                    v!.AnchorX = x / bounds.Width;
                    v!.AnchorY = y / bounds.Height;
                    v!.Scale = CoreContentScale;
                }
            }
            var contentPresenter = ContentConnector.ActualView;
            var iconPresenter = IconConnector.ActualView;
            SetScale(contentPresenter);
            SetScale(iconPresenter);
            ((IView)this).InvalidateArrange();
        }
        void UpdateCorePadding() {
            CorePadding = ActualAppearance.Padding;
        }
        bool IsHorizontalLayout { get { return IconPlacement == Dock.Left || IconPlacement == Dock.Right; } }
        protected override void BeforeMeasureCore() {
            base.BeforeMeasureCore();
            UpdateCorePadding();
        }
        protected override Size MeasureCore(Size s) {
            var iconView = IconConnector.ActualView;
            var contentView = ContentConnector.ActualView;
            if(iconView != null) {
                iconView.VerticalOptions = IsHorizontalLayout ? CoreVerticalContentAlignment.ToLayoutOptions() : LayoutOptions.Fill;
                iconView.HorizontalOptions = IsHorizontalLayout ? LayoutOptions.Fill : CoreHorizontalContentAlignment.ToLayoutOptions();
            }
            if(contentView != null) {
                contentView.VerticalOptions = IsHorizontalLayout ? CoreVerticalContentAlignment.ToLayoutOptions() : LayoutOptions.Fill;
                contentView.HorizontalOptions = IsHorizontalLayout ? LayoutOptions.Fill : CoreHorizontalContentAlignment.ToLayoutOptions();
            }
            var children = new[] { (child: iconView, IconPlacement), (child: contentView, IsHorizontalLayout ? Dock.Left : Dock.Top) }
                .Where(x => x.child != null);
            return DXDockLayout.Calculator.Measure(s, CoreIconIndent, CoreIconIndent, (x, d) => MeasureChild(x, d), children);
        }
        protected override void ArrangeCore(Rect bounds) {
            var iconView = IconConnector.ActualView;
            var contentView = ContentConnector.ActualView;
            var children = new[] { (child: iconView, IconPlacement), (child: contentView, IsHorizontalLayout ? Dock.Left : Dock.Top) }
                .Where(x => x.child != null);
            var indent = CoreIconIndent * CoreContentScale;
            DXDockLayout.Calculator.Arrange(bounds.Location, bounds.Size, indent, indent, true, x => GetDesiredSize(x, true), (x, p, s) => ArrangeChild(x, new Rect(p, s)), children);
        }
        protected class Appearance : DXContentPresenterBase.Appearance {
            protected new DXContentPresenter Owner => (DXContentPresenter)base.Owner;
            public Appearance(DXContentPresenter owner) : base(owner) {
                DefaultFontSize = 16;
                DefaultIconIndent = 8;
                DefaultIconWidth = double.NaN;
                DefaultIconHeight = double.NaN;
                DefaultTextDecorations = TextDecorations.None;
                DefaultFontAttributes = FontAttributes.None;
                DefaultPaddingContent = new Thickness(0);
                DefaultPaddingIcon = new Thickness(0);
                DefaultPaddingContentWithLeftIcon = new Thickness(0);
                DefaultPaddingContentWidthRightIcon = new Thickness(0);
                DefaultPaddingContentWidthTopIcon = new Thickness(0);
                DefaultPaddingContentWidthBottomIcon = new Thickness(0);
            }
            public Thickness DefaultPaddingContent { get; set; }
            public Thickness DefaultPaddingIcon { get; set; }
            public Thickness DefaultPaddingContentWithLeftIcon { get; set; }
            public Thickness DefaultPaddingContentWidthRightIcon { get; set; }
            public Thickness DefaultPaddingContentWidthTopIcon { get; set; }
            public Thickness DefaultPaddingContentWidthBottomIcon { get; set; }
            public Color DefaultIconColor { get; set; }
            public double DefaultIconIndent { get; set; }
            public double DefaultIconWidth { get; set; }
            public double DefaultIconHeight { get; set; }
            public Color? IconColor => Owner.IconColor ?? DefaultIconColor;
            public double IconIndent => double.IsNaN(Owner.IconIndent) ? DefaultIconIndent : Owner.IconIndent;
            public double IconWidth => Owner.IconWidth == null ? DefaultIconWidth : Owner.IconWidth.Value;
            public double IconHeight => Owner.IconHeight == null ? DefaultIconHeight : Owner.IconHeight.Value;
            public override Thickness Padding => GetPadding();
            Thickness GetPadding() {
                if(!MauiExtensions.IsNaN(Owner.Padding))
                    return Owner.Padding;
                if(Owner.IconConnector.ActualIsVisible && Owner.ContentConnector.ActualIsVisible) {
                    switch(Owner.IconPlacement) {
                        case Dock.Left:
                            return DefaultPaddingContentWithLeftIcon;
                        case Dock.Right:
                            return DefaultPaddingContentWidthRightIcon;
                        case Dock.Top:
                            return DefaultPaddingContentWidthTopIcon;
                        case Dock.Bottom:
                            return DefaultPaddingContentWidthBottomIcon;
                        default:
                            throw new NotImplementedException();
                    }
                }
                if(Owner.IconConnector.ActualIsVisible)
                    return DefaultPaddingIcon;
                return DefaultPaddingContent;
            }
        }
    }
}
