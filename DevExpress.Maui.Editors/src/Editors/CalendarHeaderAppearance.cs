/*
 * Holds the bindable appearance settings for a calendar header: background, title and subtitle
 * text colors, date format strings, fonts, navigation icons and their colors. Each setting is a
 * BindableProperty created through one shared static registrar, and every one passes the inherited
 * RaiseChanged as its change callback. The CLR properties only wrap GetValue and SetValue, so
 * values set from XAML, styles or bindings go through the same path as values set in code.
 */
using System.ComponentModel;
using DevExpress.Maui.Core;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    public class CalendarHeaderAppearance : AppearanceBase {
        /// <summary>
        /// Empty body; calling it has no effect of its own.
        /// </summary>
        internal static void Init() { }
        /// <summary>
        /// Creates every property in this class, with this type as the generic argument, so all of
        /// them share one registrar instance.
        /// </summary>
        static readonly DevExpress.Maui.Core.Internal.BPRegistrar<CalendarHeaderAppearance> registrar = new DevExpress.Maui.Core.Internal.BPRegistrar<CalendarHeaderAppearance>();

        /// <summary>
        /// The default is default(Color), which is null because Color is a class, so no background
        /// color is set unless one is assigned.
        /// </summary>
        public static readonly BindableProperty BackgroundColorProperty =
            registrar.Create("BackgroundColor", default(Color), RaiseChanged);
        public Color BackgroundColor {
            get { return (Color)GetValue(BackgroundColorProperty); }
            set { SetValue(BackgroundColorProperty, value); }
        }

        public static readonly BindableProperty HeaderTitleTextColorProperty =
            registrar.Create("HeaderTitleTextColor", default(Color), RaiseChanged);
        public Color HeaderTitleTextColor {
            get { return (Color)GetValue(HeaderTitleTextColorProperty); }
            set { SetValue(HeaderTitleTextColorProperty, value); }
        }

        public static readonly BindableProperty HeaderSubtitleTextColorProperty =
            registrar.Create("HeaderSubtitleTextColor", default(Color), RaiseChanged);
        public Color HeaderSubtitleTextColor {
            get { return (Color)GetValue(HeaderSubtitleTextColorProperty); }
            set { SetValue(HeaderSubtitleTextColorProperty, value); }
        }

        /// <summary>
        /// Applies the standard MMMM custom pattern to format argument 0, which gives the full
        /// month name in the current culture.
        /// </summary>
        public static readonly BindableProperty MonthViewHeaderTitleStringFormatProperty =
            registrar.Create("MonthViewHeaderTitleStringFormat", "{0:MMMM}", RaiseChanged);
        public string MonthViewHeaderTitleStringFormat {
            get { return (string)GetValue(MonthViewHeaderTitleStringFormatProperty); }
            set { SetValue(MonthViewHeaderTitleStringFormatProperty, value); }
        }

        /// <summary>
        /// Format argument 0 is rendered with the yyyy pattern, so only the four-digit year appears
        /// as the title.
        /// </summary>
        public static readonly BindableProperty YearViewHeaderTitleStringFormatProperty =
            registrar.Create("YearViewHeaderTitleStringFormat", "{0:yyyy}", RaiseChanged);
        public string YearViewHeaderTitleStringFormat {
            get { return (string)GetValue(YearViewHeaderTitleStringFormatProperty); }
            set { SetValue(YearViewHeaderTitleStringFormatProperty, value); }
        }

        /// <summary>
        /// Unlike the month and year formats, this one uses two format arguments, 0 and 1, and
        /// writes each as a four-digit year joined by " - ". A replacement string that references
        /// {1} only fits the decade case.
        /// </summary>
        public static readonly BindableProperty DecadeViewHeaderTitleStringFormatProperty =
            registrar.Create("DecadeViewHeaderTitleStringFormat", "{0:yyyy} - {1:yyyy}", RaiseChanged);
        public string DecadeViewHeaderTitleStringFormat {
            get { return (string)GetValue(DecadeViewHeaderTitleStringFormatProperty); }
            set { SetValue(DecadeViewHeaderTitleStringFormatProperty, value); }
        }

        /// <summary>
        /// Defaults to the same yyyy pattern as the year view title, so the subtitle shows only a
        /// year unless this is changed.
        /// </summary>
        public static readonly BindableProperty HeaderSubtitleStringFormatProperty =
            registrar.Create("HeaderSubtitleStringFormat", "{0:yyyy}", RaiseChanged);
        public string HeaderSubtitleStringFormat {
            get { return (string)GetValue(HeaderSubtitleStringFormatProperty); }
            set { SetValue(HeaderSubtitleStringFormatProperty, value); }
        }

        /// <summary>
        /// Defaults to a null string, so no font family is set here.
        /// </summary>
        public static readonly BindableProperty HeaderTitleFontFamilyProperty =
            registrar.Create("HeaderTitleFontFamily", default(string), RaiseChanged);
        public string HeaderTitleFontFamily {
            get { return (string)GetValue(HeaderTitleFontFamilyProperty); }
            set { SetValue(HeaderTitleFontFamilyProperty, value); }
        }

        public static readonly BindableProperty HeaderSubtitleFontFamilyProperty =
            registrar.Create("HeaderSubtitleFontFamily", default(string), RaiseChanged);
        public string HeaderSubtitleFontFamily {
            get { return (string)GetValue(HeaderSubtitleFontFamilyProperty); }
            set { SetValue(HeaderSubtitleFontFamilyProperty, value); }
        }

        /// <summary>
        /// The default of 0.0 is a plain number, not a named size.
        /// </summary>
        public static readonly BindableProperty HeaderTitleFontSizeProperty =
            registrar.Create("HeaderTitleFontSize", 0.0, RaiseChanged);
        /// <summary>
        /// FontSizeConverter lets XAML give either a number or one of the named MAUI sizes; the
        /// converter turns it into the double stored here.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(FontSizeConverter))]
        public double HeaderTitleFontSize {
            get { return (double)GetValue(HeaderTitleFontSizeProperty); }
            set { SetValue(HeaderTitleFontSizeProperty, value); }
        }

        public static readonly BindableProperty HeaderSubtitleFontSizeProperty =
            registrar.Create("HeaderSubtitleFontSize", 0.0, RaiseChanged);
        [System.ComponentModel.TypeConverter(typeof(FontSizeConverter))]
        public double HeaderSubtitleFontSize {
            get { return (double)GetValue(HeaderSubtitleFontSizeProperty); }
            set { SetValue(HeaderSubtitleFontSizeProperty, value); }
        }

        /// <summary>
        /// default(FontAttributes) is None, meaning neither bold nor italic until a value is
        /// assigned.
        /// </summary>
        public static readonly BindableProperty HeaderTitleFontAttributesProperty =
            registrar.Create("HeaderTitleFontAttributes", default(FontAttributes), RaiseChanged);
        public FontAttributes HeaderTitleFontAttributes {
            get { return (FontAttributes)GetValue(HeaderTitleFontAttributesProperty); }
            set { SetValue(HeaderTitleFontAttributesProperty, value); }
        }

        public static readonly BindableProperty HeaderSubtitleFontAttributesProperty =
            registrar.Create("HeaderSubtitleFontAttributes", default(FontAttributes), RaiseChanged);
        public FontAttributes HeaderSubtitleFontAttributes {
            get { return (FontAttributes)GetValue(HeaderSubtitleFontAttributesProperty); }
            set { SetValue(HeaderSubtitleFontAttributesProperty, value); }
        }

        /// <summary>
        /// Backward and forward icon colors are separate properties, so each arrow can be colored
        /// on its own. Both default to null.
        /// </summary>
        public static readonly BindableProperty BackwardIconColorProperty =
            registrar.Create("BackwardIconColor", default(Color), RaiseChanged);
        public Color BackwardIconColor {
            get { return (Color)GetValue(BackwardIconColorProperty); }
            set { SetValue(BackwardIconColorProperty, value); }
        }

        public static readonly BindableProperty ForwardIconColorProperty =
            registrar.Create("ForwardIconColor", default(Color), RaiseChanged);
        public Color ForwardIconColor {
            get { return (Color)GetValue(ForwardIconColorProperty); }
            set { SetValue(ForwardIconColorProperty, value); }
        }

        /// <summary>
        /// Defaults to a null ImageSource, so no backward icon image is set here.
        /// </summary>
        public static readonly BindableProperty BackwardIconProperty =
            registrar.Create("BackwardIcon", default(ImageSource), RaiseChanged);
        public ImageSource BackwardIcon {
            get { return (ImageSource)GetValue(BackwardIconProperty); }
            set { SetValue(BackwardIconProperty, value); }
        }

        public static readonly BindableProperty ForwardIconProperty =
            registrar.Create("ForwardIcon", default(ImageSource), RaiseChanged);
        public ImageSource ForwardIcon {
            get { return (ImageSource)GetValue(ForwardIconProperty); }
            set { SetValue(ForwardIconProperty, value); }
        }

        /// <summary>
        /// Both the property and its wrapper are internal, so code outside this assembly cannot set
        /// it, while it still uses the same RaiseChanged callback as the public settings.
        /// </summary>
        internal static readonly BindableProperty PressedItemColorProperty =
            registrar.Create("PressedItemColor", default(Color), RaiseChanged);
        internal Color PressedItemColor {
            get { return (Color)GetValue(PressedItemColorProperty); }
            set { SetValue(PressedItemColorProperty, value); }
        }
    }
}
