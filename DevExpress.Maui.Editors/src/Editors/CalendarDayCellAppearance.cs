/*
 * Adds six today-only settings (background, ellipse background, text color, font family, font size
 * and font attributes) to the selected and disabled cell settings inherited from
 * CalendarSelectableCellAppearance. Each is a one-way bindable property registered once in the
 * static constructor with RaiseChanged passed, and each CLR property only forwards to GetValue or
 * SetValue with a cast.
 */
using System.ComponentModel;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    /// <summary>
    /// Settings of the calendar's day cells, with today's cell on top of the selected and disabled states.
    /// </summary>
    public class CalendarDayCellAppearance : CalendarSelectableCellAppearance {
        /// <summary>
        /// Each class in this hierarchy keeps its own registrar, typed to itself, so these
        /// properties are created for CalendarDayCellAppearance and not for its base class.
        /// </summary>
        static readonly BPRegistrar<CalendarDayCellAppearance> registrar;

        public static readonly BindableProperty TodayBackgroundColorProperty;
        public static readonly BindableProperty TodayEllipseBackgroundColorProperty;
        public static readonly BindableProperty TodayTextColorProperty;
        public static readonly BindableProperty TodayFontFamilyProperty;
        public static readonly BindableProperty TodayFontSizeProperty;
        public static readonly BindableProperty TodayFontAttributesProperty;

        public Color TodayBackgroundColor {
            get => (Color)GetValue(TodayBackgroundColorProperty);
            set => SetValue(TodayBackgroundColorProperty, value);
        }

        public Color TodayEllipseBackgroundColor {
            get => (Color)GetValue(TodayEllipseBackgroundColorProperty);
            set => SetValue(TodayEllipseBackgroundColorProperty, value);
        }

        public Color TodayTextColor {
            get => (Color)GetValue(TodayTextColorProperty);
            set => SetValue(TodayTextColorProperty, value);
        }

        public string TodayFontFamily {
            get => (string)GetValue(TodayFontFamilyProperty);
            set => SetValue(TodayFontFamilyProperty, value);
        }

        /// <summary>
        /// FontSizeConverter lets XAML give the size as a number or as a named font size.
        /// </summary>
        [TypeConverter(typeof(FontSizeConverter))]
        public double TodayFontSize {
            get => (double)GetValue(TodayFontSizeProperty);
            set => SetValue(TodayFontSizeProperty, value);
        }

        public FontAttributes TodayFontAttributes {
            get => (FontAttributes)GetValue(TodayFontAttributesProperty);
            set => SetValue(TodayFontAttributesProperty, value);
        }

        public CalendarDayCellAppearance() : base() { }

        /// <summary>
        /// Runs once before the type is first used; the registrar has to be assigned first because
        /// every Create call goes through it.
        /// </summary>
        static CalendarDayCellAppearance() {
            registrar = new BPRegistrar<CalendarDayCellAppearance>();
            TodayBackgroundColorProperty = registrar.Create<Color>(nameof(TodayBackgroundColor), null, RaiseChanged, null, null, BindingMode.OneWay);
            TodayEllipseBackgroundColorProperty = registrar.Create<Color>(nameof(TodayEllipseBackgroundColor), null, RaiseChanged, null, null, BindingMode.OneWay);
            TodayTextColorProperty = registrar.Create<Color>(nameof(TodayTextColor), null, RaiseChanged, null, null, BindingMode.OneWay);
            TodayFontFamilyProperty = registrar.Create<string>(nameof(TodayFontFamily), null, RaiseChanged, null, null, BindingMode.OneWay);
            // Font size starts at 0d and attributes at FontAttributes.None, while the color and
            // font family properties start at null.
            TodayFontSizeProperty = registrar.Create<double>(nameof(TodayFontSize), 0d, RaiseChanged, null, null, BindingMode.OneWay);
            TodayFontAttributesProperty = registrar.Create<FontAttributes>(nameof(TodayFontAttributes), FontAttributes.None, RaiseChanged, null, null, BindingMode.OneWay);
        }
    }
}
