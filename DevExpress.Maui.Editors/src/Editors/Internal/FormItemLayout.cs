/*
 * Lays out a form item row from named view slots (image, text label, detail label, content, inline
 * content, arrow) plus a separator line, and passes measuring and arranging to a
 * CellViewLayoutManager built over this instance. Each slot property is registered as a view
 * property, and the separator goes into its own "Separator" slot through UpdateView. One separator
 * instance is created in the constructor and kept in a field, so hiding and re-showing it keeps
 * its color and thickness. OnPropertyChanged sends separator settings to that instance and sends
 * alignment or padding changes to a remeasure of the layout and all children.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;

namespace DevExpress.Maui.Editors.Internal {
    /// <summary>
    /// Holds slots and appearance settings for a form item row, while the layout manager computes
    /// positions from them.
    /// </summary>
    class FormItemLayout : FormItemLayoutBase {
        public static readonly BindableProperty ImageContentProperty = BindingUtils.Instance.CreateBindableProperty<FormItemLayout, View>(nameof(ImageContent), null, BindingMode.OneWay);
        public static readonly BindableProperty ImageAlignToTextProperty = BindingUtils.Instance.CreateBindableProperty<FormItemLayout, bool>(nameof(ImageAlignToText), false, BindingMode.OneWay);
        public static readonly BindableProperty TextLabelProperty = BindingUtils.Instance.CreateBindableProperty<FormItemLayout, Label>(nameof(TextLabel), null, BindingMode.OneWay);
        public static readonly BindableProperty DetailLabelProperty = BindingUtils.Instance.CreateBindableProperty<FormItemLayout, Label>(nameof(DetailLabel), null, BindingMode.OneWay);
        public static readonly BindableProperty ContentProperty = BindingUtils.Instance.CreateBindableProperty<FormItemLayout, View>(nameof(Content), null, BindingMode.OneWay);
        public static readonly BindableProperty ArrowContentProperty = BindingUtils.Instance.CreateBindableProperty<FormItemLayout, View>(nameof(ArrowContent), null, BindingMode.OneWay);
        /// <summary>
        /// The arrow is aligned to the text by default, but the image is not (ImageAlignToText
        /// defaults to false).
        /// </summary>
        public static readonly BindableProperty ArrowAlignToTextProperty = BindingUtils.Instance.CreateBindableProperty<FormItemLayout, bool>(nameof(ArrowAlignToText), true, BindingMode.OneWay);
        /// <summary>
        /// The default of true matches the constructor, which places the separator in its slot
        /// straight away.
        /// </summary>
        public static readonly BindableProperty ShowSeparatorProperty = BindingUtils.Instance.CreateBindableProperty<FormItemLayout, bool>(nameof(ShowSeparator), true, BindingMode.OneWay);
        public static readonly BindableProperty SeparatorColorProperty = BindingUtils.Instance.CreateBindableProperty<FormItemLayout, Color>(nameof(SeparatorColor), Colors.Black, BindingMode.OneWay);
        public static readonly BindableProperty SeparatorThicknessProperty = BindingUtils.Instance.CreateBindableProperty<FormItemLayout, double>(nameof(SeparatorThickness), 1d, BindingMode.OneWay);
        public static readonly BindableProperty SeparatorMarginProperty = BindingUtils.Instance.CreateBindableProperty<FormItemLayout, Thickness>(nameof(SeparatorMargin), Thickness.Zero, BindingMode.OneWay);
        public static readonly BindableProperty InlineContentProperty = BindingUtils.Instance.CreateBindableProperty<FormItemLayout, View>(nameof(InlineContent), null, BindingMode.OneWay);
        public static readonly BindableProperty VerticalIndentProperty = BindingUtils.Instance.CreateBindableProperty<FormItemLayout, double>(nameof(VerticalIndent), 0d, BindingMode.OneWay);
        public static readonly BindableProperty HorizontalIndentProperty = BindingUtils.Instance.CreateBindableProperty<FormItemLayout, double>(nameof(HorizontalIndent), 0d, BindingMode.OneWay);
        public static readonly BindableProperty TextDetailOverlapProperty = BindingUtils.Instance.CreateBindableProperty<FormItemLayout, double>(nameof(TextDetailOverlap), 0d, BindingMode.OneWay);

        /// <summary>
        /// Owned separator that outlives hiding: UpdateBottomLineVisibility removes it from the
        /// slot but never discards it.
        /// </summary>
        readonly DXSeparator separator;

        /// <summary>
        /// Registers every content slot before the separator is styled and slotted, so the
        /// separator joins the same named-view mechanism as the other parts.
        /// </summary>
        public FormItemLayout() {
            RegisterViewProperty(ImageContentProperty);
            RegisterViewProperty(TextLabelProperty);
            RegisterViewProperty(DetailLabelProperty);
            RegisterViewProperty(ContentProperty);
            RegisterViewProperty(ArrowContentProperty);
            RegisterViewProperty(InlineContentProperty);
            // Margin starts at zero, which equals the SeparatorMargin default, so the margin only
            // needs copying when that property changes.
            separator = new DXSeparator() { Margin = 0 };
            UpdateBottomLineThickness();
            UpdateBottomLineColor();
            UpdateView(nameof(Separator), separator);
            DisableLayout = true;
        }

        public double VerticalIndent {
            get => (double)GetValue(VerticalIndentProperty);
            set => SetValue(VerticalIndentProperty, value);
        }
        public double HorizontalIndent {
            get => (double)GetValue(HorizontalIndentProperty);
            set => SetValue(HorizontalIndentProperty, value);
        }
        public double TextDetailOverlap {
            get => (double)GetValue(TextDetailOverlapProperty);
            set => SetValue(TextDetailOverlapProperty, value);
        }
        public View ImageContent {
            get => (View)GetValue(ImageContentProperty);
            set => SetValue(ImageContentProperty, value);
        }
        public bool ImageAlignToText {
            get => (bool)GetValue(ImageAlignToTextProperty);
            set => SetValue(ImageAlignToTextProperty, value);
        }
        public Label TextLabel {
            get => (Label)GetValue(TextLabelProperty);
            set => SetValue(TextLabelProperty, value);
        }
        public Label DetailLabel {
            get => (Label)GetValue(DetailLabelProperty);
            set => SetValue(DetailLabelProperty, value);
        }
        public View Content {
            get => (View)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }
        public View InlineContent {
            get => (View)GetValue(InlineContentProperty);
            set => SetValue(InlineContentProperty, value);
        }
        public View ArrowContent {
            get => (View)GetValue(ArrowContentProperty);
            set => SetValue(ArrowContentProperty, value);
        }
        public bool ArrowAlignToText {
            get => (bool)GetValue(ArrowAlignToTextProperty);
            set => SetValue(ArrowAlignToTextProperty, value);
        }
        public bool ShowSeparator {
            get => (bool)GetValue(ShowSeparatorProperty);
            set => SetValue(ShowSeparatorProperty, value);
        }
        public double SeparatorThickness {
            get => (double)GetValue(SeparatorThicknessProperty);
            set => SetValue(SeparatorThicknessProperty, value);
        }
        /// <summary>
        /// Reads the slot rather than the field, so this is null while ShowSeparator is false even
        /// though the instance still exists.
        /// </summary>
        public DXSeparator Separator => GetView(nameof(Separator)) as DXSeparator;
        public Color SeparatorColor {
            get => (Color)GetValue(SeparatorColorProperty);
            set => SetValue(SeparatorColorProperty, value);
        }
        public Thickness SeparatorMargin {
            get => (Thickness)GetValue(SeparatorMarginProperty);
            set => SetValue(SeparatorMarginProperty, value);
        }

        /// <summary>
        /// Only the listed properties get extra handling here; all others rely on the base class
        /// alone.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null) {
            base.OnPropertyChanged(propertyName);
            switch (propertyName) {
                case nameof(SeparatorColor):
                    UpdateBottomLineColor();
                    break;
                case nameof(ShowSeparator):
                    UpdateBottomLineVisibility();
                    break;
                case nameof(SeparatorThickness):
                    UpdateBottomLineThickness();
                    break;
                case nameof(SeparatorMargin):
                    separator.Margin = SeparatorMargin;
                    break;
                // Padding is matched by a string literal, not nameof, because it is not declared
                // in this class.
                case "Padding":
                // Padding and the two alignment flags change where children sit, so the layout and
                // every child are remeasured.
                case nameof(ImageAlignToText):
                case nameof(ArrowAlignToText):
                    InvalidateMeasureWithChildren();
                    break;
            }
        }

        /// <summary>
        /// Measuring and arranging are delegated to this manager, which receives the layout so it
        /// can reach the slot views.
        /// </summary>
        protected override ILayoutManager CreateLayoutManager() {
            return new CellViewLayoutManager(this);
        }

        /// <summary>
        /// Invalidates this layout first and then each current child, so cached child sizes are not
        /// reused after a row-wide change.
        /// </summary>
        void InvalidateMeasureWithChildren() {
            InvalidateMeasure();
            foreach (IView child in Children) {
                child.InvalidateMeasure();
            }
        }

        /// <summary>
        /// Runs in the constructor and on each SeparatorColor change, updating the field even while
        /// the separator is hidden, so a re-shown line shows the current color.
        /// </summary>
        void UpdateBottomLineColor() {
            separator.BackgroundColor = SeparatorColor;
            separator.Color = SeparatorColor;
        }

        /// <summary>
        /// When showing, the separator is slotted again only if the slot is empty, so repeated true
        /// values do not register it twice; hiding clears the slot with null.
        /// </summary>
        void UpdateBottomLineVisibility() {
            if (ShowSeparator) {
                if (GetView(nameof(Separator)) == null)
                    UpdateView(nameof(Separator), separator);
            } else {
                UpdateView(nameof(Separator), null);
            }
            // The row height depends on whether the separator takes part, so both the layout and
            // the children are remeasured.
            InvalidateMeasureWithChildren();
        }

        /// <summary>
        /// Thickness sets both the drawn line and its requested height, so a thickness of 2 makes
        /// the separator 2 units tall in the measured row.
        /// </summary>
        void UpdateBottomLineThickness() {
            separator.HeightRequest = SeparatorThickness;
            separator.HeightRequest = SeparatorThickness;
            separator.Thickness = SeparatorThickness;
            // A change in separator height changes the row's total height, so measurement is
            // invalidated.
            InvalidateMeasureWithChildren();
        }
    }
}
