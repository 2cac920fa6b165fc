/*
 * Lets the cross-platform grid push its state into a native grid view and send it commands.
 * Rebuild and the Update methods that take a DataGridView read their settings from that grid.
 * UpdateRows, UpdateRow and UpdateTotalSummaries take no grid argument. The view is disposable,
 * and IsDisposed lets a caller check its state before sending it further calls.
 */
using System;

namespace DevExpress.Maui.DataGrid.Internal {
    /// <summary>
    /// The platform grid view as DataGridView drives it (GridViewController on iOS): rebuilds,
    /// row and header updates, scrolling, in-place editing and the appearance settings.
    /// </summary>
    public interface IGridView : IDisposable {
        void Rebuild(DataGridView grid);
        void UpdateRows();
        void UpdateRow(int visibleIndex);
        void UpdateTemplateColumn(DataGridView grid);
        void UpdateHeaders(DataGridView grid);
        void UpdateHeaderSettings(DataGridView grid);
        void UpdateTotalSummaries();
        void UpdateTotalSummaryPanel(DataGridView grid);
        void UpdateRowSettings(DataGridView grid);
        void UpdateColumnLayout(DataGridView grid);
        void UpdateAppearance(DataGridView grid);
        void UpdateGridStyle(DataGridView grid);
        void UpdateSwipeItemsAppearance(DataGridView grid);
        void ScrollToRow(int index);
        void ScrollToColumn(int index);
        /// <summary>
        /// Code that must run after the move goes in the completion callback.
        /// </summary>
        void MoveRow(int fromIndex, int toIndex, Action completion);
        void EndRefreshing();
        void UpdatePullToRefresh(bool isActive);
        void UpdateLoadMore(bool isActive);
        bool OpenInplaceEditor(EditRowViewModel viewModel, int rowVisibleIndex, int columnIndex);
        bool CloseInplaceEditor(bool applyChanges);
        void SetFocusedRowIndex(int visibleIndex);
        void UpdateAllowCascadeUpdate(bool allowCascadeUpdate);
        void UpdateAllowVirtualHorizontalScrolling(bool value);
        void UpdateShowFilterRow(bool value);
        void UpdateShowFilterIcon(bool value);
        /// <summary>
        /// Unlike the grid-wide overload above, this one takes a nullable flag and a column index,
        /// so null can be passed for a single column.
        /// </summary>
        void UpdateShowFilterIcon(bool? value, int columnIndex);
        void UpdateFilterRowHeight(double value);
        void UpdateMaximumHeight(double value);
        void UpdateMaximumWidth(double value);
        void UpdateShouldRequestCustomCellAppearance(bool should);
        void SetReduceHeightToContent(bool reduceHeightToContent);
        bool IsDisposed();
    }
}
