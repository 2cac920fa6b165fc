/*
 * Stacks up to four optional views vertically inside the layout's padding: a title view at the
 * top, a header under it, a footer pinned to the bottom, and the content filling whatever height
 * is left. The bindable layout only holds the four views and hands sizing to its layout manager.
 * The manager measures the title view, footer and header against the full inner size, then gives
 * the content only the leftover height. ArrangeChildren places each child using the DesiredSize
 * from the last Measure, so Measure must run first. Hidden or null slots take no space.
 */
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using ILayout = Microsoft.Maui.ILayout;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Core;
using System;
namespace DevExpress.Maui.Editors.Internal {
    class PickerContainerContentLayout : FormItemLayoutBase {
        public static readonly BindableProperty ContentProperty = DevExpress.Maui.Core.Internal.BindingUtils.Instance.CreateBindableProperty<PickerContainerContentLayout, View>("Content", null, BindingMode.OneWay);
        public static readonly BindableProperty HeaderProperty = DevExpress.Maui.Core.Internal.BindingUtils.Instance.CreateBindableProperty<PickerContainerContentLayout, View>("Header", null, BindingMode.OneWay);
        public static readonly BindableProperty FooterProperty = DevExpress.Maui.Core.Internal.BindingUtils.Instance.CreateBindableProperty<PickerContainerContentLayout, View>("Footer", null, BindingMode.OneWay);
        public static readonly BindableProperty TitleViewProperty = DevExpress.Maui.Core.Internal.BindingUtils.Instance.CreateBindableProperty<PickerContainerContentLayout, View>("TitleView", null, BindingMode.OneWay);
        public PickerContainerContentLayout() {
            RegisterViewProperty(ContentProperty);
            RegisterViewProperty(HeaderProperty);
            RegisterViewProperty(FooterProperty);
            RegisterViewProperty(TitleViewProperty);
        }
        public View Content {
            get { return (View)GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }
        public View Header {
            get { return (View)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }
        public View Footer {
            get { return (View)GetValue(FooterProperty); }
            set { SetValue(FooterProperty, value); }
        }
        public View TitleView {
            get { return (View)GetValue(TitleViewProperty); }
            set { SetValue(TitleViewProperty, value); }
        }
        /// <summary>
        /// The layout manager reads the four views back through this layout, so they stay in sync
        /// with the bindable properties.
        /// </summary>
        protected override ILayoutManager CreateLayoutManager() {
            return new PickerContainerContentLayoutManager(this);
        }
    }
    class PickerContainerContentLayoutManager : LayoutManager {
        public PickerContainerContentLayoutManager(ILayout layout) : base(layout) { }
        /// <summary>
        /// A direct cast, so it only works when the manager is attached to a
        /// PickerContainerContentLayout, as CreateLayoutManager does.
        /// </summary>
        PickerContainerContentLayout ItemLayout {
            get {
                return (PickerContainerContentLayout)Layout;
            }
        }
        IView Content {
            get { return ItemLayout.Content; }
        }
        IView Header {
            get { return ItemLayout.Header; }
        }
        IView Footer {
            get { return ItemLayout.Footer; }
        }
        IView TitleView {
            get { return ItemLayout.TitleView; }
        }
        /// <summary>
        /// A null view counts as hidden, so the measure and arrange steps below never call into a
        /// missing child.
        /// </summary>
        bool IsContentVisible {
            get { return ItemLayout?.Content?.IsVisible ?? false; }
        }
        bool IsHeaderVisible {
            get { return (ItemLayout.Header as VisualElement)?.IsVisible ?? false; }
        }
        bool IsFooterVisible {
            get { return (ItemLayout.Footer as VisualElement)?.IsVisible ?? false; }
        }
        bool IsTitleViewVisible {
            get { return (ItemLayout.TitleView as VisualElement)?.IsVisible ?? false; }
        }
        /// <summary>
        /// Worked example: with a height constraint of 500 and 20 of vertical padding, the inner
        /// height is 480. With title 40, footer 50 and header 60, the content is offered 480 - 150
        /// = 330.
        /// </summary>
        public override Size Measure(double widthConstraint, double heightConstraint) {
            var width = Math.Max(0, widthConstraint - Layout.Padding.HorizontalThickness);
            var height = Math.Max(0, heightConstraint - Layout.Padding.VerticalThickness);
            Size titleViewSize = IsTitleViewVisible ? TitleView.Measure(width, height) : Size.Zero;
            Size footerSize = IsFooterVisible ? Footer.Measure(width, height) : Size.Zero;
            Size headerSize = IsHeaderVisible ? Header.Measure(width, height) : Size.Zero;
            // Clamped at zero so the content is never offered a negative height when the other
            // three fill the space.
            var contentHeight = Math.Max(0, height - headerSize.Height - footerSize.Height - titleViewSize.Height);
            Size contentSize = IsContentVisible ? Content.Measure(width, contentHeight) : Size.Zero;
            // The title view's width is not part of the desired width; only the header, content
            // and footer widths are compared.
            var desiredWidth = Layout.Padding.HorizontalThickness + Math.Max(Math.Max(headerSize.Width, contentSize.Width), footerSize.Width);
            var desiredHeight = Layout.Padding.VerticalThickness + headerSize.Height + contentSize.Height + footerSize.Height + titleViewSize.Height;
            var desiredSize = new Size(desiredWidth, desiredHeight);
            // ResolveConstraints lets an explicit Width or Height win and clamps the result to the
            // minimum and maximum.
            desiredSize.Width = ResolveConstraints(widthConstraint, Layout.Width, desiredSize.Width, Layout.MinimumWidth, Layout.MaximumWidth);
            desiredSize.Height = ResolveConstraints(heightConstraint, Layout.Height, desiredSize.Height, Layout.MinimumHeight, Layout.MaximumHeight);
            return desiredSize;
        }
        public override Size ArrangeChildren(Rect bounds) {
            // Inner frame after padding. In the example, bounds at Y 0 with top padding 10 give a
            // frame from Y 10, 480 high.
            var frame = new Rect(bounds.X + Layout.Padding.Left, bounds.Y + Layout.Padding.Top, Math.Max(0, bounds.Width - Layout.Padding.HorizontalThickness), Math.Max(0, bounds.Height - Layout.Padding.VerticalThickness));
            var top = frame.Y;
            var height = frame.Height;
            if(IsTitleViewVisible) {
                var titleViewFrame = new Rect(frame.X, top, frame.Width, TitleView.DesiredSize.Height);
                TitleView.Arrange(titleViewFrame);
                // Each visible top view moves the next one down. In the example, the title takes
                // 10 to 50 and the header takes 50 to 110.
                top += titleViewFrame.Height;
                height = Math.Max(0, height - titleViewFrame.Height);
            }
            if(IsHeaderVisible) {
                var headerFrame = new Rect(frame.X, top, frame.Width, Header.DesiredSize.Height);
                Header.Arrange(headerFrame);
                top += headerFrame.Height;
                height = Math.Max(0, height - headerFrame.Height);
            }
            if(IsFooterVisible) {
                // The footer is placed from the frame's bottom, not from the running top. In the
                // example it starts at 490 - 50 = 440.
                var footerFrame = new Rect(frame.X, Math.Max(0, frame.Bottom - Footer.DesiredSize.Height), frame.Width, Footer.DesiredSize.Height);
                Footer.Arrange(footerFrame);
                height = Math.Max(0, height - footerFrame.Height);
            }
            if(IsContentVisible) {
                // The content starts below the header and takes the height left after the title,
                // header and footer: 330 in the example.
                var contentFrame = new Rect(frame.X, top, frame.Width, height);
                Content.Arrange(contentFrame);
            }
            // Always reports the full bounds as the used size, whatever the children took.
            return bounds.Size;
        }
    }
}
