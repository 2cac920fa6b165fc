/*
 * Describes one toolbar item that shows content, an icon and text through a DXContentPresenter
 * view built by the base class. Each property keeps its value on the item, even before the view
 * exists. A change callback pushes the new value into the view through UpdateView, which does
 * nothing while the view is null. InitView then copies every current value in when the view is
 * built. Content and Icon take a longer path: a connector turns them into an actual content bundle
 * or image source, and its change event feeds the view's own connectors.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using System;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Controls {
    /// <summary>
    /// The ContentProperty attribute makes a XAML child element of this item set Content, the same
    /// as assigning the Content property in code.
    /// </summary>
    [ContentProperty("Content")]
    public abstract class ToolbarContentItemBase : ToolbarItemBase {
#region Properties
        /// <summary>
        /// These fields start unassigned and are filled only by the static constructor below. Each
        /// change callback there receives the item as x, the old value as ov and the new value as
        /// nv.
        /// </summary>
        public static readonly BindableProperty ContentProperty;
        public static readonly BindableProperty ContentTemplateProperty;
        public static readonly BindableProperty ContentTemplateSelectorProperty;
        public static readonly BindableProperty IconProperty;
        public static readonly BindableProperty ShowContentProperty;
        public static readonly BindableProperty TextColorProperty;
        public static readonly BindableProperty TextHorizontalAlignmentProperty;
        public static readonly BindableProperty TextVerticalAlignmentProperty;
        public static readonly BindableProperty TextDecorationsProperty;
        public static readonly BindableProperty TextTransformProperty;
        public static readonly BindableProperty TextLineBreakModeProperty;
        public static readonly BindableProperty TextCharacterSpacingProperty;
        public static readonly BindableProperty TextMaxLinesProperty;
        public static readonly BindableProperty TextLineHeightProperty;
        public static readonly BindableProperty FontFamilyProperty;
        public static readonly BindableProperty FontSizeProperty;
        public static readonly BindableProperty FontAttributesProperty;
        public static readonly BindableProperty FontAutoScalingEnabledProperty;
        public static readonly BindableProperty ShowIconProperty;
        public static readonly BindableProperty IconColorProperty;
        public static readonly BindableProperty IconColorizationEnabledProperty;
        public static readonly BindableProperty IconWidthProperty;
        public static readonly BindableProperty IconHeightProperty;
        public static readonly BindableProperty IconAspectProperty;
        public static readonly BindableProperty IconPlacementProperty;
        public static readonly BindableProperty IconIndentProperty;
        public static readonly BindableProperty HorizontalContentAlignmentProperty;
        public static readonly BindableProperty VerticalContentAlignmentProperty;
        /// <summary>
        /// From here to BackgroundProperty, WidthRequestProperty and the other layout fields, the
        /// values are not new registrations. The static constructor points them at
        /// ToolbarItemBase's BindableProperty objects, so both types share one property and one
        /// stored value.
        /// </summary>
        public static readonly BindableProperty IsEnabledProperty;
        public static readonly BindableProperty MarginProperty;
        public static readonly BindableProperty IsClippedToBoundsProperty;
        public static readonly BindableProperty PaddingProperty;
        public static readonly BindableProperty BorderThicknessProperty;
        public static readonly BindableProperty CornerRadiusProperty;
        public static readonly BindableProperty BorderColorProperty;
        public static readonly BindableProperty BackgroundColorProperty;
        public static readonly BindableProperty BackgroundProperty;
        public static readonly BindableProperty WidthRequestProperty;
        public static readonly BindableProperty HeightRequestProperty;
        public static readonly BindableProperty MinimumWidthRequestProperty;
        public static readonly BindableProperty MinimumHeightRequestProperty;
        public static readonly BindableProperty MaximumWidthRequestProperty;
        public static readonly BindableProperty MaximumHeightRequestProperty;
        public static readonly BindableProperty HorizontalOptionsProperty;
        public static readonly BindableProperty VerticalOptionsProperty;
        public static readonly BindableProperty ViewStyleProperty;
        /// <summary>
        /// This runs once, before any instance or static field of this type is used. The aliasing
        /// lines come first, then each new property is registered with its default value and a
        /// callback that forwards changes.
        /// </summary>
        static ToolbarContentItemBase() {
            IsEnabledProperty = ToolbarItemBase.IsEnabledProperty;
            MarginProperty = ToolbarItemBase.MarginProperty;
            IsClippedToBoundsProperty = ToolbarItemBase.IsClippedToBoundsProperty;
            PaddingProperty = ToolbarItemBase.PaddingProperty;
            BorderThicknessProperty = ToolbarItemBase.BorderThicknessProperty;
            CornerRadiusProperty = ToolbarItemBase.CornerRadiusProperty;
            BorderColorProperty = ToolbarItemBase.BorderColorProperty;
            BackgroundColorProperty = ToolbarItemBase.BackgroundColorProperty;
            BackgroundProperty = ToolbarItemBase.BackgroundProperty;
            WidthRequestProperty = ToolbarItemBase.WidthRequestProperty;
            HeightRequestProperty = ToolbarItemBase.HeightRequestProperty;
            MinimumWidthRequestProperty = ToolbarItemBase.MinimumWidthRequestProperty;
            MinimumHeightRequestProperty = ToolbarItemBase.MinimumHeightRequestProperty;
            MaximumWidthRequestProperty = ToolbarItemBase.MaximumWidthRequestProperty;
            MaximumHeightRequestProperty = ToolbarItemBase.MaximumHeightRequestProperty;
            HorizontalOptionsProperty = ToolbarItemBase.HorizontalOptionsProperty;
            VerticalOptionsProperty = ToolbarItemBase.VerticalOptionsProperty;
            // Every property registered through this registrar is owned by ToolbarContentItemBase
            // and uses BindingMode.OneWay by default.
            var registrator = new BPRegistrar<ToolbarContentItemBase>();
            // The three content properties are not sent to the view one by one. Each callback
            // stores its value in ContentBundleConnector, and the connector's ActualContentChanged
            // event later moves the combined result into the view. For example, Content = "Save"
            // sets ContentBundleConnector.Content to "Save", and the view sees it only through
            // that event.
            ContentProperty = registrator.Create<object>("Content", null,
                (x, ov, nv) => { x.ContentBundleConnector.Content = nv; }, bindingMode: BindingMode.OneWay);
            ContentTemplateProperty = registrator.Create<DataTemplate>("ContentTemplate", null,
                (x, ov, nv) => { x.ContentBundleConnector.ContentTemplate = nv; }, bindingMode: BindingMode.OneWay);
            ContentTemplateSelectorProperty = registrator.Create<DataTemplateSelector>("ContentTemplateSelector", null,
                (x, ov, nv) => { x.ContentBundleConnector.ContentTemplateSelector = nv; }, bindingMode: BindingMode.OneWay);
            // Icon also goes through a connector. The raw ImageSource goes to
            // IconSourceConnector.Source, and the view receives the connector's ActualSource
            // through the ActualSourceChanged handler set up in OnBeforeCtor.
            IconProperty = registrator.Create<ImageSource>("Icon", null,
                (x, ov, nv) => { x.IconSourceConnector.Source = nv; }, bindingMode: BindingMode.OneWay);
            // ShowContent defaults to true here rather than reading a presenter default. From here
            // on, each callback wraps its update in UpdateView, so a change made before the view
            // exists is skipped and picked up later by InitView.
            ShowContentProperty = registrator.Create<bool>("ShowContent", true,
                (x, ov, nv) => { x.UpdateView(view => view.ShowContent = nv); }, bindingMode: BindingMode.OneWay);
            TextColorProperty = registrator.Create<Microsoft.Maui.Graphics.Color>("TextColor", null,
                (x, ov, nv) => { x.UpdateView(view => view.TextColor = nv); }, bindingMode: BindingMode.OneWay);
            // Many defaults are read from the matching DXContentPresenterBase property. InitView
            // copies values into the view without condition, so an item left at its defaults
            // writes back the view's own default values rather than changing them.
            TextHorizontalAlignmentProperty = registrator.Create<TextAlignment>("TextHorizontalAlignment", (TextAlignment)DXContentPresenterBase.TextHorizontalAlignmentProperty.DefaultValue,
                (x, ov, nv) => { x.UpdateView(view => view.TextHorizontalAlignment = nv); }, bindingMode: BindingMode.OneWay);
            TextVerticalAlignmentProperty = registrator.Create<TextAlignment>("TextVerticalAlignment", (TextAlignment)DXContentPresenterBase.TextVerticalAlignmentProperty.DefaultValue,
                (x, ov, nv) => { x.UpdateView(view => view.TextVerticalAlignment = nv); }, bindingMode: BindingMode.OneWay);
            // Nullable properties such as TextDecorations, TextTransform and FontAttributes
            // default to null. InitView still assigns that null to the view, so the view ends up
            // with null whatever it held before.
            TextDecorationsProperty = registrator.Create<TextDecorations?>("TextDecorations", null,
                (x, ov, nv) => { x.UpdateView(view => view.TextDecorations = nv); }, bindingMode: BindingMode.OneWay);
            TextTransformProperty = registrator.Create<TextTransform?>("TextTransform", null,
                (x, ov, nv) => { x.UpdateView(view => view.TextTransform = nv); }, bindingMode: BindingMode.OneWay);
            TextLineBreakModeProperty = registrator.Create<LineBreakMode>("TextLineBreakMode", (LineBreakMode)DXContentPresenterBase.TextLineBreakModeProperty.DefaultValue,
                (x, ov, nv) => { x.UpdateView(view => view.TextLineBreakMode = nv); }, bindingMode: BindingMode.OneWay);
            TextCharacterSpacingProperty = registrator.Create<double>("TextCharacterSpacing", (double)DXContentPresenterBase.TextCharacterSpacingProperty.DefaultValue,
                (x, ov, nv) => { x.UpdateView(view => view.TextCharacterSpacing = nv); }, bindingMode: BindingMode.OneWay);
            TextMaxLinesProperty = registrator.Create<int>("TextMaxLines", (int)DXContentPresenterBase.TextMaxLinesProperty.DefaultValue,
                (x, ov, nv) => { x.UpdateView(view => view.TextMaxLines = nv); }, bindingMode: BindingMode.OneWay);
            TextLineHeightProperty = registrator.Create<double>("TextLineHeight", (double)DXContentPresenterBase.TextLineHeightProperty.DefaultValue,
                (x, ov, nv) => { x.UpdateView(view => view.TextLineHeight = nv); }, bindingMode: BindingMode.OneWay);
            FontFamilyProperty = registrator.Create<string>("FontFamily", null,
                (x, ov, nv) => { x.UpdateView(view => view.FontFamily = nv); }, bindingMode: BindingMode.OneWay);
            FontSizeProperty = registrator.Create<double>("FontSize", (double)DXContentPresenterBase.FontSizeProperty.DefaultValue,
                (x, ov, nv) => { x.UpdateView(view => view.FontSize = nv); }, bindingMode: BindingMode.OneWay);
            FontAttributesProperty = registrator.Create<FontAttributes?>("FontAttributes", null,
                (x, ov, nv) => { x.UpdateView(view => view.FontAttributes = nv); }, bindingMode: BindingMode.OneWay);
            FontAutoScalingEnabledProperty = registrator.Create<bool>("FontAutoScalingEnabled", (bool)DXContentPresenterBase.FontAutoScalingEnabledProperty.DefaultValue,
                (x, ov, nv) => { x.UpdateView(view => view.FontAutoScalingEnabled = nv); }, bindingMode: BindingMode.OneWay);
            // ShowIcon, like IconColorizationEnabled below, is fixed to true instead of being read
            // from the presenter's default.
            ShowIconProperty = registrator.Create<bool>("ShowIcon", true,
                (x, ov, nv) => { x.UpdateView(view => view.ShowIcon = nv); }, bindingMode: BindingMode.OneWay);
            IconColorProperty = registrator.Create<Microsoft.Maui.Graphics.Color>("IconColor", null,
                (x, ov, nv) => { x.UpdateView(view => view.IconColor = nv); }, bindingMode: BindingMode.OneWay);
            IconColorizationEnabledProperty = registrator.Create<bool>("IconColorizationEnabled", true,
                (x, ov, nv) => { x.UpdateView(view => view.IconColorizationEnabled = nv); }, bindingMode: BindingMode.OneWay);
            // The icon size, aspect, placement and indent defaults come from DXContentPresenter
            // rather than DXContentPresenterBase. They are cast to the registered types, so those
            // presenter defaults must have matching types or the cast fails when the static
            // constructor runs.
            IconWidthProperty = registrator.Create<double?>("IconWidth", (double?)DXContentPresenter.IconWidthProperty.DefaultValue,
                (x, ov, nv) => { x.UpdateView(view => view.IconWidth = nv); }, bindingMode: BindingMode.OneWay);
            IconHeightProperty = registrator.Create<double?>("IconHeight", (double?)DXContentPresenter.IconHeightProperty.DefaultValue,
                (x, ov, nv) => { x.UpdateView(view => view.IconHeight = nv); }, bindingMode: BindingMode.OneWay);
            IconAspectProperty = registrator.Create<Aspect>("IconAspect", (Aspect)DXContentPresenter.IconAspectProperty.DefaultValue,
                (x, ov, nv) => { x.UpdateView(view => view.IconAspect = nv); }, bindingMode: BindingMode.OneWay);
            IconPlacementProperty = registrator.Create<Dock>("IconPlacement", (Dock)DXContentPresenter.IconPlacementProperty.DefaultValue,
                (x, ov, nv) => { x.UpdateView(view => view.IconPlacement = nv); }, bindingMode: BindingMode.OneWay);
            IconIndentProperty = registrator.Create<double>("IconIndent", (double)DXContentPresenter.IconIndentProperty.DefaultValue,
                (x, ov, nv) => { x.UpdateView(view => view.IconIndent = nv); }, bindingMode: BindingMode.OneWay);
            HorizontalContentAlignmentProperty = registrator.Create<LayoutAlignment?>("HorizontalContentAlignment", null,
                (x, ov, nv) => { x.UpdateView(view => view.HorizontalContentAlignment = nv); }, bindingMode: BindingMode.OneWay);
            VerticalContentAlignmentProperty = registrator.Create<LayoutAlignment?>("VerticalContentAlignment", null,
                (x, ov, nv) => { x.UpdateView(view => view.VerticalContentAlignment = nv); }, bindingMode: BindingMode.OneWay);
            // ViewStyle is applied to the view's Style property, not to the item itself. Any
            // setters in it act on the DXContentPresenter.
            ViewStyleProperty = registrator.Create<Style>("ViewStyle", null,
                (x, ov, nv) => { x.UpdateView(view => view.Style = nv); }, bindingMode: BindingMode.OneWay);
        }
        /// <summary>
        /// Content accepts any object. How it is turned into visuals depends on ContentTemplate and
        /// ContentTemplateSelector, which are combined in ContentBundleConnector.
        /// </summary>
        public object Content {
            get { return GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }
        public DataTemplate ContentTemplate {
            get { return (DataTemplate)GetValue(ContentTemplateProperty); }
            set { SetValue(ContentTemplateProperty, value); }
        }
        public DataTemplateSelector ContentTemplateSelector {
            get { return (DataTemplateSelector)GetValue(ContentTemplateSelectorProperty); }
            set { SetValue(ContentTemplateSelectorProperty, value); }
        }
        /// <summary>
        /// Reading Icon returns the raw ImageSource that was set. The view may show a different
        /// value, because it receives IconSourceConnector.ActualSource instead.
        /// </summary>
        public ImageSource Icon {
            get { return (ImageSource)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }
        public bool ShowContent {
            get { return (bool)GetValue(ShowContentProperty); }
            set { SetValue(ShowContentProperty, value); }
        }
        public Microsoft.Maui.Graphics.Color TextColor {
            get { return (Microsoft.Maui.Graphics.Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }
        public TextAlignment TextHorizontalAlignment {
            get { return (TextAlignment)GetValue(TextHorizontalAlignmentProperty); }
            set { SetValue(TextHorizontalAlignmentProperty, value); }
        }
        public TextAlignment TextVerticalAlignment {
            get { return (TextAlignment)GetValue(TextVerticalAlignmentProperty); }
            set { SetValue(TextVerticalAlignmentProperty, value); }
        }
        public TextDecorations? TextDecorations {
            get { return (TextDecorations?)GetValue(TextDecorationsProperty); }
            set { SetValue(TextDecorationsProperty, value); }
        }
        public TextTransform? TextTransform {
            get { return (TextTransform?)GetValue(TextTransformProperty); }
            set { SetValue(TextTransformProperty, value); }
        }
        public LineBreakMode TextLineBreakMode {
            get { return (LineBreakMode)GetValue(TextLineBreakModeProperty); }
            set { SetValue(TextLineBreakModeProperty, value); }
        }
        public double TextCharacterSpacing {
            get { return (double)GetValue(TextCharacterSpacingProperty); }
            set { SetValue(TextCharacterSpacingProperty, value); }
        }
        public int TextMaxLines {
            get { return (int)GetValue(TextMaxLinesProperty); }
            set { SetValue(TextMaxLinesProperty, value); }
        }
        public double TextLineHeight {
            get { return (double)GetValue(TextLineHeightProperty); }
            set { SetValue(TextLineHeightProperty, value); }
        }
        public string FontFamily {
            get { return (string)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }
        /// <summary>
        /// With MAUI's FontSizeConverter, XAML can set this double from a string value.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(FontSizeConverter))]
        public double FontSize {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }
        public FontAttributes? FontAttributes {
            get { return (FontAttributes?)GetValue(FontAttributesProperty); }
            set { SetValue(FontAttributesProperty, value); }
        }
        public bool FontAutoScalingEnabled {
            get { return (bool)GetValue(FontAutoScalingEnabledProperty); }
            set { SetValue(FontAutoScalingEnabledProperty, value); }
        }
        public bool ShowIcon {
            get { return (bool)GetValue(ShowIconProperty); }
            set { SetValue(ShowIconProperty, value); }
        }
        public Microsoft.Maui.Graphics.Color IconColor {
            get { return (Microsoft.Maui.Graphics.Color)GetValue(IconColorProperty); }
            set { SetValue(IconColorProperty, value); }
        }
        public bool IconColorizationEnabled {
            get { return (bool)GetValue(IconColorizationEnabledProperty); }
            set { SetValue(IconColorizationEnabledProperty, value); }
        }
        /// <summary>
        /// IconWidth and IconHeight are nullable, so null can be stored and passed to the view as
        /// is. Their default is whatever DXContentPresenter's own property defaults to.
        /// </summary>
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
        public LayoutAlignment? HorizontalContentAlignment {
            get { return (LayoutAlignment?)GetValue(HorizontalContentAlignmentProperty); }
            set { SetValue(HorizontalContentAlignmentProperty, value); }
        }
        public LayoutAlignment? VerticalContentAlignment {
            get { return (LayoutAlignment?)GetValue(VerticalContentAlignmentProperty); }
            set { SetValue(VerticalContentAlignmentProperty, value); }
        }
        /// <summary>
        /// Every new property from here to VerticalOptions only reads and writes the inherited
        /// member through base. Setting Margin on this type or on ToolbarItemBase therefore changes
        /// the same stored value, in keeping with the shared BindableProperty fields.
        /// </summary>
        public new bool IsEnabled {
            get { return base.IsEnabled; }
            set { base.IsEnabled = value; }
        }
        public new Thickness Margin {
            get { return base.Margin; }
            set { base.Margin = value; }
        }
        public new bool IsClippedToBounds {
            get { return base.IsClippedToBounds; }
            set { base.IsClippedToBounds = value; }
        }
        public new Thickness Padding {
            get { return base.Padding; }
            set { base.Padding = value; }
        }
        public new Thickness BorderThickness {
            get { return base.BorderThickness; }
            set { base.BorderThickness = value; }
        }
        public new CornerRadius CornerRadius {
            get { return base.CornerRadius; }
            set { base.CornerRadius = value; }
        }
        public new Microsoft.Maui.Graphics.Color BorderColor {
            get { return base.BorderColor; }
            set { base.BorderColor = value; }
        }
        public new Microsoft.Maui.Graphics.Color BackgroundColor {
            get { return base.BackgroundColor; }
            set { base.BackgroundColor = value; }
        }
        public new Brush Background {
            get { return base.Background; }
            set { base.Background = value; }
        }
        public new double WidthRequest {
            get { return base.WidthRequest; }
            set { base.WidthRequest = value; }
        }
        public new double HeightRequest {
            get { return base.HeightRequest; }
            set { base.HeightRequest = value; }
        }
        public new double MinimumWidthRequest {
            get { return base.MinimumWidthRequest; }
            set { base.MinimumWidthRequest = value; }
        }
        public new double MinimumHeightRequest {
            get { return base.MinimumHeightRequest; }
            set { base.MinimumHeightRequest = value; }
        }
        public new double MaximumWidthRequest {
            get { return base.MaximumWidthRequest; }
            set { base.MaximumWidthRequest = value; }
        }
        public new double MaximumHeightRequest {
            get { return base.MaximumHeightRequest; }
            set { base.MaximumHeightRequest = value; }
        }
        public new LayoutOptions HorizontalOptions {
            get { return base.HorizontalOptions; }
            set { base.HorizontalOptions = value; }
        }
        public new LayoutOptions VerticalOptions {
            get { return base.VerticalOptions; }
            set { base.VerticalOptions = value; }
        }
        /// <summary>
        /// The DXStyleTargetType attribute marks this Style as one aimed at DXContentPresenter, the
        /// type that CreateView returns.
        /// </summary>
        [DXStyleTargetType(typeof(DXContentPresenter))]
        public Style ViewStyle {
            get { return (Style)GetValue(ViewStyleProperty); }
            set { SetValue(ViewStyleProperty, value); }
        }
#endregion
#region Connectors
        /// <summary>
        /// The getter calls EnsureCtor before returning the field, because the field is assigned
        /// only in OnBeforeCtor. The Content, ContentTemplate and ContentTemplateSelector callbacks
        /// reach the connector through this getter, not through the field.
        /// </summary>
        protected internal DXContentBundleConnector ContentBundleConnector { get { EnsureCtor(); return contentBundleConnector; } }
        DXContentBundleConnector contentBundleConnector;
        /// <summary>
        /// This works like ContentBundleConnector: EnsureCtor runs first, and the Icon property
        /// callback writes through this getter.
        /// </summary>
        protected internal DXImageSourceConnector IconSourceConnector { get { EnsureCtor(); return iconSourceConnector; } }
        DXImageSourceConnector iconSourceConnector;
#endregion
        /// <summary>
        /// This creates both connectors and hooks up their change events. Later events then push
        /// into the view whenever it exists. Until InitView runs they are dropped, and InitView
        /// reads ActualContent and ActualSource directly to catch up.
        /// </summary>
        protected override void OnBeforeCtor() {
            base.OnBeforeCtor();
            contentBundleConnector = new DXContentBundleConnector(this);
            // The new bundle reaches the view through the DXBorder type's ContentConnector. This
            // needs the DXContentPresenter to be a DXBorder, or the cast throws
            // InvalidCastException when the event fires.
            contentBundleConnector.ActualContentChanged += (s, e) => UpdateView(view => ((DXBorder)view).ContentConnector.ContentBundle = e.NewValue);
            iconSourceConnector = new DXImageSourceConnector(this);
            // Unlike the content path, the icon is set on the presenter's IconConnector without a
            // cast.
            iconSourceConnector.ActualSourceChanged += (s, e) => UpdateView(view => view.IconConnector.Source = e.NewValue);
        }
        /// <summary>
        /// This method fixes the view type. The View property below casts base.View back to
        /// DXContentPresenter, so an override must still return a DXContentPresenter.
        /// </summary>
        protected override DXContentPresenter CreateView() {
            return new DXContentPresenter();
        }
        /// <summary>
        /// The view is null until the base class has created it. Every write to it from the change
        /// callbacks therefore goes through UpdateView.
        /// </summary>
        protected internal DXContentPresenter View { get { return (DXContentPresenter)base.View; } }
        /// <summary>
        /// Brings a newly built view up to date with all values stored on the item. The item must
        /// own the view's content and icon, so the first step guards those.
        /// </summary>
        protected override void InitView() {
            // These callbacks throw InvalidOperationException whenever Content, ContentTemplate,
            // ContentTemplateSelector or Icon change on the view itself. The view's content and
            // icon can then be fed only through the connector paths set up here and in
            // OnBeforeCtor. The guards are in place before base.InitView runs.
            View.RegisterPropertyChanged("Content", () => { throw new InvalidOperationException("Do not change Content/ContentTemplate/ContentTemplateSelector directly."); });
            View.RegisterPropertyChanged("ContentTemplate", () => { throw new InvalidOperationException("Do not change Content/ContentTemplate/ContentTemplateSelector directly."); });
            View.RegisterPropertyChanged("ContentTemplateSelector", () => { throw new InvalidOperationException("Do not change Content/ContentTemplate/ContentTemplateSelector directly."); });
            View.RegisterPropertyChanged("Icon", () => { throw new InvalidOperationException("Do not change Icon directly."); });
            // The shared layout properties such as Margin and Padding belong to ToolbarItemBase,
            // so they are not copied below.
            base.InitView();
            // Each text, font and icon value from the item is copied into the view here. For
            // example, FontSize = 14 set before the view existed was skipped by UpdateView, and it
            // reaches the view only through this copy.
            View.ShowContent = ShowContent;
            View.TextColor = TextColor;
            View.TextHorizontalAlignment = TextHorizontalAlignment;
            View.TextVerticalAlignment = TextVerticalAlignment;
            View.TextDecorations = TextDecorations;
            View.TextTransform = TextTransform;
            View.TextLineBreakMode = TextLineBreakMode;
            View.TextCharacterSpacing = TextCharacterSpacing;
            View.TextMaxLines = TextMaxLines;
            View.TextLineHeight = TextLineHeight;
            View.FontFamily = FontFamily;
            View.FontSize = FontSize;
            View.FontAttributes = FontAttributes;
            View.FontAutoScalingEnabled = FontAutoScalingEnabled;
            View.ShowIcon = ShowIcon;
            View.IconColor = IconColor;
            View.IconColorizationEnabled = IconColorizationEnabled;
            View.IconWidth = IconWidth;
            View.IconHeight = IconHeight;
            View.IconAspect = IconAspect;
            View.IconPlacement = IconPlacement;
            View.IconIndent = IconIndent;
            View.HorizontalContentAlignment = HorizontalContentAlignment;
            View.VerticalContentAlignment = VerticalContentAlignment;
            // The style is applied after the property copies. The last two lines then load the
            // connectors' current actual content and icon into the view through its connectors,
            // not through the guarded properties.
            View.Style = ViewStyle;
            ((DXBorder)View).ContentConnector.ContentBundle = ContentBundleConnector.ActualContent;
            View.IconConnector.Source = IconSourceConnector.ActualSource;
        }
        /// <summary>
        /// Every change callback goes through this method. When View is null the action is dropped
        /// without error, and the value waits on the item until InitView copies it.
        /// </summary>
        void UpdateView(Action<DXContentPresenter> action) {
            if(View != null)
                action(View);
        }
    }
}
