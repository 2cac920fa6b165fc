/*
 * Supplies localized format strings for group captions and month or year grouping intervals
 * through one shared instance, and forwards display-text formatting to the shared
 * DisplayTextHelper.
 */
namespace DevExpress.Maui.CollectionView.Internal {
    using System;
    using DevExpress.Maui.Core;
    using DevExpress.Maui.Core.Internal;

    public class ListViewDisplayFormatProvider {
        static ListViewDisplayFormatProvider instance;
        /// <summary>
        /// The instance is created on first access and reused by every later caller.
        /// </summary>
        public static ListViewDisplayFormatProvider Instance { get { return instance ?? (instance = new ListViewDisplayFormatProvider()); } }
    
        ListViewDisplayFormatProvider() {
        }

        /// <summary>
        /// Each of these getters asks the localizer on every read, so nothing is cached here.
        /// </summary>
        public string GroupIntervalMonthDisplayFormat { get { return CollectionViewLocalizer.GetString(CollectionViewStringId.GroupIntervalMonthDisplayFormat); } }
        public string GroupIntervalYearDisplayFormat { get { return CollectionViewLocalizer.GetString(CollectionViewStringId.GroupIntervalYearDisplayFormat); } }
        public string GroupCaptionDisplayFormat { get { return CollectionViewLocalizer.GetString(CollectionViewStringId.GroupCaptionDisplayFormat); } }
        public string OutlookIntervals { get { return CollectionViewLocalizer.GetString(CollectionViewStringId.OutlookIntervals); } }

        public string GetDisplayText(string displayFormat, object value) {
            return DisplayTextHelper.Instance.GetDisplayText(displayFormat, value);
        }
        public object Format(object value, string displayFormat) {
            return DisplayTextHelper.Instance.Format(value, displayFormat);
        }
        /// <summary>
        /// Turns a bare format into a composite one. Null or empty gives "{0}". "{0:d}" has "{0" at
        /// 0 and a '}' after it, so it is returned unchanged. "MMMM yyyy" has no "{0", so it
        /// becomes "{0:MMMM yyyy}".
        /// </summary>
        string CreateFormatString(string displayFormat) {
            if(string.IsNullOrEmpty(displayFormat)) return "{0}";
            int formatPos = displayFormat.IndexOf("{0");
            // IndexOf('}') finds the first '}' in the string, so a '}' that comes before "{0"
            // causes the format to be wrapped.
            if(formatPos >= 0 && displayFormat.IndexOf('}') > formatPos) return displayFormat;
            return "{0:" + displayFormat + "}";
        }
    }
}
