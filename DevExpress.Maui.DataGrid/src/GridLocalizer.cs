/*
 * Registers the grid's default English strings for GridStringId keys in a static constructor.
 * Because of that constructor, the strings are in place before any static member of this class,
 * GetString included, is first used. GetString returns an empty string for keys with no registered
 * text.
 */
using DevExpress.Maui.Core;

namespace DevExpress.Maui.DataGrid {
    public class GridLocalizer : ViewLocalizerBase<GridStringId> {
        static GridLocalizer() {
            // One semicolon-separated string; the empty entries between names are part of the
            // stored value.
            AddString(GridStringId.GridOutlookIntervals, "Older;Last Month;Earlier this Month;Three Weeks Ago;Two Weeks Ago;Last Week;;;;;;;;Yesterday;Today;Tomorrow;;;;;;;;Next Week;Two Weeks Away;Three Weeks Away;Later this Month;Next Month;Beyond Next Month;");
            AddString(GridStringId.EditorFormPage_Save, "Save");
            AddString(GridStringId.EditorFormPage_EditValues, "Edit Values");
            AddString(GridStringId.TotalSummaryDisplayFormat, "{0}={2}");
            AddString(GridStringId.GroupSummaryCountDisplayFormat, "{0}={2}");
            AddString(GridStringId.GroupCaptionDisplayFormat, "{0}: {1}");
            AddString(GridStringId.GroupSummaryShortDisplayFormat, "{0}: {1}");
            AddString(GridStringId.GroupSummaryDisplayFormat, "{1}: {0}={2}");
            AddString(GridStringId.GroupIntervalYearDisplayFormat, "{0}");
            AddString(GridStringId.GroupIntervalMonthDisplayFormat, "{0}, {1}");

            // The "none" summary caption is a single space, not an empty string.
            AddString(GridStringId.Caption_SummaryNone, " ");
            AddString(GridStringId.Caption_SummarySum, "SUM");
            AddString(GridStringId.Caption_SummaryMin, "MIN");
            AddString(GridStringId.Caption_SummaryMax, "MAX");
            AddString(GridStringId.Caption_SummaryCount, "COUNT");
            AddString(GridStringId.Caption_SummaryAverage, "AVG");
            AddString(GridStringId.Caption_SummaryCustom, "VAL");
        }
        /// <summary>
        /// Hides the base GetString. A key that TryGetString cannot find yields string.Empty, never
        /// null.
        /// </summary>
        public new static string GetString(GridStringId key) {
            string text;
            if(!TryGetString(key, out text)) return string.Empty;
            return text;
        }
    }
}
