/*
 * Defines the eleven one-way bindable properties that size and color a slider thumb: resting and
 * pressed size, corner radius, border thickness, side margin, and colors for the enabled and
 * disabled states. The static constructor registers them through a local BPRegistrar with fixed
 * defaults and null where the calendar appearances pass RaiseChanged, and each CLR property casts
 * the stored value back to its type. Defaults are a 4 by 44 thumb that becomes 2 by 44 when
 * pressed, corner radius 2, zero border, side margin 6, and null for all four colors.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using DevExpress.Maui.Core;

namespace DevExpress.Maui.Editors {
    /// <summary>
    /// Size, shape and colors of a slider thumb; null colors leave the theme colors. SideMargin is the gap kept between the thumb and the track on each side.
    /// </summary>
    public class DXSliderThumbAppearance : DXElementBase {
        public static readonly BindableProperty WidthProperty;
        public static readonly BindableProperty HeightProperty;
        public static readonly BindableProperty PressedWidthProperty;
        public static readonly BindableProperty PressedHeightProperty;
        public static readonly BindableProperty CornerRadiusProperty;
        public static readonly BindableProperty BorderThicknessProperty;
        public static readonly BindableProperty BackgroundColorProperty;
        public static readonly BindableProperty BorderColorProperty;
        public static readonly BindableProperty DisabledBackgroundColorProperty;
        public static readonly BindableProperty DisabledBorderColorProperty;
        public static readonly BindableProperty SideMarginProperty;
        public double Width {
            get { return (double)GetValue(WidthProperty); }
            set { SetValue(WidthProperty, value); }
        }
        public double Height {
            get { return (double)GetValue(HeightProperty); }
            set { SetValue(HeightProperty, value); }
        }
        public double PressedWidth {
            get { return (double)GetValue(PressedWidthProperty); }
            set { SetValue(PressedWidthProperty, value); }
        }
        public double PressedHeight {
            get { return (double)GetValue(PressedHeightProperty); }
            set { SetValue(PressedHeightProperty, value); }
        }
        public CornerRadius CornerRadius {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }
        public Thickness BorderThickness {
            get { return (Thickness)GetValue(BorderThicknessProperty); }
            set { SetValue(BorderThicknessProperty, value); }
        }
        public Color BackgroundColor {
            get { return (Color)GetValue(BackgroundColorProperty); }
            set { SetValue(BackgroundColorProperty, value); }
        }
        public Color BorderColor {
            get { return (Color)GetValue(BorderColorProperty); }
            set { SetValue(BorderColorProperty, value); }
        }
        public Color DisabledBackgroundColor {
            get { return (Color)GetValue(DisabledBackgroundColorProperty); }
            set { SetValue(DisabledBackgroundColorProperty, value); }
        }
        public Color DisabledBorderColor {
            get { return (Color)GetValue(DisabledBorderColorProperty); }
            set { SetValue(DisabledBorderColorProperty, value); }
        }
        public double SideMargin {
            get { return (double)GetValue(SideMarginProperty); }
            set { SetValue(SideMarginProperty, value); }
        }
        static DXSliderThumbAppearance() {
            // A local variable is enough because the registrar is used only while this static
            // constructor runs.
            var registrator = new DevExpress.Maui.Core.Internal.BPRegistrar<DXSliderThumbAppearance>();
            // Names are string literals rather than nameof, so renaming a CLR property means
            // updating its literal here by hand.
            WidthProperty = registrator.Create<double>("Width", 4d, null, null, null, BindingMode.OneWay);
            HeightProperty = registrator.Create<double>("Height", 44d, null, null, null, BindingMode.OneWay);
            // Pressed width 2 is half the resting width of 4 while the pressed height stays 44, so
            // the pressed thumb is narrower but just as tall.
            PressedWidthProperty = registrator.Create<double>("PressedWidth", 2d, null, null, null, BindingMode.OneWay);
            PressedHeightProperty = registrator.Create<double>("PressedHeight", 44d, null, null, null, BindingMode.OneWay);
            // Radius 2 is half the resting width of 4, which rounds the thumb's short ends
            // completely.
            CornerRadiusProperty = registrator.Create<CornerRadius>("CornerRadius", new CornerRadius(2), null, null, null, BindingMode.OneWay);
            // Thickness(0) gives no border width on any side by default.
            BorderThicknessProperty = registrator.Create<Thickness>("BorderThickness", new Thickness(0), null, null, null, BindingMode.OneWay);
            BackgroundColorProperty = registrator.Create<Color>("BackgroundColor", null, null, null, null, BindingMode.OneWay);
            BorderColorProperty = registrator.Create<Color>("BorderColor", null, null, null, null, BindingMode.OneWay);
            DisabledBackgroundColorProperty = registrator.Create<Color>("DisabledBackgroundColor", null, null, null, null, BindingMode.OneWay);
            DisabledBorderColorProperty = registrator.Create<Color>("DisabledBorderColor", null, null, null, null, BindingMode.OneWay);
            // 6 on each side; with the 4-wide thumb that spans 6 + 4 + 6 = 16 units between the
            // track parts on either side.
            SideMarginProperty = registrator.Create<double>("SideMargin", 6d, null, null, null, BindingMode.OneWay);
        }
    }
}
