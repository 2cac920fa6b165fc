using System;

namespace DevExpress.Maui.DataGrid.Internal {
    /// <summary>
    /// The grid's rows by visible index, as the platform view reads them: cell values and texts,
    /// group rows, errors and the total summary texts of a column.
    /// </summary>
    public interface IGridDataProvider {
        int VisibleRowCount { get; }
        Type GetColumnType(string fieldName);
        bool IsGroupRow(int visibleIndex);
        GroupRowData GetGroupRowData(int visibleIndex, GroupRowData cachedData = null);
        object GetCellValue(string fieldName, int visibleIndex);
        string GetCellDisplayText(string fieldName, int visibleIndex);
        string GetDisplayText(object value, string fieldName, int visibleIndex);
        string SetCellValue(string fieldName, int visibleIndex, object value);
        string GetCellErrorText(string fieldName, int visibleIndex);
        bool IsDataObjectSupportValidation();
        string[] GetTotalSummary(int columnVisibleIndex);
    }
}
