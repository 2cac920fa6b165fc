/*
 * An abstract form item control built from bindable properties for a caption, a detail line, a
 * leading image, a trailing arrow, a bottom separator and tap handling. CreateDefaultView builds a
 * RippleEffectView that wraps a FormItemLayout, and CreateConnectors adds one connector each for
 * the text, detail, image and arrow parts. Each connector uses a mapper dictionary to push
 * property values, mostly resolved through ActualAppearance, onto the Label or DXImage it places
 * in the layout. Other property changes pass through OnPropertyChanged to small Update methods
 * that write to the layout or ripple view. A tap goes from RippleEffectView.Tap to OnTapped, then
 * RaiseTap, the Tap event and, unless handled, ProcessTap and TapCommand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Graphics;
using System.Runtime.CompilerServices;
namespace DevExpress.Maui.Editors {
    /// <summary>
    /// Base for concrete form items. A subclass must supply the bindable properties behind AllowTap
    /// and ShowArrow and the FormItemBaseActualAppearance that the mappers and Update methods read.
    /// </summary>
    public abstract class FormItemBase : DevExpress.Maui.Editors.Internal.BaseFormItem, IPaddingElement {
        public static readonly BindableProperty TextProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, string>(nameof(Text), null, BindingMode.OneWay);
        public static readonly BindableProperty TextColorProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, Color>(nameof(TextColor), null, BindingMode.OneWay);
        /// <summary>
        /// Every Thickness margin here except SeparatorMargin defaults to
        /// DXThickness.NullThickness. Their mappers read the margin from ActualAppearance rather
        /// than from this property.
        /// </summary>
        public static readonly BindableProperty TextMarginProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, Thickness>(nameof(TextMargin), DXThickness.NullThickness, BindingMode.OneWay);
        /// <summary>
        /// A font size of 0 is stored as is. The text mapper sends ActualAppearance.TextFontSize to
        /// the label, not this raw value.
        /// </summary>
        public static readonly BindableProperty TextFontSizeProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, double>(nameof(TextFontSize), 0, BindingMode.OneWay);
        public static readonly BindableProperty TextFontAttributesProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, FontAttributes>(nameof(TextFontAttributes), FontAttributes.None, BindingMode.OneWay);
        public static readonly BindableProperty TextFontFamilyProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, string>(nameof(TextFontFamily), null, BindingMode.OneWay);
        public static readonly BindableProperty TextLineBreakModeProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, LineBreakMode>(nameof(TextLineBreakMode), LineBreakMode.WordWrap, BindingMode.OneWay);
        public static readonly BindableProperty TextMaxLineCountProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, int>(nameof(TextMaxLineCount), 0, BindingMode.OneWay);
        public static readonly BindableProperty DetailProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, string>(nameof(Detail), null, BindingMode.OneWay);
        public static readonly BindableProperty DetailColorProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, Color>(nameof(DetailColor), null, BindingMode.OneWay);
        public static readonly BindableProperty DetailMarginProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, Thickness>(nameof(DetailMargin), DXThickness.NullThickness, BindingMode.OneWay);
        public static readonly BindableProperty ImageSourceProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, ImageSource>(nameof(ImageSource), null, BindingMode.OneWay);
        public static readonly BindableProperty ImageTemplateProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, DataTemplate>(nameof(ImageTemplate), null, BindingMode.OneWay);
        public static readonly BindableProperty ImageColorProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, Color>(nameof(ImageColor), null, BindingMode.OneWay);
        /// <summary>
        /// ImageWidth and ImageHeight default to -1, and any negative value counts as unset in the
        /// image mappers. When both are negative, the image falls back to ImageDefaultSize in both
        /// directions.
        /// </summary>
        public static readonly BindableProperty ImageWidthProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, double>(nameof(ImageWidth), -1d, BindingMode.OneWay);
        public static readonly BindableProperty ImageHeightProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, double>(nameof(ImageHeight), -1d, BindingMode.OneWay);
        public static readonly BindableProperty ImageVerticalOptionsProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, LayoutOptions>(nameof(ImageVerticalOptions), LayoutOptions.Center, BindingMode.OneWay);
        public static readonly BindableProperty ImageMarginProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, Thickness>(nameof(ImageMargin), DXThickness.NullThickness, BindingMode.OneWay);
        /// <summary>
        /// Internal and off by default. UpdateImageAlignToText copies it straight to
        /// FormItemLayout.ImageAlignToText.
        /// </summary>
        internal static readonly BindableProperty ImageAlignToTextProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, bool>(nameof(ImageAlignToText), false, BindingMode.OneWay);
        public static readonly BindableProperty ArrowVerticalOptionsProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, LayoutOptions>(nameof(ArrowVerticalOptions), LayoutOptions.Fill, BindingMode.OneWay);
        public static readonly BindableProperty ArrowTemplateProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, DataTemplate>(nameof(ArrowTemplate), null, BindingMode.OneWay);
        public static readonly BindableProperty ArrowMarginProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, Thickness>(nameof(ArrowMargin), DXThickness.NullThickness, BindingMode.OneWay);
        public static readonly BindableProperty ArrowColorProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, Color>(nameof(ArrowColor), null, BindingMode.OneWay);
        /// <summary>
        /// Unlike ImageAlignToText, this one defaults to true. It reaches the layout only when it
        /// changes, through OnPropertyChanged.
        /// </summary>
        internal static readonly BindableProperty ArrowAlignToTextProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, bool>(nameof(ArrowAlignToText), true, BindingMode.OneWay);
        /// <summary>
        /// This is only the requested value. The separator is actually shown only when this is true
        /// and LastInGroup is false, as UpdateShowSeparator computes.
        /// </summary>
        public static readonly BindableProperty ShowSeparatorProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, bool>(nameof(ShowSeparator), true, BindingMode.OneWay);
        public static readonly BindableProperty SeparatorColorProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, Color>(nameof(SeparatorColor), null, BindingMode.OneWay);
        public static readonly BindableProperty SeparatorThicknessProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, double>(nameof(SeparatorThickness), 1d, BindingMode.OneWay);
        public static readonly BindableProperty SeparatorMarginProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, Thickness>(nameof(SeparatorMargin), new Thickness(0), BindingMode.OneWay);
        public static readonly BindableProperty DetailFontSizeProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, double>(nameof(DetailFontSize), 0, BindingMode.OneWay);
        public static readonly BindableProperty DetailFontAttributesProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, FontAttributes>(nameof(DetailFontAttributes), FontAttributes.None, BindingMode.OneWay);
        public static readonly BindableProperty DetailFontFamilyProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, string>(nameof(DetailFontFamily), null, BindingMode.OneWay);
        public static readonly BindableProperty TapCommandProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, ICommand>(nameof(TapCommand), null, BindingMode.OneWay);
        public static readonly BindableProperty TapCommandParameterProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, object>(nameof(TapCommandParameter), null, BindingMode.OneWay);
        public static readonly BindableProperty DetailLineBreakModeProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, LineBreakMode>(nameof(DetailLineBreakMode), LineBreakMode.WordWrap, BindingMode.OneWay);
        public static readonly BindableProperty DetailMaxLineCountProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, int>(nameof(DetailMaxLineCount), 0, BindingMode.OneWay);
        /// <summary>
        /// The ripple view gets ActualAppearance.PressedColor, not this property directly.
        /// </summary>
        public static readonly BindableProperty PressedColorProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, Color>(nameof(PressedColor), Colors.Transparent, BindingMode.OneWay);
        /// <summary>
        /// The spacing defaults are stored as is. UpdateHorizontalSpacing and UpdateVerticalSpacing
        /// hand the layout the ActualAppearance values instead.
        /// </summary>
        public static readonly BindableProperty VerticalSpacingProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, double>(nameof(VerticalSpacing), double.MinValue, BindingMode.OneWay);
        public static readonly BindableProperty HorizontalSpacingProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, double>(nameof(HorizontalSpacing), double.MinValue, BindingMode.OneWay);
        public static readonly BindableProperty FontAutoScalingEnabledProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, bool>(nameof(FontAutoScalingEnabled), true, BindingMode.OneWay);
        public static readonly BindableProperty UseRippleEffectProperty = BindingUtils.Instance.CreateBindableProperty<FormItemBase, bool>(nameof(UseRippleEffect), true, BindingMode.OneWay);
        /// <summary>
        /// Assigned as the initial Source of the arrow image by the init callback of the arrow
        /// connector in CreateConnectors.
        /// </summary>
        const string NavigateNextImageName = "dxe_navigate_next";
        /// <summary>
        /// Size in both directions that ImageConnectorMappers applies when neither ImageWidth nor
        /// ImageHeight is set to zero or more.
        /// </summary>
        const double ImageDefaultSize = 24d;
        /// <summary>
        /// Backing field for LastInGroup. It is kept apart from ShowSeparator so that the requested
        /// value survives while the item is last in its group.
        /// </summary>
        bool lastInGroup;
        protected FormItemBase() { }
        public double VerticalSpacing {
            get { return (double)GetValue(VerticalSpacingProperty); }
            set { SetValue(VerticalSpacingProperty, value); }
        }
        public double HorizontalSpacing {
            get { return (double)GetValue(HorizontalSpacingProperty); }
            set { SetValue(HorizontalSpacingProperty, value); }
        }
        public string Text {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
        [TypeConverter(typeof(FontSizeConverter))]
        public double TextFontSize {
            get { return (double)GetValue(TextFontSizeProperty); }
            set { SetValue(TextFontSizeProperty, value); }
        }
        public FontAttributes TextFontAttributes {
            get { return (FontAttributes)GetValue(TextFontAttributesProperty); }
            set { SetValue(TextFontAttributesProperty, value); }
        }
        public string TextFontFamily {
            get { return (string)GetValue(TextFontFamilyProperty); }
            set { SetValue(TextFontFamilyProperty, value); }
        }
        public Color TextColor {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }
        public Thickness TextMargin {
            get { return (Thickness)GetValue(TextMarginProperty); }
            set { SetValue(TextMarginProperty, value); }
        }
        public LineBreakMode TextLineBreakMode {
            get { return (LineBreakMode)GetValue(TextLineBreakModeProperty); }
            set { SetValue(TextLineBreakModeProperty, value); }
        }
        public int TextMaxLineCount {
            get { return (int)GetValue(TextMaxLineCountProperty); }
            set { SetValue(TextMaxLineCountProperty, value); }
        }
        public string Detail {
            get { return (string)GetValue(DetailProperty); }
            set { SetValue(DetailProperty, value); }
        }
        [TypeConverter(typeof(FontSizeConverter))]
        public double DetailFontSize {
            get { return (double)GetValue(DetailFontSizeProperty); }
            set { SetValue(DetailFontSizeProperty, value); }
        }
        public FontAttributes DetailFontAttributes {
            get { return (FontAttributes)GetValue(DetailFontAttributesProperty); }
            set { SetValue(DetailFontAttributesProperty, value); }
        }
        public string DetailFontFamily {
            get { return (string)GetValue(DetailFontFamilyProperty); }
            set { SetValue(DetailFontFamilyProperty, value); }
        }
        public Color DetailColor {
            get { return (Color)GetValue(DetailColorProperty); }
            set { SetValue(DetailColorProperty, value); }
        }
        public Thickness DetailMargin {
            get { return (Thickness)GetValue(DetailMarginProperty); }
            set { SetValue(DetailMarginProperty, value); }
        }
        public LineBreakMode DetailLineBreakMode {
            get { return (LineBreakMode)GetValue(DetailLineBreakModeProperty); }
            set { SetValue(DetailLineBreakModeProperty, value); }
        }
        public int DetailMaxLineCount {
            get { return (int)GetValue(DetailMaxLineCountProperty); }
            set { SetValue(DetailMaxLineCountProperty, value); }
        }
        public ImageSource ImageSource {
            get { return (ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }
        public Color ImageColor {
            get { return (Color)GetValue(ImageColorProperty); }
            set { SetValue(ImageColorProperty, value); }
        }
        public double ImageWidth {
            get { return (double)GetValue(ImageWidthProperty); }
            set { SetValue(ImageWidthProperty, value); }
        }
        public double ImageHeight {
            get { return (double)GetValue(ImageHeightProperty); }
            set { SetValue(ImageHeightProperty, value); }
        }
        public LayoutOptions ImageVerticalOptions {
            get { return (LayoutOptions)GetValue(ImageVerticalOptionsProperty); }
            set { SetValue(ImageVerticalOptionsProperty, value); }
        }
        public Thickness ImageMargin {
            get { return (Thickness)GetValue(ImageMarginProperty); }
            set { SetValue(ImageMarginProperty, value); }
        }
        internal bool ImageAlignToText {
            get { return (bool)GetValue(ImageAlignToTextProperty); }
            set { SetValue(ImageAlignToTextProperty, value); }
        }
        public LayoutOptions ArrowVerticalOptions {
            get { return (LayoutOptions)GetValue(ArrowVerticalOptionsProperty); }
            set { SetValue(ArrowVerticalOptionsProperty, value); }
        }
        public DataTemplate ArrowTemplate {
            get { return (DataTemplate)GetValue(ArrowTemplateProperty); }
            set { SetValue(ArrowTemplateProperty, value); }
        }
        public Thickness ArrowMargin {
            get { return (Thickness)GetValue(ArrowMarginProperty); }
            set { SetValue(ArrowMarginProperty, value); }
        }
        public Color ArrowColor {
            get { return (Color)GetValue(ArrowColorProperty); }
            set { SetValue(ArrowColorProperty, value); }
        }
        internal bool ArrowAlignToText {
            get { return (bool)GetValue(ArrowAlignToTextProperty); }
            set { SetValue(ArrowAlignToTextProperty, value); }
        }
        public bool ShowArrow {
            // Reads through the property that the subclass supplies. With no such property it
            // reads false.
            get { return ShowArrowVirtualProperty != null && (bool)GetValue(ShowArrowVirtualProperty); }
            set {
                // With no subclass property, the write is dropped silently.
                if(ShowArrowVirtualProperty != null)
                    SetValue(ShowArrowVirtualProperty, value);
            }
        }
        public bool ShowSeparator {
            get { return (bool)GetValue(ShowSeparatorProperty); }
            set { SetValue(ShowSeparatorProperty, value); }
        }
        public Color SeparatorColor {
            get { return (Color)GetValue(SeparatorColorProperty); }
            set { SetValue(SeparatorColorProperty, value); }
        }
        public double SeparatorThickness {
            get { return (double)GetValue(SeparatorThicknessProperty); }
            set { SetValue(SeparatorThicknessProperty, value); }
        }
        public Thickness SeparatorMargin {
            get { return (Thickness)GetValue(SeparatorMarginProperty); }
            set { SetValue(SeparatorMarginProperty, value); }
        }
        /// <summary>
        /// Assigned only by CreateActualAppearanceInstance. The mappers and Update methods
        /// dereference it, so it must exist before they run.
        /// </summary>
        public virtual FormItemBaseActualAppearance ActualAppearance { get; private set; }
        public ICommand TapCommand {
            get { return (ICommand)GetValue(TapCommandProperty); }
            set { SetValue(TapCommandProperty, value); }
        }
        public object TapCommandParameter {
            get { return GetValue(TapCommandParameterProperty); }
            set { SetValue(TapCommandParameterProperty, value); }
        }
        /// <summary>
        /// Nullable so that a stored null can be passed on to RippleEffectView.AllowTap unchanged.
        /// </summary>
        public bool? AllowTap {
            get {
                // A subclass without an AllowTap backing property reports false, not null.
                if(AllowTapVirtualProperty == null) {
                    return false;
                }
                // The as cast gives null when the stored value is null rather than a bool.
                return GetValue(AllowTapVirtualProperty) as bool?;
            }
            set {
                if(AllowTapVirtualProperty != null)
                    SetValue(AllowTapVirtualProperty, value);
            }
        }
        public Color PressedColor {
            get { return (Color)GetValue(PressedColorProperty); }
            set { SetValue(PressedColorProperty, value); }
        }
        public DataTemplate ImageTemplate {
            get { return (DataTemplate)GetValue(ImageTemplateProperty); }
            set { SetValue(ImageTemplateProperty, value); }
        }
        public bool FontAutoScalingEnabled {
            get { return (bool)GetValue(FontAutoScalingEnabledProperty); }
            set { SetValue(FontAutoScalingEnabledProperty, value); }
        }
        public bool UseRippleEffect {
            get { return (bool)GetValue(UseRippleEffectProperty); }
            set {
                SetValue(UseRippleEffectProperty, value);
            }
        }
        /// <summary>
        /// Keeps the connector made by CreateTextConnector so subclasses can reach the text part
        /// after CreateConnectors has run.
        /// </summary>
        protected IFormItemConnector TextConnector { get; private set; }
        protected DevExpress.Maui.Editors.Internal.RippleEffectView RippleEffectView { get; set; }
        /// <summary>
        /// Created in CreateDefaultView. Every Update method and connector setter writes to it, so
        /// it must exist before any of them run.
        /// </summary>
        internal FormItemLayout FormItemLayout { get; set; }
        internal bool LastInGroup {
            get { return lastInGroup; }
            set {
                // Returning on an equal value keeps repeated group updates from touching the
                // layout.
                if(LastInGroup == value)
                    return;
                lastInGroup = value;
                // The effective separator depends on both this flag and ShowSeparator, so it is
                // recomputed here and not only on ShowSeparator changes.
                UpdateShowSeparator();
            }
        }
        /// <summary>
        /// Keyed by property name. Each action pulls the current value from the item into the
        /// caption Label. Styling entries read ActualAppearance, while line-break, max-line, text
        /// and auto-scaling entries read the item's own properties. It is protected so a subclass
        /// can pass it to its own CreateTextConnector.
        /// </summary>
        protected static readonly Dictionary<string, Action<Label, FormItemBase>> TextConnectorMappers = new Dictionary<string, Action<Label, FormItemBase>>() {
            { nameof(TextColor), (label, x) => label.TextColor = x.ActualAppearance.TextColor },
            { nameof(TextFontFamily), (label, x) => label.FontFamily = x.ActualAppearance.TextFontFamily },
            { nameof(TextMargin), (label, x) => label.Margin = x.ActualAppearance.TextMargin },
            { nameof(TextLineBreakMode), (label, x) => label.LineBreakMode = x.TextLineBreakMode },
            { nameof(TextMaxLineCount), (label, x) => label.MaxLines = x.TextMaxLineCount},
            { nameof(TextFontAttributes), (label, x) => label.FontAttributes = x.ActualAppearance.TextFontAttributes },
#pragma warning disable CS0618 // Type or member is obsolete
            { nameof(TextFontSize), (label, x) => label.FontSize = x.ActualAppearance.TextFontSize },
#pragma warning restore CS0618 // Type or member is obsolete
            { nameof(Text), (label, x) => {
                label.Text = x.Text;
                // Text is always centred vertically in the label, whatever the text.
                label.VerticalTextAlignment = TextAlignment.Center;
                // A null or empty caption hides the label entirely, not just blanks it.
                label.IsVisible = !string.IsNullOrEmpty(x.Text);
            } },
            { nameof(FontAutoScalingEnabled), (label, x) => label.FontAutoScalingEnabled = x.FontAutoScalingEnabled }
        };
        /// <summary>
        /// Same scheme as TextConnectorMappers, applied to the detail Label. Detail text gets no
        /// forced vertical alignment.
        /// </summary>
        static readonly Dictionary<string, Action<Label, FormItemBase>> DetailConnectorMappers = new Dictionary<string, Action<Label, FormItemBase>>() {
            { nameof(DetailColor), (label, x) => label.TextColor = x.ActualAppearance.DetailColor },
            { nameof(DetailFontFamily), (label, x) => label.FontFamily = x.ActualAppearance.DetailFontFamily },
            { nameof(DetailMargin), (label, x) => label.Margin = x.ActualAppearance.DetailMargin },
            { nameof(DetailLineBreakMode), (label, x) => label.LineBreakMode = x.DetailLineBreakMode },
            { nameof(DetailMaxLineCount), (label, x) => label.MaxLines = x.DetailMaxLineCount},
            { nameof(DetailFontAttributes), (label, x) => label.FontAttributes = x.ActualAppearance.DetailFontAttributes },
#pragma warning disable CS0618 // Type or member is obsolete
            { nameof(DetailFontSize), (label, x) => label.FontSize = x.ActualAppearance.DetailFontSize },
#pragma warning restore CS0618 // Type or member is obsolete
            { nameof(Detail), (label, x) => {
                label.Text = x.Detail;
                // A null or empty detail hides the label.
                label.IsVisible = !string.IsNullOrEmpty(x.Detail);
            } },
            { nameof(FontAutoScalingEnabled), (label, x) => label.FontAutoScalingEnabled = x.FontAutoScalingEnabled }
        };
        /// <summary>
        /// Thin subclass that fixes the control type to Label for the text and detail connectors.
        /// </summary>
        protected class TextFormItemBaseConnector : FormItemConnector<Label, FormItemBase> {
            public TextFormItemBaseConnector(FormItemBase owner, Action<FormItemBase, View> setControl, Dictionary<string, Action<Label, FormItemBase>> mapper, Action<Label> init = null) : base(owner, setControl, mapper, init) { }
        }
        /// <summary>
        /// Mappers for the leading image. Width and height are handled together because the
        /// fallback size depends on both.
        /// </summary>
        static readonly Dictionary<string, Action<DXImage, FormItemBase>> ImageConnectorMappers = new Dictionary<string, Action<DXImage, FormItemBase>>() {
            { nameof(ImageSource), (image, x) => {
                image.Source = x.ImageSource;
                // The image takes layout space only when a source is set.
                image.IsVisible = x.ImageSource != null;
                image.Aspect = Aspect.AspectFit;
             } },
            { nameof(ImageColor), (image, x) => image.TintColor = x.ActualAppearance.ImageColor },
            { nameof(ImageWidth), (image, x) => {
                // For example, ImageWidth 40 and ImageHeight -1 give WidthRequest 40 and a cleared
                // HeightRequest. Both at -1 give 24 by 24.
                if(x.ImageWidth >= 0 || x.ImageHeight >= 0) {
                    // Clearing the request instead of writing -1 lets the image size itself along
                    // the unset axis.
                    if(x.ImageHeight >= 0)
                        image.HeightRequest = x.ImageHeight;
                    else
                        image.ClearValue(VisualElement.HeightRequestProperty);
                    if(x.ImageWidth >= 0)
                        image.WidthRequest = x.ImageWidth;
                    else
                        image.ClearValue(VisualElement.WidthRequestProperty);
                } else {
                    image.WidthRequest = ImageDefaultSize;
                    image.HeightRequest = ImageDefaultSize;
                }
            } },
            { nameof(ImageHeight), (image, x) => {
                // Same logic as the ImageWidth entry, so a change to either property recomputes
                // both requests.
                if(x.ImageWidth >= 0 || x.ImageHeight >= 0) {
                    if(x.ImageHeight >= 0)
                        image.HeightRequest = x.ImageHeight;
                    else
                        image.ClearValue(VisualElement.HeightRequestProperty);
                    if(x.ImageWidth >= 0)
                        image.WidthRequest = x.ImageWidth;
                    else
                        image.ClearValue(VisualElement.WidthRequestProperty);
                } else {
                    image.WidthRequest = ImageDefaultSize;
                    image.HeightRequest = ImageDefaultSize;
                }
            } },
            { nameof(ImageVerticalOptions), (image, x) => image.VerticalOptions = x.ImageVerticalOptions },
            { nameof(ImageMargin), (image, x) => image.Margin = x.ActualAppearance.ImageMargin }
        };
        /// <summary>
        /// Mappers for the trailing arrow image. Its source is not mapped here; it comes from the
        /// init callback in CreateConnectors or from ArrowTemplate.
        /// </summary>
        static readonly Dictionary<string, Action<DXImage, FormItemBase>> ArrowConnectorMappers = new Dictionary<string, Action<DXImage, FormItemBase>>() {
            { nameof(ArrowColor), (image, x) => image.TintColor = x.ActualAppearance.ArrowColor },
            { nameof(ArrowVerticalOptions), (image, x) => image.VerticalOptions = x.ArrowVerticalOptions },
            { nameof(ArrowMargin), (image, x) => image.Margin = x.ActualAppearance.ArrowMargin },
            { nameof(ShowArrow), (image, x) => image.IsVisible = x.ShowArrow},
        };
        /// <summary>
        /// Image connector that also takes a template property and an optional show property, so a
        /// DataTemplate can stand in for the default DXImage.
        /// </summary>
        class ImageFormItemBaseConnector : FormItemBaseTemplatedConnector<DXImage, FormItemBase> {
            public ImageFormItemBaseConnector(FormItemBase owner, Action<FormItemBase, View> setControl, Dictionary<string, Action<DXImage, FormItemBase>> mapper, BindableProperty templateProperty, BindableProperty showProperty = null, Action<DXImage> init = null) : base(owner, setControl, mapper, templateProperty, showProperty, init) { }
        }
        /// <summary>
        /// Label connector for parts driven by both a content property and a template property,
        /// exposed to subclasses.
        /// </summary>
        protected class FormItemBaseContentTemplatedConnector : FormItemBaseContentTemplatedConnector<Label, FormItemBase> {
            public FormItemBaseContentTemplatedConnector(FormItemBase owner, Action<FormItemBase, View> setControl, Dictionary<string, Action<Label, FormItemBase>> mapper, BindableProperty templateProperty, BindableProperty contentProperty, BindableProperty showProperty = null, Action<Label> init = null) : base(owner, setControl, mapper, templateProperty, contentProperty, showProperty, init) { }
        }
        /// <summary>
        /// Connector for an inline content slot. Its mappers cast the owner to
        /// IInlineContentElement, so only items that implement that interface may use it.
        /// </summary>
        internal class InlineContentTemplateConnector : FormItemBaseContentTemplatedConnector<Label, FormItemBase> {
            internal interface IInlineContentElement {
                object InlineContent { get; set; }
                DataTemplate InlineContentTemplate { get; set; }
            }
            /// <summary>
            /// Both properties are declared with the interface as owner type, so any implementing
            /// FormItemBase can set and bind them.
            /// </summary>
            public static readonly BindableProperty InlineContentProperty = BindableProperty.Create("InlineContent", typeof(object), typeof(IInlineContentElement));
            public static readonly BindableProperty InlineContentTemplateProperty = BindableProperty.Create("InlineContentTemplate", typeof(DataTemplate), typeof(IInlineContentElement));
            internal static readonly Dictionary<string, Action<Label, FormItemBase>> ContentConnectorMappers = new Dictionary<string, Action<Label, FormItemBase>>() {
                { nameof(IInlineContentElement.InlineContent), (label, x) => {
                    // Content of any type is shown as its ToString result. Null content leaves the
                    // label text null.
                    label.Text = ((IInlineContentElement)x).InlineContent?.ToString();
                } },
                { nameof(FormItemBase.ActualAppearance), (label, x) => {
                    // Applies the detail styling first, then overrides the text colour. Reversing
                    // these lines would leave DetailColor in place of InlineContentTextColor.
                    ContentTemplateConnector.DefaultLabelAppearanceMappingHandler(label, x);
                    label.VerticalOptions = LayoutOptions.Center;
                    label.TextColor = x.ActualAppearance.InlineContentTextColor;
                } },
                { nameof(FormItemBaseActualAppearance.InlineContentTextColor), (label, x) => label.TextColor = x.ActualAppearance.InlineContentTextColor }
            };
            /// <summary>
            /// Default form that places the created view in FormItemLayout.InlineContent.
            /// </summary>
            public InlineContentTemplateConnector(FormItemBase owner) : base(owner, (b, x) => b.FormItemLayout.InlineContent = x, ContentConnectorMappers, InlineContentTemplateProperty, InlineContentProperty) { }
            /// <summary>
            /// Lets a caller choose where the view goes. A null mapper falls back to
            /// ContentConnectorMappers.
            /// </summary>
            public InlineContentTemplateConnector(FormItemBase owner, Action<FormItemBase, View> setControl, Dictionary<string, Action<Label, FormItemBase>> mapper = null) : base(owner, setControl, mapper ?? ContentConnectorMappers, InlineContentTemplateProperty, InlineContentProperty) { }
        }
        /// <summary>
        /// Connector for a content slot placed in FormItemLayout.Content. The owner must implement
        /// IContentElement because the mapper casts to it.
        /// </summary>
        internal class ContentTemplateConnector : FormItemBaseContentTemplatedConnector<Label, FormItemBase> {
            internal interface IContentElement {
                object Content { get; set; }
                DataTemplate ContentTemplate { get; set; }
            }
            public static readonly BindableProperty ContentProperty = BindableProperty.Create("Content", typeof(object), typeof(IContentElement));
            public static readonly BindableProperty ContentTemplateProperty = BindableProperty.Create("ContentTemplate", typeof(DataTemplate), typeof(IContentElement));
            static readonly Dictionary<string, Action<Label, FormItemBase>> ContentConnectorMappers = new Dictionary<string, Action<Label, FormItemBase>>() {
                { nameof(IContentElement.Content), (label, x) => {
                    // Non-string content is shown through ToString. Null content gives a null
                    // label text.
                    label.Text = ((IContentElement)x).Content?.ToString();
                } },
                { nameof(FormItemBase.ActualAppearance), DefaultLabelAppearanceMappingHandler }
            };
            /// <summary>
            /// Styles a plain content label like the detail line, using DetailColor, the detail
            /// font settings and DetailMargin from ActualAppearance. It is shared with
            /// InlineContentTemplateConnector.
            /// </summary>
            internal static void DefaultLabelAppearanceMappingHandler(Label label, FormItemBase x) {
                label.TextColor = x.ActualAppearance.DetailColor;
#pragma warning disable CS0618 // Type or member is obsolete
                label.FontSize = x.ActualAppearance.DetailFontSize;
#pragma warning restore CS0618 // Type or member is obsolete
                label.FontAttributes = x.ActualAppearance.DetailFontAttributes;
                label.FontFamily = x.ActualAppearance.DetailFontFamily;
                label.Margin = x.ActualAppearance.DetailMargin;
            }
            public ContentTemplateConnector(FormItemBase owner) : base(owner, (b, x) => b.FormItemLayout.Content = x, ContentConnectorMappers, ContentTemplateProperty, ContentProperty) { }
        }
        /// <summary>
        /// Each subclass decides which bindable property backs AllowTap. Null disables AllowTap
        /// writes and makes it read false.
        /// </summary>
        protected abstract BindableProperty AllowTapVirtualProperty { get; }
        /// <summary>
        /// Each subclass decides which bindable property backs ShowArrow. It is also handed to the
        /// arrow connector as its show property.
        /// </summary>
        protected abstract BindableProperty ShowArrowVirtualProperty { get; }
        /// <summary>
        /// Sealed so that subclasses can only vary the appearance object through
        /// CreateActualAppearance.
        /// </summary>
        protected sealed override void CreateActualAppearanceInstance() {
            ActualAppearance = CreateActualAppearance();
        }
        protected abstract FormItemBaseActualAppearance CreateActualAppearance();
        /// <summary>
        /// Virtual so a subclass can replace the caption part. The default connector casts the
        /// created view to Label before setting FormItemLayout.TextLabel.
        /// </summary>
        protected virtual IFormItemConnector CreateTextConnector() {
            return new TextFormItemBaseConnector(this, (owner, x) => owner.FormItemLayout.TextLabel = (Label)x, TextConnectorMappers);
        }
        protected override Microsoft.Maui.Layouts.ILayoutManager CreateLayoutManager() {
            // Swaps in a manager that places every child, which is just the ripple view, in the
            // full bounds.
            return new FormItemBaseLayoutManager(this);
        }
        protected override void CreateConnectors(IList<IFormItemConnector> connectors) {
            // TextConnector is stored before being added so that subclasses keep a handle on it.
            TextConnector = CreateTextConnector();
            connectors.Add(TextConnector);
            // The detail connector reuses the text connector type with DetailConnectorMappers and
            // writes to FormItemLayout.DetailLabel.
            connectors.Add(new TextFormItemBaseConnector(this, (owner, x) => owner.FormItemLayout.DetailLabel = (Label)x, DetailConnectorMappers));
            connectors.Add(new ImageFormItemBaseConnector(this, (owner, x) => owner.FormItemLayout.ImageContent = x, ImageConnectorMappers, ImageTemplateProperty));
            // The arrow connector is the only one given a show property. Its init callback sets
            // the default arrow source on a freshly created DXImage.
            connectors.Add(new ImageFormItemBaseConnector(this, (owner, x) => owner.FormItemLayout.ArrowContent = x, ArrowConnectorMappers, ArrowTemplateProperty, ShowArrowVirtualProperty, x => x.Source = NavigateNextImageName));
        }
        protected override void CreateDefaultView() {
            // Removes any existing children so that repeated calls leave a single ripple view.
            Clear();
            RippleEffectView = new DevExpress.Maui.Editors.Internal.RippleEffectView();
            FormItemLayout = new DevExpress.Maui.Editors.Internal.FormItemLayout();
            // The ripple view is created just above, so its Tap subscription is made on the new
            // instance.
            SubscribeRippleEffectViewEvents();
            RippleEffectView.Content = FormItemLayout;
            // The visual tree is this item, holding the RippleEffectView, which holds the
            // FormItemLayout. Taps and pressed colour therefore cover the whole layout.
            Add(RippleEffectView);
        }
        void SubscribeRippleEffectViewEvents() {
            RippleEffectView.Tap += OnTapped;
        }
        internal protected void RaiseTap() {
            // Handled starts false. A Tap handler sets it to true to stop the command from
            // running.
            HandledEventArgs args = new HandledEventArgs(false);
            if(Tap != null)
                Tap(this, args);
            // A handled tap skips ProcessTap and therefore TapCommand.
            if(args.Handled)
                return;
            ProcessTap();
        }
        /// <summary>
        /// Virtual so that subclasses can replace the default tap action.
        /// </summary>
        protected virtual void ProcessTap() {
            // With no command bound, a tap has no further effect.
            if(TapCommand == null)
                return;
            // The same TapCommandParameter is passed to both CanExecute and Execute. A command
            // that refuses is never executed.
            if(TapCommand.CanExecute(TapCommandParameter))
                TapCommand.Execute(TapCommandParameter);
        }
        protected override void OnPropertyChanged([CallerMemberName]string propertyName = null) {
            // The base handler runs first; then only the properties listed below are forwarded to
            // the layout or ripple view. Connector-mapped properties are not in this list.
            base.OnPropertyChanged(propertyName);
            switch(propertyName) {
                case nameof(Padding):
                    UpdatePadding();
                    break;
                case nameof(BackgroundColor):
                    UpdateBackgroundColor();
                    break;
                case nameof(PressedColor):
                    UpdatePressedColor();
                    break;
                case nameof(HorizontalSpacing):
                    UpdateHorizontalSpacing();
                    break;
                case nameof(VerticalSpacing):
                    UpdateVerticalSpacing();
                    break;
                case nameof(AllowTap):
                    UpdateAllowTap();
                    break;
                case nameof(UseRippleEffect):
                    UpdateUseRippleEffect();
                    break;
                case nameof(SeparatorColor):
                    UpdateSeparatorColor();
                    break;
                case nameof(ShowSeparator):
                    // This and the LastInGroup setter both go through UpdateShowSeparator, which
                    // combines the two flags.
                    UpdateShowSeparator();
                    break;
                case nameof(SeparatorThickness):
                    UpdateSeparatorThickness();
                    break;
                case nameof(SeparatorMargin):
                    UpdateSeparatorMargin();
                    break;
                case nameof(ImageAlignToText):
                    UpdateImageAlignToText();
                    break;
                case nameof(ArrowAlignToText):
                    UpdateArrowAlignToText();
                    break;
            }
        }
        /// <summary>
        /// Pushes all the listed layout and ripple settings at once, for example after
        /// ActualAppearance is recreated. TextDetailOverlap is set only here.
        /// </summary>
        protected override void UpdateAppearance() {
            UpdatePadding();
            UpdateBackgroundColor();
            UpdatePressedColor();
            UpdateHorizontalSpacing();
            UpdateVerticalSpacing();
            UpdateSeparatorColor();
            UpdateSeparatorThickness();
            UpdateShowSeparator();
            UpdateAllowTap();
            UpdateUseRippleEffect();
            UpdateImageAlignToText();
            FormItemLayout.TextDetailOverlap = ActualAppearance.TextDetailOverlap;
            // The base call comes last, after this class has pushed its own settings.
            base.UpdateAppearance();
        }
        /// <summary>
        /// The layout padding comes from ActualAppearance.Padding, the same value IPaddingElement
        /// reports as the padding default.
        /// </summary>
        void UpdatePadding() {
            FormItemLayout.Padding = ActualAppearance.Padding;
        }
        void UpdateBackgroundColor() {
            FormItemLayout.BackgroundColor = ActualAppearance.BackgroundColor;
        }
        void UpdatePressedColor() {
            // Ripple feedback uses the resolved pressed colour, not the raw PressedColor property.
            RippleEffectView.PressedColor = ActualAppearance.PressedColor;
        }
        void UpdateHorizontalSpacing() {
            // HorizontalSpacing and VerticalSpacing become the layout's horizontal and vertical
            // indents, taken from ActualAppearance.
            FormItemLayout.HorizontalIndent = ActualAppearance.HorizontalSpacing;
        }
        void UpdateVerticalSpacing() {
            FormItemLayout.VerticalIndent = ActualAppearance.VerticalSpacing;
        }
        void UpdateAllowTap() {
            // The nullable value, null included, goes to the ripple view unchanged.
            RippleEffectView.AllowTap = AllowTap;
        }
        void UpdateUseRippleEffect() {
            RippleEffectView.UseRippleEffect = UseRippleEffect;
        }
        void UpdateSeparatorColor() {
            FormItemLayout.SeparatorColor = ActualAppearance.SeparatorColor;
        }
        void UpdateSeparatorThickness() {
            FormItemLayout.SeparatorThickness = ActualAppearance.SeparatorThickness;
        }
        void UpdateSeparatorMargin() {
            // Unlike colour and thickness, the separator margin is read from the property itself,
            // not from ActualAppearance.
            FormItemLayout.SeparatorMargin = SeparatorMargin;
        }
        void UpdateShowSeparator() {
            // For example, ShowSeparator true with LastInGroup true gives no separator;
            // ShowSeparator true with LastInGroup false shows it.
            FormItemLayout.ShowSeparator = !LastInGroup && ShowSeparator;
        }
        void UpdateImageAlignToText() {
            // The align-to-text flags are copied directly; they have no ActualAppearance
            // counterpart.
            FormItemLayout.ImageAlignToText = ImageAlignToText;
        }
        void UpdateArrowAlignToText() {
            FormItemLayout.ArrowAlignToText = ArrowAlignToText;
        }
        void OnTapped(object sender, EventArgs e) {
            // Taps on a disabled item are dropped before the Tap event or TapCommand can see them.
            if(IsEnabled)
                RaiseTap();
        }
        #region IPaddingElement Implementation
        Thickness IPaddingElement.PaddingDefaultValueCreator() {
            // The default padding is resolved through ActualAppearance, so it depends on that
            // object existing when the default is requested.
            return ActualAppearance.Padding;
        }
        #endregion
        /// <summary>
        /// Raised by RaiseTap before TapCommand. Setting Handled in a handler suppresses the
        /// command.
        /// </summary>
        public event EventHandler<HandledEventArgs> Tap;
        /// <summary>
        /// Overlay layout: every child gets the full bounds, and the measured size is the largest
        /// child extent in each direction.
        /// </summary>
        class FormItemBaseLayoutManager : Microsoft.Maui.Layouts.LayoutManager {
            public FormItemBaseLayoutManager(Microsoft.Maui.ILayout layout) : base(layout) { }
            public override Microsoft.Maui.Graphics.Size ArrangeChildren(Rect bounds) {
                foreach(IView child in Layout) {
                    // Children are arranged on top of one another, with no offset or stacking.
                    child.Arrange(bounds);
                }
                return bounds.Size;
            }
            public override Microsoft.Maui.Graphics.Size Measure(double widthConstraint, double heightConstraint) {
                double width = 0;
                double height = 0;
                foreach(IView child in Layout) {
                    // Each child is measured against the full constraints, not what remains after
                    // the other children.
                    Microsoft.Maui.Graphics.Size childMeasure = child.Measure(widthConstraint, heightConstraint);
                    // For example, children of 100x40 and 80x60 measure as 100x60. With no
                    // children the result is 0x0.
                    width = Math.Max(width, childMeasure.Width);
                    height = Math.Max(height, childMeasure.Height);
                }
                return new Microsoft.Maui.Graphics.Size(width, height);
            }
        }
    }
}
