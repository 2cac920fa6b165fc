/*
 * Resolves the effective appearance of a DXCalendar, with each public property returning one final
 * color, font, size, icon, padding or format string. Most properties call the inherited GetValue
 * with a bindable property key and a fallback value. The key is read either from the calendar
 * itself or from one of its appearance objects: header, day cell, day-of-week cell, month cell or
 * year cell. Fallbacks come from the current ThemeManager color scheme, from fixed constants, or
 * from the property's own declared DefaultValue. Each public property is expression-bodied, so
 * nothing is cached and the theme scheme is read again on every access.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    public class DXCalendarActualAppearance : EditorsActualAppearance {
        /// <summary>
        /// Narrows the inherited element to DXCalendar so the calendar's appearance objects can be
        /// reached. The cast throws InvalidCastException if the base element is any other type.
        /// </summary>
        protected override DXCalendar Element => (DXCalendar)base.Element;

        /// <summary>
        /// Thickness is a struct, so sharing these static instances across all calendars hands each
        /// caller its own copy. The two paddings are fixed values with no bindable property behind
        /// them.
        /// </summary>
        static readonly Thickness DefaultCellPadding = new Thickness(2);
        static readonly Thickness DefaultLargeCellPadding = new Thickness(8);
        

        /// <summary>
        /// Created once per appearance instance by the auto-property initializer and reused as the
        /// fallback in BackwardIcon. A new pair of image sources is therefore made for every
        /// calendar.
        /// </summary>
        ImageSource DefaultBackwardIcon { get; } = ImageSource.FromFile("backward");
        ImageSource DefaultForwardIcon { get; } = ImageSource.FromFile("forward");        

        /// <summary>
        /// Internal, so only code inside this assembly can build the appearance object for a
        /// calendar.
        /// </summary>
        internal DXCalendarActualAppearance(DXCalendar owner) : base(owner) { }


        /// <summary>
        /// Reads the calendar's own BackgroundColor rather than an appearance object's.
        /// SurfaceContainer is the fallback and is taken from whichever theme is current when the
        /// property is read.
        /// </summary>
        public Color BackgroundColor => GetValue<Color>(VisualElement.BackgroundColorProperty, ThemeManager.Theme.Scheme.SurfaceContainer);

        /// <summary>
        /// The header icon colors and icons are resolved from HeaderAppearance, with OnPrimary as
        /// the color fallback. This matches the header title and subtitle text fallbacks further
        /// down.
        /// </summary>
        public Color BackwardIconColor => GetValue<Color>(Element.HeaderAppearance, CalendarHeaderAppearance.BackwardIconColorProperty, ThemeManager.Theme.Scheme.OnPrimary);
        public Color ForwardIconColor => GetValue<Color>(Element.HeaderAppearance, CalendarHeaderAppearance.ForwardIconColorProperty, ThemeManager.Theme.Scheme.OnPrimary);
        /// <summary>
        /// Falls back to the per-instance default icons, so the header always receives an
        /// ImageSource unless GetValue returns a null one from the appearance object.
        /// </summary>
        public ImageSource BackwardIcon => GetValue<ImageSource>(Element.HeaderAppearance, CalendarHeaderAppearance.BackwardIconProperty, DefaultBackwardIcon);
        public ImageSource ForwardIcon => GetValue<ImageSource>(Element.HeaderAppearance, CalendarHeaderAppearance.ForwardIconProperty, DefaultForwardIcon);
        /// <summary>
        /// The generic type is inferred from Colors.Transparent, so no explicit type argument is
        /// needed here.
        /// </summary>
        public Color PressedItemColor => GetValue(Element.HeaderAppearance, CalendarHeaderAppearance.PressedItemColorProperty, Colors.Transparent);
       

        // Grid

        public double CellMinSize => GetValue(DXCalendar.CellMinSizeProperty, 50.0);
        /// <summary>
        /// The default horizontal spacing (4.0) is four times the vertical spacing (1.0), so cells
        /// sit further apart side by side than row to row.
        /// </summary>
        public double HorizontalCellSpacing => GetValue(DXCalendar.HorizontalCellSpacingProperty, 4.0);
        public double VerticalCellSpacing => GetValue(DXCalendar.VerticalCellSpacingProperty, 1.0);

        /// <summary>
        /// Unlike CellPadding and LargeCellPadding below, the outer padding comes from a bindable
        /// property and can be overridden, with 14 on every side as the fallback.
        /// </summary>
        public Thickness Padding => GetValue(DXCalendar.PaddingProperty, new Thickness(14));
        public Thickness CellPadding => DefaultCellPadding;
        public Thickness LargeCellPadding => DefaultLargeCellPadding;


        // DayCell

        public Color DayCellBackgroundColor => GetValue(Element.DayCellAppearance, CalendarCellAppearance.BackgroundColorProperty, Colors.Transparent);
        /// <summary>
        /// The same CalendarCellAppearance keys are read here from DayCellAppearance and later from
        /// the month and year appearance objects. The keys are shared, and the object passed in
        /// decides which cell kind is styled.
        /// </summary>
        public Color DayCellTextColor => GetValue(Element.DayCellAppearance, CalendarCellAppearance.TextColorProperty, ThemeManager.Theme.Scheme.OnSurface);
        public Color DayCellSelectedBackgroundColor => GetValue(Element.DayCellAppearance, CalendarSelectableCellAppearance.SelectedBackgroundColorProperty, Colors.Transparent);
        /// <summary>
        /// Selected cells draw an ellipse in the scheme's Primary color behind OnPrimary text,
        /// while the cell background itself stays transparent by default.
        /// </summary>
        public Color DayCellSelectedEllipseBackgroundColor => GetValue(Element.DayCellAppearance, CalendarSelectableCellAppearance.SelectedEllipseBackgroundColorProperty, ThemeManager.Theme.Scheme.Primary);
        public Color DayCellSelectedTextColor => GetValue(Element.DayCellAppearance, CalendarSelectableCellAppearance.SelectedTextColorProperty, ThemeManager.Theme.Scheme.OnPrimary);
        public Color DayCellDisabledBackgroundColor => GetValue(Element.DayCellAppearance, CalendarSelectableCellAppearance.DisabledBackgroundColorProperty, Colors.Transparent);
        /// <summary>
        /// The disabled text fallback is OnSurface passed through OverrideAlpha(0.38). The same
        /// expression is used for month and year cells, so disabled cells of all three kinds fall
        /// back to one color.
        /// </summary>
        public Color DayCellDisabledTextColor => GetValue(Element.DayCellAppearance, CalendarSelectableCellAppearance.DisabledTextColorProperty, ThemeManager.Theme.Scheme.OnSurface.OverrideAlpha(0.38));
        
        /// <summary>
        /// The Today properties exist only for day cells, through CalendarDayCellAppearance keys.
        /// Month and year cells have no today state.
        /// </summary>
        public Color DayCellTodayBackgroundColor => GetValue(Element.DayCellAppearance, CalendarDayCellAppearance.TodayBackgroundColorProperty, Colors.Transparent);
        /// <summary>
        /// OnSurface with OverrideAlpha(0.08) is much fainter than the 0.38 used for disabled text,
        /// so the today ellipse stays a light tint by default.
        /// </summary>
        public Color DayCellTodayEllipseBackgroundColor => GetValue(Element.DayCellAppearance, CalendarDayCellAppearance.TodayEllipseBackgroundColorProperty, ThemeManager.Theme.Scheme.OnSurface.OverrideAlpha(0.08));
        public Color DayCellTodayTextColor => GetValue(Element.DayCellAppearance, CalendarDayCellAppearance.TodayTextColorProperty, ThemeManager.Theme.Scheme.OnSurface);
        
        
        /// <summary>
        /// The fallback is null, so the result can be null when no family is set and callers must
        /// handle that. The explicit type argument is needed because a bare null gives GetValue no
        /// type to infer.
        /// </summary>
        public string DayCellFontFamily => GetValue<string>(Element.DayCellAppearance, CalendarCellAppearance.FontFamilyProperty, null);
        /// <summary>
        /// Normal, selected, today and disabled day-cell sizes each fall back to 16.0
        /// independently. Changing one state's size does not change the others.
        /// </summary>
        public double DayCellFontSize => GetValue(Element.DayCellAppearance, CalendarCellAppearance.FontSizeProperty, 16.0);
        public string DayCellSelectedFontFamily => GetValue<string>(Element.DayCellAppearance, CalendarSelectableCellAppearance.SelectedFontFamilyProperty, null);
        public double DayCellSelectedFontSize => GetValue(Element.DayCellAppearance, CalendarSelectableCellAppearance.SelectedFontSizeProperty, 16.0);
        public string DayCellTodayFontFamily => GetValue<string>(Element.DayCellAppearance, CalendarDayCellAppearance.TodayFontFamilyProperty, null);
        public double DayCellTodayFontSize => GetValue(Element.DayCellAppearance, CalendarDayCellAppearance.TodayFontSizeProperty, 16.0);
        public string DayCellDisabledFontFamily => GetValue<string>(Element.DayCellAppearance, CalendarSelectableCellAppearance.DisabledFontFamilyProperty, null);
        /// <summary>
        /// Bypasses GetValue. When DayCellAppearance is null, the result is the bindable property's
        /// declared DefaultValue; otherwise the object's FontAttributes value is used as is. The
        /// null-coalescing result is typed as object, hence the cast back to FontAttributes.
        /// </summary>
        public FontAttributes DayCellFontAttributes => (FontAttributes)(Element.DayCellAppearance?.FontAttributes ?? CalendarCellAppearance.FontAttributesProperty.DefaultValue);
        public double DayCellDisabledFontSize => GetValue(Element.DayCellAppearance, CalendarSelectableCellAppearance.DisabledFontSizeProperty, 16.0);
        public FontAttributes DayCellDisabledFontAttributes => (FontAttributes)(Element.DayCellAppearance?.DisabledFontAttributes ?? CalendarSelectableCellAppearance.DisabledFontAttributesProperty.DefaultValue);
        public FontAttributes DayCellSelectedFontAttributes => (FontAttributes)(Element.DayCellAppearance?.SelectedFontAttributes ?? CalendarSelectableCellAppearance.SelectedFontAttributesProperty.DefaultValue);
        /// <summary>
        /// Today attributes follow the same null-conditional pattern, with the default taken from
        /// CalendarDayCellAppearance rather than the selectable-cell class.
        /// </summary>
        public FontAttributes DayCellTodayFontAttributes => (FontAttributes)(Element.DayCellAppearance?.TodayFontAttributes ?? CalendarDayCellAppearance.TodayFontAttributesProperty.DefaultValue);        

        // DayOfWeekCell

        public Color DayOfWeekCellBackgroundColor => GetValue(Element.DayOfWeekCellAppearance, CalendarCellAppearance.BackgroundColorProperty, Colors.Transparent);
        /// <summary>
        /// Day-of-week labels fall back to OnSurfaceVariant and 14.0, so by default they are
        /// smaller and use a different scheme color than the 16.0 OnSurface day numbers.
        /// </summary>
        public Color DayOfWeekCellTextColor => GetValue(Element.DayOfWeekCellAppearance, CalendarCellAppearance.TextColorProperty, ThemeManager.Theme.Scheme.OnSurfaceVariant);
        public double DayOfWeekCellFontSize => GetValue(Element.DayOfWeekCellAppearance, CalendarCellAppearance.FontSizeProperty, 14.0);
        /// <summary>
        /// The (string)null cast does the same job as GetValue&lt;string&gt; above: it gives the
        /// null fallback a type so the generic argument can be inferred.
        /// </summary>
        public string DayOfWeekCellFontFamily => GetValue(Element.DayOfWeekCellAppearance, CalendarCellAppearance.FontFamilyProperty, (string)null);
        /// <summary>
        /// Unlike the day, month and year cells, day-of-week attributes go through GetValue with an
        /// explicit Bold fallback instead of the property's DefaultValue.
        /// </summary>
        public FontAttributes DayOfWeekCellFontAttributes => GetValue(Element.DayOfWeekCellAppearance, CalendarCellAppearance.FontAttributesProperty, FontAttributes.Bold);


        // MonthCell

        public Color MonthCellBackgroundColor => GetValue(Element.MonthCellAppearance, CalendarCellAppearance.BackgroundColorProperty, Colors.Transparent);
        /// <summary>
        /// Month cells mirror the day cell set without the today variants. All fallbacks repeat the
        /// day cell ones, so a theme change affects both grids alike.
        /// </summary>
        public Color MonthCellTextColor => GetValue(Element.MonthCellAppearance, CalendarCellAppearance.TextColorProperty, ThemeManager.Theme.Scheme.OnSurface);
        public Color MonthCellSelectedBackgroundColor => GetValue(Element.MonthCellAppearance, CalendarSelectableCellAppearance.SelectedBackgroundColorProperty, Colors.Transparent);
        public Color MonthCellSelectedEllipseBackgroundColor => GetValue(Element.MonthCellAppearance, CalendarSelectableCellAppearance.SelectedEllipseBackgroundColorProperty, ThemeManager.Theme.Scheme.Primary);
        public Color MonthCellSelectedTextColor => GetValue(Element.MonthCellAppearance, CalendarSelectableCellAppearance.SelectedTextColorProperty, ThemeManager.Theme.Scheme.OnPrimary);
        public Color MonthCellDisabledBackgroundColor => GetValue(Element.MonthCellAppearance, CalendarSelectableCellAppearance.DisabledBackgroundColorProperty, Colors.Transparent);
        public Color MonthCellDisabledTextColor => GetValue(Element.MonthCellAppearance, CalendarSelectableCellAppearance.DisabledTextColorProperty, ThemeManager.Theme.Scheme.OnSurface.OverrideAlpha(0.38));
        public string MonthCellFontFamily => GetValue<string>(Element.MonthCellAppearance, CalendarCellAppearance.FontFamilyProperty, null);
        public double MonthCellFontSize => GetValue(Element.MonthCellAppearance, CalendarCellAppearance.FontSizeProperty, 16.0);
        public string MonthCellSelectedFontFamily => GetValue<string>(Element.MonthCellAppearance, CalendarSelectableCellAppearance.SelectedFontFamilyProperty, null);
        public double MonthCellSelectedFontSize => GetValue(Element.MonthCellAppearance, CalendarSelectableCellAppearance.SelectedFontSizeProperty, 16.0);
        public string MonthCellDisabledFontFamily => GetValue<string>(Element.MonthCellAppearance, CalendarSelectableCellAppearance.DisabledFontFamilyProperty, null);
        public double MonthCellDisabledFontSize => GetValue(Element.MonthCellAppearance, CalendarSelectableCellAppearance.DisabledFontSizeProperty, 16.0);
        /// <summary>
        /// Same null-conditional pattern as the day cell attributes. A missing MonthCellAppearance
        /// yields the declared DefaultValue of each key.
        /// </summary>
        public FontAttributes MonthCellFontAttributes => (FontAttributes)(Element.MonthCellAppearance?.FontAttributes ?? CalendarCellAppearance.FontAttributesProperty.DefaultValue);
        public FontAttributes MonthCellDisabledFontAttributes => (FontAttributes)(Element.MonthCellAppearance?.DisabledFontAttributes ?? CalendarSelectableCellAppearance.DisabledFontAttributesProperty.DefaultValue);
        public FontAttributes MonthCellSelectedFontAttributes => (FontAttributes)(Element.MonthCellAppearance?.SelectedFontAttributes ?? CalendarSelectableCellAppearance.SelectedFontAttributesProperty.DefaultValue);


        // YearCell

        public Color YearCellBackgroundColor => GetValue(Element.YearCellAppearance, CalendarCellAppearance.BackgroundColorProperty, Colors.Transparent);
        /// <summary>
        /// Year cells repeat the month cell fallbacks exactly. Any change to a fallback here has to
        /// be made in all three cell sections to keep them consistent.
        /// </summary>
        public Color YearCellTextColor => GetValue(Element.YearCellAppearance, CalendarCellAppearance.TextColorProperty, ThemeManager.Theme.Scheme.OnSurface);
        public Color YearCellSelectedBackgroundColor => GetValue(Element.YearCellAppearance, CalendarSelectableCellAppearance.SelectedBackgroundColorProperty, Colors.Transparent);
        public Color YearCellSelectedEllipseBackgroundColor => GetValue(Element.YearCellAppearance, CalendarSelectableCellAppearance.SelectedEllipseBackgroundColorProperty, ThemeManager.Theme.Scheme.Primary);
        public Color YearCellSelectedTextColor => GetValue(Element.YearCellAppearance, CalendarSelectableCellAppearance.SelectedTextColorProperty, ThemeManager.Theme.Scheme.OnPrimary);
        public Color YearCellDisabledBackgroundColor => GetValue(Element.YearCellAppearance, CalendarSelectableCellAppearance.DisabledBackgroundColorProperty, Colors.Transparent);
        public Color YearCellDisabledTextColor => GetValue(Element.YearCellAppearance, CalendarSelectableCellAppearance.DisabledTextColorProperty, ThemeManager.Theme.Scheme.OnSurface.OverrideAlpha(0.38));
        public string YearCellFontFamily => GetValue<string>(Element.YearCellAppearance, CalendarCellAppearance.FontFamilyProperty, null);
        public double YearCellFontSize => GetValue(Element.YearCellAppearance, CalendarCellAppearance.FontSizeProperty, 16.0);
        public string YearCellSelectedFontFamily => GetValue<string>(Element.YearCellAppearance, CalendarSelectableCellAppearance.SelectedFontFamilyProperty, null);
        public double YearCellSelectedFontSize => GetValue(Element.YearCellAppearance, CalendarSelectableCellAppearance.SelectedFontSizeProperty, 16.0);
        public string YearCellDisabledFontFamily => GetValue<string>(Element.YearCellAppearance, CalendarSelectableCellAppearance.DisabledFontFamilyProperty, null);
        public double YearCellDisabledFontSize => GetValue(Element.YearCellAppearance, CalendarSelectableCellAppearance.DisabledFontSizeProperty, 16.0);
        /// <summary>
        /// A missing YearCellAppearance falls back to each key's declared DefaultValue, as for
        /// month and day cells.
        /// </summary>
        public FontAttributes YearCellFontAttributes => (FontAttributes)(Element.YearCellAppearance?.FontAttributes ?? CalendarCellAppearance.FontAttributesProperty.DefaultValue);
        public FontAttributes YearCellDisabledFontAttributes => (FontAttributes)(Element.YearCellAppearance?.DisabledFontAttributes ?? CalendarSelectableCellAppearance.DisabledFontAttributesProperty.DefaultValue);
        public FontAttributes YearCellSelectedFontAttributes => (FontAttributes)(Element.YearCellAppearance?.SelectedFontAttributes ?? CalendarSelectableCellAppearance.SelectedFontAttributesProperty.DefaultValue);

        // Header

        public Color HeaderBackgroundColor => GetValue(Element.HeaderAppearance, CalendarHeaderAppearance.BackgroundColorProperty, ThemeManager.Theme.Scheme.Primary);
        public Color HeaderTitleTextColor => GetValue(Element.HeaderAppearance, CalendarHeaderAppearance.HeaderTitleTextColorProperty, ThemeManager.Theme.Scheme.OnPrimary);
        public Color HeaderSubtitleTextColor => GetValue(Element.HeaderAppearance, CalendarHeaderAppearance.HeaderSubtitleTextColorProperty, ThemeManager.Theme.Scheme.OnPrimary);
        /// <summary>
        /// The fallback is the bindable property's own DefaultValue, cast to string. The cast
        /// throws if that default is a non-string object.
        /// </summary>
        public string MonthViewHeaderTitleStringFormat => GetValue<string>(Element.HeaderAppearance, CalendarHeaderAppearance.MonthViewHeaderTitleStringFormatProperty, (string)CalendarHeaderAppearance.MonthViewHeaderTitleStringFormatProperty.DefaultValue);
        public string YearViewHeaderTitleStringFormat => GetValue<string>(Element.HeaderAppearance, CalendarHeaderAppearance.YearViewHeaderTitleStringFormatProperty, (string)CalendarHeaderAppearance.YearViewHeaderTitleStringFormatProperty.DefaultValue);
        public string DecadeViewHeaderTitleStringFormat => GetValue<string>(Element.HeaderAppearance, CalendarHeaderAppearance.DecadeViewHeaderTitleStringFormatProperty, (string)CalendarHeaderAppearance.DecadeViewHeaderTitleStringFormatProperty.DefaultValue);
        
        /// <summary>
        /// The subtitle format follows the same pattern as the three view-specific title formats
        /// above it, but is shared by all views.
        /// </summary>
        public string HeaderSubtitleStringFormat => GetValue<string>(Element.HeaderAppearance, CalendarHeaderAppearance.HeaderSubtitleStringFormatProperty, (string)CalendarHeaderAppearance.HeaderSubtitleStringFormatProperty.DefaultValue);
        public string HeaderTitleFontFamily => GetValue<string>(Element.HeaderAppearance, CalendarHeaderAppearance.HeaderTitleFontFamilyProperty, null);
        public string HeaderSubtitleFontFamily => GetValue<string>(Element.HeaderAppearance, CalendarHeaderAppearance.HeaderSubtitleFontFamilyProperty, null);
        /// <summary>
        /// With the defaults, the title (26.0, Bold) is almost twice the size of the subtitle
        /// (14.0, no attributes).
        /// </summary>
        public double HeaderTitleFontSize => GetValue(Element.HeaderAppearance, CalendarHeaderAppearance.HeaderTitleFontSizeProperty, 26.0);
        public double HeaderSubtitleFontSize => GetValue(Element.HeaderAppearance, CalendarHeaderAppearance.HeaderSubtitleFontSizeProperty, 14.0);
        public FontAttributes HeaderTitleFontAttributes => GetValue(Element.HeaderAppearance, CalendarHeaderAppearance.HeaderTitleFontAttributesProperty, FontAttributes.Bold);
        /// <summary>
        /// FontAttributes.None is the fallback, so the subtitle is drawn plain unless
        /// HeaderAppearance sets a value.
        /// </summary>
        public FontAttributes HeaderSubtitleFontAttributes => GetValue(Element.HeaderAppearance, CalendarHeaderAppearance.HeaderSubtitleFontAttributesProperty, FontAttributes.None);
    }
}
