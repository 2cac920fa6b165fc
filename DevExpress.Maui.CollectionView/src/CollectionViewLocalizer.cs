/*
 * Supplies the default strings for the collection view. They are registered once in the static
 * constructor and read back by key through GetString.
 */
namespace DevExpress.Maui.CollectionView;

using DevExpress.Maui.Core;

public class CollectionViewLocalizer : ViewLocalizerBase<CollectionViewStringId> {
    static CollectionViewLocalizer() {
        // The interval captions are packed into one semicolon-separated string, and several of its
        // entries are left empty.
        AddString(CollectionViewStringId.OutlookIntervals, "Older;Last Month;Earlier this Month;Three Weeks Ago;Two Weeks Ago;Last Week;;;;;;;;Yesterday;Today;Tomorrow;;;;;;;;Next Week;Two Weeks Away;Three Weeks Away;Later this Month;Next Month;Beyond Next Month;");
        AddString(CollectionViewStringId.GroupIntervalMonthDisplayFormat, "{0}, {1}");
        AddString(CollectionViewStringId.GroupIntervalYearDisplayFormat, "{0}");
        AddString(CollectionViewStringId.GroupCaptionDisplayFormat, "{0}: {1}");
    }
    public static string GetString(CollectionViewStringId key) {
        string result;
        // A key with no registered string yields an empty string rather than null.
        if(!TryGetString(key, out result)) return string.Empty;
        return result;
    }
}
