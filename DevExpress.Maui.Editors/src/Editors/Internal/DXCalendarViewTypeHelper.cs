/*
 * Maps the three calendar view types between the MAUI enum and the native iOS enum in both
 * directions, and throws for any other value.
 */
using System;

namespace DevExpress.Maui.Editors.Internal {
    /// <summary>
    /// Converts the calendar's view type between the MAUI control and the native calendar:
    /// month, year and decade views match one to one.
    /// </summary>
    static class DXCalendarViewTypeHelper {
        /// <summary>
        /// Native to MAUI: DecadeView gives Decade. ToNative reverses the mapping, so a round trip
        /// through both methods returns the value it started from.
        /// </summary>
        public static DXCalendarViewType ToXF(DevExpress.iOS.Editors.DXCalendarViewType viewType) {
            switch(viewType) {
                case DevExpress.iOS.Editors.DXCalendarViewType.MonthView: return DXCalendarViewType.Month;
                case DevExpress.iOS.Editors.DXCalendarViewType.YearView: return DXCalendarViewType.Year;
                case DevExpress.iOS.Editors.DXCalendarViewType.DecadeView: return DXCalendarViewType.Decade;
                // Any value outside the three, such as an integer cast to the enum, throws
                // ArgumentOutOfRangeException instead of falling back to some view.
                default: throw new ArgumentOutOfRangeException(nameof(viewType));
            }
        }
        public static DevExpress.iOS.Editors.DXCalendarViewType ToNative(DXCalendarViewType viewType) {
            switch(viewType) {
                case DXCalendarViewType.Month: return DevExpress.iOS.Editors.DXCalendarViewType.MonthView;
                case DXCalendarViewType.Year: return DevExpress.iOS.Editors.DXCalendarViewType.YearView;
                case DXCalendarViewType.Decade: return DevExpress.iOS.Editors.DXCalendarViewType.DecadeView;
                default: throw new ArgumentOutOfRangeException(nameof(viewType));
            }
        }
    }
}
