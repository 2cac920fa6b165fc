/*
 * Holds the font and color settings for calendar cells as bindable properties so that they can be
 * set in XAML, styled or bound. The abstract base class registers five properties once, in its
 * static constructor, through a shared registrar. Each registration passes the same RaiseChanged
 * handler and OneWay binding mode. The concrete day-of-week subclass adds no members of its own
 * and only makes the base class instantiable.
 */
using System.ComponentModel;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    /// <summary>
    /// Each property getter casts GetValue to the declared type, so each registered type must match
    /// its property type exactly.
    /// </summary>
    public abstract class CalendarCellAppearance : AppearanceBase {
        static readonly BPRegistrar<CalendarCellAppearance> registrar;

        public static readonly BindableProperty BackgroundColorProperty;
        public static readonly BindableProperty TextColorProperty;
        public static readonly BindableProperty FontFamilyProperty;
        public static readonly BindableProperty FontSizeProperty;
        public static readonly BindableProperty FontAttributesProperty;

        public Color BackgroundColor {
            get => (Color)GetValue(BackgroundColorProperty);
            set => SetValue(BackgroundColorProperty, value);
        }

        public Color TextColor {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public string FontFamily {
            get => (string)GetValue(FontFamilyProperty);
            set => SetValue(FontFamilyProperty, value);
        }

        /// <summary>
        /// FontSizeConverter lets XAML assign this double from a string, which includes the named
        /// font sizes used in MAUI.
        /// </summary>
        [TypeConverter(typeof(FontSizeConverter))]
        public double FontSize {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

        public FontAttributes FontAttributes {
            get => (FontAttributes)GetValue(FontAttributesProperty);
            set => SetValue(FontAttributesProperty, value);
        }

        protected CalendarCellAppearance() : base() { }

        /// <summary>
        /// The registrar is assigned first because every Create call below depends on it. When
        /// nothing is set, the colors and font family default to null, the size to 0 and the
        /// attributes to None. Consumers must treat these defaults as "not specified".
        /// </summary>
        static CalendarCellAppearance() {
            registrar = new BPRegistrar<CalendarCellAppearance>();
            BackgroundColorProperty = registrar.Create<Color>(nameof(BackgroundColor), null, RaiseChanged, null, null, BindingMode.OneWay);
            TextColorProperty = registrar.Create<Color>(nameof(TextColor), null, RaiseChanged, null, null, BindingMode.OneWay);
            FontFamilyProperty = registrar.Create<string>(nameof(FontFamily), null, RaiseChanged, null, null, BindingMode.OneWay);
            FontSizeProperty = registrar.Create<double>(nameof(FontSize), 0d, RaiseChanged, null, null, BindingMode.OneWay);
            FontAttributesProperty = registrar.Create<FontAttributes>(nameof(FontAttributes), FontAttributes.None, RaiseChanged, null, null, BindingMode.OneWay);
        }
    }

    /// <summary>
    /// Exists so that the shared cell settings can be created for day-of-week cells, since the base
    /// constructor is protected.
    /// </summary>
    public class CalendarDayOfWeekCellAppearance : CalendarCellAppearance {
        public CalendarDayOfWeekCellAppearance() : base() { }
    }
}
