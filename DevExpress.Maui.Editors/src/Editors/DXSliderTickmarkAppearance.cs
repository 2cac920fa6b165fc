/*
 * Defines seven one-way bindable properties for slider tickmarks: width, height, corner radius,
 * and four colors split by active or inactive part of the track and by enabled or disabled state.
 * A local BPRegistrar in the static constructor registers them with a 4 by 4 size, radius 2 and
 * null colors, and each CLR property casts the stored value back to its type.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using DevExpress.Maui.Core;

namespace DevExpress.Maui.Editors {
    /// <summary>
    /// Size, shape and colors of slider tickmarks, on the active and inactive parts of the track; null colors leave the theme colors.
    /// </summary>
    public class DXSliderTickmarkAppearance : DXElementBase {
        public static readonly BindableProperty WidthProperty;
        public static readonly BindableProperty HeightProperty;
        public static readonly BindableProperty CornerRadiusProperty;
        /// <summary>
        /// The four colors form a 2 by 2 set: Active and plain for the two parts of the track, each
        /// with a Disabled variant.
        /// </summary>
        public static readonly BindableProperty ActiveBackgroundColorProperty;
        public static readonly BindableProperty BackgroundColorProperty;
        public static readonly BindableProperty DisabledActiveBackgroundColorProperty;
        public static readonly BindableProperty DisabledBackgroundColorProperty;
        public double Width {
            get { return (double)GetValue(WidthProperty); }
            set { SetValue(WidthProperty, value); }
        }
        public double Height {
            get { return (double)GetValue(HeightProperty); }
            set { SetValue(HeightProperty, value); }
        }
        public CornerRadius CornerRadius {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }
        public Color ActiveBackgroundColor {
            get { return (Color)GetValue(ActiveBackgroundColorProperty); }
            set { SetValue(ActiveBackgroundColorProperty, value); }
        }
        public Color BackgroundColor {
            get { return (Color)GetValue(BackgroundColorProperty); }
            set { SetValue(BackgroundColorProperty, value); }
        }
        public Color DisabledActiveBackgroundColor {
            get { return (Color)GetValue(DisabledActiveBackgroundColorProperty); }
            set { SetValue(DisabledActiveBackgroundColorProperty, value); }
        }
        public Color DisabledBackgroundColor {
            get { return (Color)GetValue(DisabledBackgroundColorProperty); }
            set { SetValue(DisabledBackgroundColorProperty, value); }
        }
        /// <summary>
        /// Runs once before the type is first used; the names are string literals, so each must be
        /// kept equal to its CLR property name by hand.
        /// </summary>
        static DXSliderTickmarkAppearance() {
            var registrator = new DevExpress.Maui.Core.Internal.BPRegistrar<DXSliderTickmarkAppearance>();
            // Width and height are both 4 by default; changing only one turns the default round
            // mark into a rounded bar.
            WidthProperty = registrator.Create<double>("Width", 4d, null, null, null, BindingMode.OneWay);
            HeightProperty = registrator.Create<double>("Height", 4d, null, null, null, BindingMode.OneWay);
            // Radius 2 is half of each 4-unit side, so the default tickmark is a circle.
            CornerRadiusProperty = registrator.Create<CornerRadius>("CornerRadius", new CornerRadius(2), null, null, null, BindingMode.OneWay);
            ActiveBackgroundColorProperty = registrator.Create<Color>("ActiveBackgroundColor", null, null, null, null, BindingMode.OneWay);
            BackgroundColorProperty = registrator.Create<Color>("BackgroundColor", null, null, null, null, BindingMode.OneWay);
            DisabledActiveBackgroundColorProperty = registrator.Create<Color>("DisabledActiveBackgroundColor", null, null, null, null, BindingMode.OneWay);
            DisabledBackgroundColorProperty = registrator.Create<Color>("DisabledBackgroundColor", null, null, null, null, BindingMode.OneWay);
        }
    }
}
