/*
 * Observable list of column summaries. Its lookup scans in order and returns the first summary
 * that matches both field name and type, or null when none matches or the name is empty.
 */
namespace DevExpress.Maui.DataGrid {
    using DevExpress.Maui.Core;
    using DevExpress.Maui.Core.Internal;

    public class SummaryCollection : DXObservableCollection<GridColumnSummary> {
        
        internal GridColumnSummary GetColumnSummaryByFieldNameAndType(string fieldName, DataSummaryType type) {
            if(string.IsNullOrEmpty(fieldName) || Count == 0) return null;
            foreach(var summary in this) {
                if(summary.FieldName == fieldName && summary.Type == type)
                    return summary;
            }
            return null;
        }
    }
}
