/*
 * Defines a swipe action shown as an image followed by a caption inside a horizontal StackLayout,
 * and hands that layout to the base class as its view. Each bindable property has a static change
 * callback that copies the new value onto the inner Image or Label, so the visuals change only
 * when a property changes. The constructor builds the layout and seeds the label's font settings
 * from ActualAppearance. The item passes its BindingContext to the layout and sets itself as the
 * layout's parent. SwipeItem is an obsolete, empty subclass that keeps the older name usable.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using System;
using System.ComponentModel;
namespace DevExpress.Maui.CollectionView {
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("Use SwipeContainerItem instead. This member is obsolete since v24.1 and may stop working in upcoming releases.", false)]
    public class SwipeItem : SwipeContainerItem {
    }
    public class SwipeContainerItem : SwipeItemBase {
        internal static void Init() { }
        public static readonly BindableProperty ImageProperty = BindingUtils.Instance.CreateBindableProperty<SwipeContainerItem, ImageSource>("Image", null, BindingMode.OneWay, null, OnImageChanged);
        public static readonly BindableProperty CaptionProperty = BindingUtils.Instance.CreateBindableProperty<SwipeContainerItem, string>("Caption", null, BindingMode.OneWay, null, OnTextChanged);
        public static readonly BindableProperty FontColorProperty = BindingUtils.Instance.CreateBindableProperty<SwipeContainerItem, Color>("FontColor", DXColor.Default, BindingMode.OneWay, null, OnFontColorChanged);
        public static readonly BindableProperty FontAttributesProperty = BindingUtils.Instance.CreateBindableProperty<SwipeContainerItem, FontAttributes>("FontAttributes", FontAttributes.None, BindingMode.OneWay, null, OnFontAttributesChanged);
        public static readonly BindableProperty FontFamilyProperty = BindingUtils.Instance.CreateBindableProperty<SwipeContainerItem, string>("FontFamily", null, BindingMode.OneWay, null, OnFontFamilyChanged);
        public static readonly BindableProperty FontSizeProperty = BindingUtils.Instance.CreateBindableProperty<SwipeContainerItem, double>("FontSize", -1, BindingMode.OneWay, null, OnFontSizeChanged);

        /// <summary>
        /// The image and label belong to this item alone. They become the two children of
        /// InternalView, with the image added first so it sits before the caption.
        /// </summary>
        Image image = new Image();
        Label label = new Label();
        internal StackLayout InternalView { get; } = new StackLayout();
        public SwipeContainerItem() {
            SetInternalViewSettings();
            InternalView.Children.Add(image);
            InternalView.Children.Add(label);
            // The label's starting font settings come from ActualAppearance, not from the bindable
            // property defaults such as DXColor.Default or -1. A property set later overrides them
            // through its change callback.
            UpdateFontColor(ActualAppearance.TextColor);
            UpdateFontAttributes(ActualAppearance.FontAttributes);
            UpdateFontFamily(ActualAppearance.FontFamily);
            UpdateFontSize(ActualAppearance.FontSize);
        }
        /// <summary>
        /// Reads Caption back instead of using newValue. Both hold the same value, because MAUI
        /// runs the change callback after storing the new value.
        /// </summary>
        static void OnTextChanged(BindableObject bindable, object oldValue, object newValue) => ((SwipeContainerItem)bindable).UpdateText(((SwipeContainerItem)bindable).Caption);
        static void OnImageChanged(BindableObject bindable, object oldValue, object newValue) => ((SwipeContainerItem)bindable).UpdateImage((ImageSource)newValue);
        static void OnFontColorChanged(BindableObject bindable, object oldValue, object newValue) => ((SwipeContainerItem)bindable).UpdateFontColor((Color)newValue);
        static void OnFontAttributesChanged(BindableObject bindable, object oldValue, object newValue) => ((SwipeContainerItem)bindable).UpdateFontAttributes((FontAttributes)newValue);
        static void OnFontSizeChanged(BindableObject bindable, object oldValue, object newValue) => ((SwipeContainerItem)bindable).UpdateFontSize((double)newValue);
        static void OnFontFamilyChanged(BindableObject bindable, object oldValue, object newValue) => ((SwipeContainerItem)bindable).UpdateFontFamily((string)newValue);

        public string Caption {
            get { return (string)GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }
        public ImageSource Image {
            get { return (ImageSource)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }
        public Color FontColor {
            get { return (Color)GetValue(FontColorProperty); }
            set { SetValue(FontColorProperty, value); }
        }
        public FontAttributes FontAttributes {
            get { return (FontAttributes)GetValue(FontAttributesProperty); }
            set { SetValue(FontAttributesProperty, value); }
        }
        public string FontFamily {
            get { return (string)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }

        /// <summary>
        /// Lets XAML give FontSize as a named size string as well as a number; FontSizeConverter
        /// turns the name into a double.
        /// </summary>
        [TypeConverter(typeof(FontSizeConverter))]
        public double FontSize {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }
        /// <summary>
        /// Each Update method below touches only the inner control. None of them stores state, so
        /// the bindable property stays the single source of the value.
        /// </summary>
        void UpdateText(string text) {
            label.Text = text;
        }
        void UpdateFontColor(Color color) {
            label.TextColor = color;
        }
        void UpdateFontSize(double size) {
            label.FontSize = size;
        }
        void UpdateFontAttributes(FontAttributes attributes) {
            label.FontAttributes = attributes;
        }
        void UpdateFontFamily(string fontFamily) {
            label.FontFamily = fontFamily;
        }
        void UpdateImage(ImageSource img) {
            image.Source = img;
        }
        /// <summary>
        /// The layout gets 10 units of padding on every side and 6 units between the image and the
        /// label. It is centered vertically and fills and expands horizontally. The label is also
        /// centered vertically so it lines up with the image.
        /// </summary>
        void SetInternalViewSettings() {
            InternalView.Padding = 10;
            InternalView.Orientation = StackOrientation.Horizontal;
            InternalView.Spacing = 6;
            LayoutOptions center = new LayoutOptions() { Alignment = LayoutAlignment.Center };
            LayoutOptions fillAndExpand = new LayoutOptions() { Alignment = LayoutAlignment.Fill, Expands = true };
            InternalView.VerticalOptions = center;
            InternalView.HorizontalOptions = fillAndExpand;
            label.VerticalOptions = center;
        }
        /// <summary>
        /// Returns the same InternalView instance on every call, so the base class always works
        /// with the layout built in the constructor.
        /// </summary>
        protected override View GetView() {
            return InternalView;
        }
        protected override void OnBindingContextChanged() {
            // Sets this item's BindingContext as the inherited context of InternalView, so
            // bindings inside the layout and its image and label resolve against the same object
            // as the item.
            MauiReflection.BindableObject.SetInheritedBindingContext(InternalView, BindingContext);
            base.OnBindingContextChanged();
        }
        protected override void OnParentSet() {
            base.OnParentSet();
            // Runs after the base handling. It makes this item the parent of the inner layout,
            // which places the layout under the item in the element tree.
            InternalView.Parent = this;
        }
    }
}
