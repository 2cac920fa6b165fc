/*
 * Resolves DateEdit defaults, mainly for the calendar picker. Each DateEdit property is read
 * through GetValue with a theme color or a constant as the fallback.
 */
namespace DevExpress.Maui.Editors {
    using System;
    using System.Globalization;
    using Core;
    using Core.Internal;
    using Microsoft.Maui;
    using Microsoft.Maui.Graphics;

    public class DateEditActualAppearance : EditBaseActualAppearance {
        /// <summary>
        /// The constructor accepts any EditBase, but Element casts to DateEdit, so reading Element
        /// needs a DateEdit owner; any other owner throws InvalidCastException.
        /// </summary>
        internal DateEditActualAppearance(EditBase owner) : base(owner) { }
        protected override DateEdit Element => (DateEdit)base.Element;
        public Color PickerBackgroundColor => GetValue(DateEdit.PickerBackgroundColorProperty, ThemeManager.Theme.Scheme.SurfaceContainer);
        public Color PickerButtonBackgroundColor => GetValue(DateEdit.PickerButtonBackgroundColorProperty, Colors.Transparent);
        public Color PickerButtonPressedBackgroundColor => GetValue(DateEdit.PickerButtonPressedBackgroundColorProperty, ThemeManager.Theme.Scheme.SecondaryContainer);
        public Color PickerButtonTextColor => GetValue(DateEdit.PickerButtonTextColorProperty, ThemeManager.Theme.Scheme.Primary);
        public double PickerHorizontalCellSpacing => GetValue(DateEdit.PickerHorizontalCellSpacingProperty, 1d);
        public double PickerVerticalCellSpacing => GetValue(DateEdit.PickerVerticalCellSpacingProperty, 1d);
        public bool PickerShowTrailingDays => GetValue(DateEdit.PickerShowTrailingDaysProperty, false);
        /// <summary>
        /// A single-argument Thickness puts 14 on every side.
        /// </summary>
        static readonly Thickness DefaultPickerPadding = new Thickness(14);
        public Thickness PickerPadding => GetValue(DateEdit.PickerPaddingProperty, DefaultPickerPadding);
        /// <summary>
        /// This is static readonly, so the culture's first day of the week is captured once, when
        /// the type is initialized. Changing CurrentCulture afterwards does not change this
        /// default.
        /// </summary>
        static readonly DayOfWeek DefaultPickerFirstDayOfWeek = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
        public DayOfWeek PickerFirstDayOfWeek => GetValue(DateEdit.PickerFirstDayOfWeekProperty, DefaultPickerFirstDayOfWeek);
        public double PickerCellMinSize => GetValue(DateEdit.PickerCellMinSizeProperty, 44d);
        /// <summary>
        /// Falls back to the inherited IconColor, so the date icon follows the general icon color
        /// unless it is set separately.
        /// </summary>
        public Color DateIconColor => GetValue(DateEdit.DateIconColorProperty, IconColor);
        protected override IconVisibility GetClearVisibilityDefaultValue() => IconVisibility.Auto;
    }
}
