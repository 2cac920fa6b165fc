/*
 * Defines eleven one-way bindable properties for the value tooltip over a slider thumb: minimum
 * width and height, padding, corner radius, text color, font family, size and attributes, font
 * auto scaling, background color and indent. A local BPRegistrar in the static constructor gives
 * them their defaults, and each CLR property casts the stored value back to its type.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using DevExpress.Maui.Core;

namespace DevExpress.Maui.Editors {
    /// <summary>
    /// Size, shape, text and colors of the value tooltip shown over a slider thumb; null colors leave the theme colors.
    /// </summary>
    public class DXSliderTooltipAppearance : DXElementBase {
        public static readonly BindableProperty MinWidthProperty;
        public static readonly BindableProperty MinHeightProperty;
        public static readonly BindableProperty PaddingProperty;
        public static readonly BindableProperty CornerRadiusProperty;
        public static readonly BindableProperty TextColorProperty;
        public static readonly BindableProperty FontFamilyProperty;
        public static readonly BindableProperty FontSizeProperty;
        public static readonly BindableProperty FontAttributesProperty;
        public static readonly BindableProperty FontAutoScalingEnabledProperty;
        public static readonly BindableProperty BackgroundColorProperty;
        public static readonly BindableProperty IndentProperty;
        public double MinWidth {
            get { return (double)GetValue(MinWidthProperty); }
            set { SetValue(MinWidthProperty, value); }
        }
        public double MinHeight {
            get { return (double)GetValue(MinHeightProperty); }
            set { SetValue(MinHeightProperty, value); }
        }
        public Thickness Padding {
            get { return (Thickness)GetValue(PaddingProperty); }
            set { SetValue(PaddingProperty, value); }
        }
        public CornerRadius CornerRadius {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }
        public Color TextColor {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }
        public string FontFamily {
            get { return (string)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }
        public double FontSize {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }
        /// <summary>
        /// Nullable, unlike the calendar font attributes, so the null default keeps "not set" apart
        /// from FontAttributes.None.
        /// </summary>
        public FontAttributes? FontAttributes {
            get { return (FontAttributes?)GetValue(FontAttributesProperty); }
            set { SetValue(FontAttributesProperty, value); }
        }
        public bool FontAutoScalingEnabled {
            get { return (bool)GetValue(FontAutoScalingEnabledProperty); }
            set { SetValue(FontAutoScalingEnabledProperty, value); }
        }
        public Color BackgroundColor {
            get { return (Color)GetValue(BackgroundColorProperty); }
            set { SetValue(BackgroundColorProperty, value); }
        }
        public double Indent {
            get { return (double)GetValue(IndentProperty); }
            set { SetValue(IndentProperty, value); }
        }
        /// <summary>
        /// Runs once before the type is first used; the literal names must be kept equal to the CLR
        /// property names by hand.
        /// </summary>
        static DXSliderTooltipAppearance() {
            var registrator = new DevExpress.Maui.Core.Internal.BPRegistrar<DXSliderTooltipAppearance>();
            // 48 and 44 are lower bounds, so even a one-digit value gets a tooltip at least 48
            // wide and 44 tall.
            MinWidthProperty = registrator.Create<double>("MinWidth", 48d, null, null, null, BindingMode.OneWay);
            // 44 matches the default height of the slider thumb.
            MinHeightProperty = registrator.Create<double>("MinHeight", 44d, null, null, null, BindingMode.OneWay);
            // Thickness(16, 12): 16 on the left and right, 12 on the top and bottom.
            PaddingProperty = registrator.Create<Thickness>("Padding", new Thickness(16, 12), null, null, null, BindingMode.OneWay);
            // Radius 22 is half the 44 minimum height, so a tooltip at that height has fully round
            // ends.
            CornerRadiusProperty = registrator.Create<CornerRadius>("CornerRadius", new CornerRadius(22), null, null, null, BindingMode.OneWay);
            TextColorProperty = registrator.Create<Color>("TextColor", null, null, null, null, BindingMode.OneWay);
            FontFamilyProperty = registrator.Create<string>("FontFamily", null, null, null, null, BindingMode.OneWay);
            FontSizeProperty = registrator.Create<double>("FontSize", 14d, null, null, null, BindingMode.OneWay);
            FontAttributesProperty = registrator.Create<FontAttributes?>("FontAttributes", null, null, null, null, BindingMode.OneWay);
            FontAutoScalingEnabledProperty = registrator.Create<bool>("FontAutoScalingEnabled", true, null, null, null, BindingMode.OneWay);
            BackgroundColorProperty = registrator.Create<Color>("BackgroundColor", null, null, null, null, BindingMode.OneWay);
            IndentProperty = registrator.Create<double>("Indent", 4d, null, null, null, BindingMode.OneWay);
        }
    }
}
