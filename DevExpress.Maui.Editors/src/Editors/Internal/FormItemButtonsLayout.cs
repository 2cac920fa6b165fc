/*
 * Places a content view and then a DXButton side by side, with Spacing between them only when both
 * are visible. The layout hides itself unless at least one of the two is visible. It tracks their
 * IsVisible changes through PropertyChanged subscriptions, which are moved whenever either
 * property is replaced. The layout manager measures the sum of the widths plus padding and the
 * larger height. It then arranges the content at its desired width with the button after it, both
 * stretched to the full inner height.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Editors.Internal {
    class FormItemButtonsLayout : FormItemLayoutBase {
        /// <summary>
        /// The changed callback runs on every replacement and moves the IsVisible subscription from
        /// the old view to the new one.
        /// </summary>
        public static readonly BindableProperty ContentProperty = BindingUtils.Instance.CreateBindableProperty<FormItemButtonsLayout, View>(nameof(Content), null, BindingMode.TwoWay, null, (o, oldValue, newValue) => ((FormItemButtonsLayout)o).OnContentChanged(oldValue, newValue));
        public static readonly BindableProperty ButtonProperty = BindingUtils.Instance.CreateBindableProperty<FormItemButtonsLayout, DXButton>(nameof(Button), null, BindingMode.TwoWay, null, (o, oldValue, newValue) => ((FormItemButtonsLayout)o).OnButtonChanged(oldValue, newValue));
        /// <summary>
        /// The spacing is a plain value with no change callback, so changing it does not itself
        /// trigger anything here.
        /// </summary>
        public static readonly BindableProperty SpacingProperty = BindingUtils.Instance.CreateBindableProperty<FormItemButtonsLayout, double>(nameof(Spacing), 0.0D, BindingMode.TwoWay, null, null, null, null);

        public FormItemButtonsLayout() {
            RegisterViewProperty(ContentProperty);
            RegisterViewProperty(ButtonProperty);
        }

        public View Content {
            get { return (View)GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        public DXButton Button {
            get { return (DXButton)GetValue(ButtonProperty); }
            set { SetValue(ButtonProperty, value); }
        }

        public double Spacing {
            get { return (double)GetValue(SpacingProperty); }
            set { SetValue(SpacingProperty, value); }
        }

        protected override Microsoft.Maui.Layouts.ILayoutManager CreateLayoutManager() {
            return new FormItemButtonsLayoutManager(this);
        }

        void OnButtonChanged(object oldValue, object newValue) {
            UpdateVisibility();
            // The old view is unsubscribed, so a replaced view can no longer toggle this layout's
            // visibility.
            UnsubscribeChildEvents((View)oldValue);
            SubscribeChildEvents((View)newValue);
        }
        void OnContentChanged(object oldValue, object newValue) {
            UpdateVisibility();
            UnsubscribeChildEvents((View)oldValue);
            SubscribeChildEvents((View)newValue);
        }

        void SubscribeChildEvents(View view) {
            if(view == null)
                return;

            view.PropertyChanged += OnChildPropertyChanged;
        }

        void UnsubscribeChildEvents(View view) {
            if(view == null)
                return;
            view.PropertyChanged -= OnChildPropertyChanged;
        }

        void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e) {
            if(e.PropertyName == nameof(View.IsVisible)) {
                UpdateVisibility();
            }
        }

        void UpdateVisibility() {
            // A missing view counts as hidden. For example, visible content with a null Button
            // keeps the layout visible, while both null hides it.
            bool contentVisible = Content?.IsVisible ?? false;
            bool buttonVisible = Button?.IsVisible ?? false;
            IsVisible = contentVisible | buttonVisible;
        }
    }

    class FormItemButtonsLayoutManager : Microsoft.Maui.Layouts.LayoutManager {
        public FormItemButtonsLayoutManager(Microsoft.Maui.ILayout layout) : base(layout) {
        }

        private FormItemButtonsLayout ItemLayout => (FormItemButtonsLayout)Layout;
        private Microsoft.Maui.IView Content => ItemLayout.Content;
        private Microsoft.Maui.IView Button => ItemLayout.Button;

        /// <summary>
        /// The Button is cast to VisualElement for IsVisible, and null counts as hidden.
        /// </summary>
        bool IsButtonVisible => ((VisualElement)ItemLayout.Button)?.IsVisible ?? false;
        bool IsContentVisible => ItemLayout?.Content?.IsVisible ?? false;

        public override Microsoft.Maui.Graphics.Size Measure(double widthConstraint, double heightConstraint) {
            // A hidden child is not measured and contributes a zero size.
            Microsoft.Maui.Graphics.Size buttonSize = IsButtonVisible ? Button.Measure(widthConstraint, heightConstraint) : Microsoft.Maui.Graphics.Size.Zero;
            Microsoft.Maui.Graphics.Size contentSize = IsContentVisible ? Content.Measure(widthConstraint, heightConstraint) : Microsoft.Maui.Graphics.Size.Zero;

            // Worked numbers: padding of 8 on each side, a button 40 wide, content 100 wide and
            // spacing 6 give 16+40+100+6=162. Vertical padding of 4+4 with heights 30 and 24 gives
            // 38.
            double width = Layout.Padding.HorizontalThickness + buttonSize.Width + contentSize.Width;
            if(IsButtonVisible && IsContentVisible)
                width += ItemLayout.Spacing;

            double height = Layout.Padding.VerticalThickness + Math.Max(buttonSize.Height, contentSize.Height);
            var sz = new Microsoft.Maui.Graphics.Size(width, height);

            // ResolveConstraints applies the layout's explicit Width and Height, its minimums and
            // maximums, and the incoming constraints to the measured size.
            sz.Width = ResolveConstraints(widthConstraint, Layout.Width, sz.Width, Layout.MinimumWidth, Layout.MaximumWidth);
            sz.Height = ResolveConstraints(heightConstraint, Layout.Height, sz.Height, Layout.MinimumHeight, Layout.MaximumHeight);
            return sz;
        }

        public override Microsoft.Maui.Graphics.Size ArrangeChildren(Microsoft.Maui.Graphics.Rect bounds) {
            // This is the inner rectangle left after padding is taken off on every side.
            var widthBound = new Microsoft.Maui.Graphics.Rect(
                bounds.X + Layout.Padding.Left,
                bounds.Y + Layout.Padding.Top,
                bounds.Width - Layout.Padding.HorizontalThickness,
                bounds.Height - Layout.Padding.VerticalThickness);

            double left = widthBound.X;
            if(IsContentVisible) {
                // The content gets its measured width, not the remaining width, so any extra space
                // is left after the button.
                var contentRect = new Microsoft.Maui.Graphics.Rect(left, widthBound.Y, Content.DesiredSize.Width, widthBound.Height);
                Content.Arrange(contentRect);
                left += contentRect.Width;
            }
            if(IsButtonVisible) {
                if(IsContentVisible)
                    left += ItemLayout.Spacing;

                var buttonRect = new Microsoft.Maui.Graphics.Rect(left, widthBound.Y, Button.DesiredSize.Width, widthBound.Height);
                Button.Arrange(buttonRect);
            }

            // The full bounds are reported whatever width the children used.
            return bounds.Size;
        }
    }
}
