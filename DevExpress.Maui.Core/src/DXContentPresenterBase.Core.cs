/*
 * Declares the text and font bindable properties of a bordered content presenter and routes each
 * change into its ContentConnector. The static constructor registers them through BPRegistrar and
 * reuses the content-alignment properties already defined on DXViewBaseCore. Most change callbacks
 * copy the new value straight to the connector. TextColor, FontSize and FontAttributes instead
 * trigger UpdateCoreProperties, which reads values that ActualAppearance has resolved against its
 * defaults and writes those to the connector. The CLR properties are thin wrappers over GetValue
 * and SetValue.
 */
using System.ComponentModel;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Core {
   public abstract partial class DXContentPresenterBase : DXBorder {
        public static readonly BindableProperty HorizontalContentAlignmentProperty;
        public static readonly BindableProperty VerticalContentAlignmentProperty;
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
        /// <summary>
        /// Runs once before the type is first used, so every property field is assigned before any
        /// instance reads it; each registration passes BindingMode.OneWay.
        /// </summary>
        static DXContentPresenterBase() {
            // The two content-alignment fields alias properties already registered on
            // DXViewBaseCore instead of registering new ones, so this class and its base share one
            // stored value for each.
            HorizontalContentAlignmentProperty = DevExpress.Maui.Core.Internal.DXViewBaseCore.HorizontalContentAlignmentProperty;
            VerticalContentAlignmentProperty = DevExpress.Maui.Core.Internal.DXViewBaseCore.VerticalContentAlignmentProperty;
            var registrator = new Internal.BPRegistrar<DXContentPresenterBase>();
            // TextColor defaults to null. Its callback ignores the old and new values and reruns
            // UpdateCoreProperties, so the connector receives the appearance-resolved color; for
            // example, a null TextColor becomes Appearance.DefaultTextColor.
            TextColorProperty = registrator.Create<Microsoft.Maui.Graphics.Color>("TextColor", default(Color), (x, ov, nv) => x.UpdateCoreProperties(), null, null, BindingMode.OneWay);
            TextHorizontalAlignmentProperty = registrator.Create<Microsoft.Maui.TextAlignment>("TextHorizontalAlignment", DevExpress.Maui.Core.Internal.DXContentConnector.DefaultHorizontalAlignment, (x, ov, nv) => x.ContentConnector.TextHorizontalAlignment = nv, null, null, BindingMode.OneWay)
;
            TextVerticalAlignmentProperty = registrator.Create<Microsoft.Maui.TextAlignment>("TextVerticalAlignment", DevExpress.Maui.Core.Internal.DXContentConnector.DefaultVerticalAlignment, (x, ov, nv) => x.ContentConnector.TextVerticalAlignment = nv, null, null, BindingMode.OneWay)
;
            // TextDecorations defaults to null, and its callback forwards the raw nullable value
            // to the connector; UpdateCoreProperties writes the resolved value instead, mapping
            // null to the appearance default.
            TextDecorationsProperty = registrator.Create<Microsoft.Maui.TextDecorations?>("TextDecorations", default(Microsoft.Maui.TextDecorations?), (x, ov, nv) => x.ContentConnector.TextDecorations = nv, null, null, BindingMode.OneWay)
;
            TextTransformProperty = registrator.Create<Microsoft.Maui.TextTransform?>("TextTransform", default(Microsoft.Maui.TextTransform?), (x, ov, nv) => x.ContentConnector.TextTransform = nv, null, null, BindingMode.OneWay)
;
            TextLineBreakModeProperty = registrator.Create<Microsoft.Maui.LineBreakMode>("TextLineBreakMode", DevExpress.Maui.Core.Internal.DXContentConnector.DefaultTextLineBreakMode, (x, ov, nv) => x.ContentConnector.TextLineBreakMode = nv, null, null, BindingMode.OneWay)
;
            TextCharacterSpacingProperty = registrator.Create<double>("TextCharacterSpacing", DevExpress.Maui.Core.Internal.DXContentConnector.DefaultTextCharacterSpacing, (x, ov, nv) => x.ContentConnector.TextCharacterSpacing = nv, null, null, BindingMode.OneWay)
;
            TextMaxLinesProperty = registrator.Create<int>("TextMaxLines", DevExpress.Maui.Core.Internal.DXContentConnector.DefaultTextMaxLines, (x, ov, nv) => x.ContentConnector.TextMaxLines = nv, null, null, BindingMode.OneWay);
            TextLineHeightProperty = registrator.Create<double>("TextLineHeight", DevExpress.Maui.Core.Internal.DXContentConnector.DefaultTextLineHeight, (x, ov, nv) => x.ContentConnector.TextLineHeight = nv, null, null, BindingMode.OneWay);
            // FontFamily defaults to null and reaches the connector unchanged.
            FontFamilyProperty = registrator.Create<string>("FontFamily", null, (x, ov, nv) => x.ContentConnector.FontFamily = nv, null, null, BindingMode.OneWay);
            // FontSize and FontAttributes go through UpdateCoreProperties because the appearance
            // can replace their values: a FontSize equal to DXContentConnector.DefaultFontSize
            // becomes Appearance.DefaultFontSize, and a null FontAttributes becomes the appearance
            // default.
            FontSizeProperty = registrator.Create<double>("FontSize", DevExpress.Maui.Core.Internal.DXContentConnector.DefaultFontSize, (x, ov, nv) => x.UpdateCoreProperties(), null, null, BindingMode.OneWay);
            FontAttributesProperty = registrator.Create<Microsoft.Maui.Controls.FontAttributes?>("FontAttributes", default(Microsoft.Maui.Controls.FontAttributes?), (x, ov, nv) => x.UpdateCoreProperties(), null, null, BindingMode.OneWay);
            FontAutoScalingEnabledProperty = registrator.Create<bool>("FontAutoScalingEnabled", DevExpress.Maui.Core.Internal.DXContentConnector.DefaultFontAutoScalingEnabled, (x, ov, nv) => x.ContentConnector.FontAutoScalingEnabled = nv, null, null, BindingMode.OneWay);
        }
        /// <summary>
        /// Protected, so only derived presenters can be constructed; property registration is
        /// handled entirely by the static constructor.
        /// </summary>
        protected DXContentPresenterBase() { }
    }
    partial class DXContentPresenterBase {
        /// <summary>
        /// Re-exposes the base content-alignment properties, reading and writing the same base
        /// values whose bindable fields are aliased in the static constructor.
        /// </summary>
        public new LayoutAlignment? HorizontalContentAlignment { get => base.HorizontalContentAlignment; set => base.HorizontalContentAlignment = value; }
        public new LayoutAlignment? VerticalContentAlignment { get => base.VerticalContentAlignment; set => base.VerticalContentAlignment = value; }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public Microsoft.Maui.TextAlignment TextHorizontalAlignment { get => (Microsoft.Maui.TextAlignment)GetValue(TextHorizontalAlignmentProperty); set => SetValue(TextHorizontalAlignmentProperty, value); }
        public Microsoft.Maui.TextAlignment TextVerticalAlignment { get => (Microsoft.Maui.TextAlignment)GetValue(TextVerticalAlignmentProperty); set => SetValue(TextVerticalAlignmentProperty, value); }
        public Microsoft.Maui.TextDecorations? TextDecorations { get => (Microsoft.Maui.TextDecorations?)GetValue(TextDecorationsProperty); set => SetValue(TextDecorationsProperty, value); }
        public Microsoft.Maui.TextTransform? TextTransform { get => (Microsoft.Maui.TextTransform?)GetValue(TextTransformProperty); set => SetValue(TextTransformProperty, value); }
        public Microsoft.Maui.LineBreakMode TextLineBreakMode { get => (Microsoft.Maui.LineBreakMode)GetValue(TextLineBreakModeProperty); set => SetValue(TextLineBreakModeProperty, value); }
        public double TextCharacterSpacing { get => (double)GetValue(TextCharacterSpacingProperty); set => SetValue(TextCharacterSpacingProperty, value); }
        public int TextMaxLines { get => (int)GetValue(TextMaxLinesProperty); set => SetValue(TextMaxLinesProperty, value); }
        public double TextLineHeight { get => (double)GetValue(TextLineHeightProperty); set => SetValue(TextLineHeightProperty, value); }
        public string FontFamily { get => (string)GetValue(FontFamilyProperty); set => SetValue(FontFamilyProperty, value); }
        /// <summary>
        /// FontSizeConverter lets XAML set FontSize from a string, either a number or a named size.
        /// </summary>
        [TypeConverter(typeof(Microsoft.Maui.Controls.FontSizeConverter))]
        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public Microsoft.Maui.Controls.FontAttributes? FontAttributes { get => (Microsoft.Maui.Controls.FontAttributes?)GetValue(FontAttributesProperty); set => SetValue(FontAttributesProperty, value); }
        public bool FontAutoScalingEnabled { get => (bool)GetValue(FontAutoScalingEnabledProperty); set => SetValue(FontAutoScalingEnabledProperty, value); }
        /// <summary>
        /// Called from the TextColor, FontSize and FontAttributes callbacks. The base runs first,
        /// then four values are copied from ActualAppearance, so any unset value has already been
        /// replaced by its default when it reaches the connector.
        /// </summary>
        protected override void UpdateCoreProperties() {
            base.UpdateCoreProperties();
            ContentConnector.TextColor = ActualAppearance.TextColor;
            ContentConnector.FontSize = ActualAppearance.FontSize;
            ContentConnector.TextDecorations = ActualAppearance.TextDecorations;
            ContentConnector.FontAttributes = ActualAppearance.FontAttributes;
        }
    }
}
