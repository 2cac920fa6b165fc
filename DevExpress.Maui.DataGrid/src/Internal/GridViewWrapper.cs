/*
 * Coalesces update requests for a platform grid view into one deferred pass on the grid's
 * dispatcher. Each public Update, Rebuild, scroll or focus call sets a dirty flag, storing its
 * argument where one is needed, and queues at most one DoInvalidate. DoInvalidate applies every
 * set flag to the view in a fixed order and clears it. BeginUpdate and EndUpdate hold off both
 * queuing and the pass, and EndUpdate schedules a pass for the flags gathered meanwhile.
 * Operations that need a current view flush pending flags synchronously first; UpdateRow and the
 * per-column filter icon go straight to the view.
 */
using System;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.DataGrid.Internal {
    class GridViewWrapper : IDisposable {
        readonly DataGridView grid;
        readonly IGridView view;
        /// <summary>
        /// Is true while a pass is queued on the dispatcher, so a burst of requests produces only
        /// one dispatched DoInvalidate.
        /// </summary>
        bool invalidate;
        bool disposed;
        /// <summary>
        /// When set, a full rebuild supersedes most of the update flags below, and DoInvalidate
        /// clears them before processing.
        /// </summary>
        bool rebuild;
        bool scrollToColumn;
        bool scrollToRow;
        bool focusedRowIndex;
        bool updateAppearance;
        bool updateColumnLayout;
        bool updateGridStyle;
        bool updateHeaders;
        bool updateHeaderSettings;
        bool updateRows;
        bool updateRowSettings;
        bool updateTotalSummaries;
        bool updateTotalSummaryPanel;
        bool updateShowFilterIcon;
        bool updateShowFilterRow;
        bool updateSwipeItemsAppearance;
        bool updateShouldRequestCustomCellAppearance;
        bool updateReduceHeightToContent;
        bool updateAllowCascadeUpdate;
        bool updateAllowVirtualHorizontalScrolling;
        bool updateFilterRowHeight;
        bool updateMaximumWidth;
        bool updateMaximumHeight;
        bool updateLoadMore;
        bool updatePullToRefresh;
        bool updateTemplateColumn;
        /// <summary>
        /// Only the latest stored value is used. ScrollToRow(3) followed by ScrollToRow(7) before
        /// the pass runs scrolls once, to row 7.
        /// </summary>
        int scrollToColumnValue;
        int scrollToRowValue;
        int focusedRowIndexValue;
        internal IGridView RealView => view;
        readonly Locker invalidateLocker = new Locker();
        public GridViewWrapper(DataGridView grid, IGridView view) {
            this.grid = grid;
            this.view = view;
        }
        void DoInvalidate() {
            // When the wrapper is disposed or the locker is held, the pass returns without
            // clearing any flag, so the requests remain for a later pass.
            if (IsDisposed() || invalidateLocker) return;
            // The template column, scroll and focus flags are not cleared here, so they still run
            // after a rebuild.
            if (rebuild) {
                updateShouldRequestCustomCellAppearance = false;
                updateAppearance = false;
                updateColumnLayout = false;
                updateGridStyle = false;
                updateHeaders = false;
                updateHeaderSettings = false;
                updateRows = false;
                updateRowSettings = false;
                updateTotalSummaries = false;
                updateTotalSummaryPanel = false;
                updateShowFilterIcon = false;
                updateShowFilterRow = false;
                updateSwipeItemsAppearance = false;
                updateReduceHeightToContent = false;
                updateAllowCascadeUpdate = false;
                updateAllowVirtualHorizontalScrolling = false;
                updateFilterRowHeight = false;
                updateMaximumHeight = false;
                updateMaximumWidth = false;
                updateLoadMore = false;
                updatePullToRefresh = false;
            }
            // Rebuild runs first so that the later calls act on the rebuilt view. Scrolling and
            // focusing come last, after layout, rows and summaries have been updated.
            ProcessFlag(ref rebuild, () => {
                view.Rebuild(grid);
            });
            ProcessFlag(ref updateShouldRequestCustomCellAppearance, () => {
                view.UpdateShouldRequestCustomCellAppearance(grid.ShouldRaiseCustomCellAppearance);
            });
            ProcessFlag(ref updateAppearance, () => {
                view.UpdateAppearance(grid);
            });
            ProcessFlag(ref updateColumnLayout, () => {
                view.UpdateColumnLayout(grid);
            });
            ProcessFlag(ref updateGridStyle, () => {
                view.UpdateGridStyle(grid);
            });
            ProcessFlag(ref updateHeaders, () => {
                view.UpdateHeaders(grid);
            });
            ProcessFlag(ref updateHeaderSettings, () => {
                view.UpdateHeaderSettings(grid);
            });
            ProcessFlag(ref updateRows, () => {
                view.UpdateRows();
            });
            ProcessFlag(ref updateRowSettings, () => {
                view.UpdateRowSettings(grid);
            });
            ProcessFlag(ref updateTotalSummaries, () => {
                view.UpdateTotalSummaries();
            });
            ProcessFlag(ref updateTotalSummaryPanel, () => {
                view.UpdateTotalSummaryPanel(grid);
            });
            ProcessFlag(ref updateShowFilterIcon, () => {
                view.UpdateShowFilterIcon(grid.ShowFilterIcon);
            });
            ProcessFlag(ref updateShowFilterRow, () => {
                view.UpdateShowFilterRow(grid.ShowAutoFilterRow);
            });
            ProcessFlag(ref updateSwipeItemsAppearance, () => {
                view.UpdateSwipeItemsAppearance(grid);
            });
            ProcessFlag(ref updateReduceHeightToContent, () => {
                view.SetReduceHeightToContent(grid.ReduceHeightToContent);
            });
            ProcessFlag(ref updateAllowCascadeUpdate, () => {
                view.UpdateAllowCascadeUpdate(grid.AllowCascadeUpdate);
            });
            ProcessFlag(ref updateAllowVirtualHorizontalScrolling, () => {
                view.UpdateAllowVirtualHorizontalScrolling(grid.AllowVirtualHorizontalScrolling);
            });
            ProcessFlag(ref updateFilterRowHeight, () => {
                view.UpdateFilterRowHeight(grid.AutoFilterRowHeight);
            });
            ProcessFlag(ref updateMaximumHeight, () => {
                view.UpdateMaximumHeight(grid.MaximumHeightRequest);
            });
            ProcessFlag(ref updateMaximumWidth, () => {
                view.UpdateMaximumWidth(grid.MaximumWidthRequest);
            });
            ProcessFlag(ref updateLoadMore, () => {
                view.UpdateLoadMore(grid.IsLoadMoreEnabled);
            });
            ProcessFlag(ref updatePullToRefresh, () => {
                view.UpdatePullToRefresh(grid.IsPullToRefreshEnabled);
            });
            ProcessFlag(ref updateTemplateColumn, () => {
                view.UpdateTemplateColumn(grid);
            });
            ProcessFlag(ref scrollToColumn, () => {
                view.ScrollToColumn(scrollToColumnValue);
            });
            ProcessFlag(ref scrollToRow, () => {
                view.ScrollToRow(scrollToRowValue);
            });
            ProcessFlag(ref focusedRowIndex, () => {
                view.SetFocusedRowIndex(focusedRowIndexValue);
            });
        }
        /// <summary>
        /// The flag is set even while updates are locked, so the pass scheduled by EndUpdate still
        /// applies it.
        /// </summary>
        void Invalidate(ref bool flag) {
            flag = true;
            InvalidateCore();
        }
        void InvalidateCore() {
            if (invalidate || invalidateLocker) return;
            invalidate = true;
            // If Dispatch reports that nothing was queued, invalidate is reset; otherwise every
            // later request would return early and never schedule a pass.
            if (!grid.Dispatcher.Dispatch(() => {
                DoInvalidate();
                invalidate = false;
            })) {
                invalidate = false;
            }
        }
        /// <summary>
        /// Pairs with EndUpdate. Between the two calls, requests only accumulate flags.
        /// </summary>
        public void BeginUpdate() {
            invalidateLocker.Lock();
        }
        /// <summary>
        /// Unlocks and then schedules a pass; the pass applies every flag set during the locked
        /// period.
        /// </summary>
        public void EndUpdate() {
            invalidateLocker.Unlock();
            InvalidateCore();
        }
        /// <summary>
        /// The view is disposed before disposed is set. Passes that run afterwards return early in
        /// DoInvalidate.
        /// </summary>
        public void Dispose() {
            view.Dispose();
            disposed = true;
        }
        public void Rebuild() {
            Invalidate(ref rebuild);
        }
        public void ScrollToColumn(int index) {
            scrollToColumnValue = index;
            Invalidate(ref scrollToColumn);
        }
        public void ScrollToRow(int index) {
            scrollToRowValue = index;
            Invalidate(ref scrollToRow);
        }
        public void SetFocusedRowIndex(int visibleIndex) {
            focusedRowIndexValue = visibleIndex;
            Invalidate(ref focusedRowIndex);
        }
        public void UpdateAppearance() {
            Invalidate(ref updateAppearance);
        }
        public void UpdateColumnLayout() {
            Invalidate(ref updateColumnLayout);
        }
        public void UpdateGridStyle() {
            Invalidate(ref updateGridStyle);
        }
        public void UpdateHeaders() {
            Invalidate(ref updateHeaders);
        }
        public void UpdateHeaderSettings() {
            Invalidate(ref updateHeaderSettings);
        }
        public void UpdateRows() {
            Invalidate(ref updateRows);
        }
        public void UpdateRowSettings() {
            Invalidate(ref updateRowSettings);
        }
        public void UpdateTotalSummaries() {
            Invalidate(ref updateTotalSummaries);
        }
        public void UpdateTotalSummaryPanel() {
            Invalidate(ref updateTotalSummaryPanel);
        }
        public void UpdateSwipeItemsAppearance() {
            Invalidate(ref updateSwipeItemsAppearance);
        }
        public void UpdateShowFilterIcon() {
            Invalidate(ref updateShowFilterIcon);
        }
        public void UpdateShowFilterRow() {
            Invalidate(ref updateShowFilterRow);
        }
        public void UpdateShouldRequestCustomCellAppearance() {
            Invalidate(ref updateShouldRequestCustomCellAppearance);
        }
        public void UpdateReduceHeightToContent() {
            Invalidate(ref updateReduceHeightToContent);
        }
        public void UpdateAllowCascadeUpdate() {
            Invalidate(ref updateAllowCascadeUpdate);
        }
        public void UpdateAllowVirtualHorizontalScrolling() {
            Invalidate(ref updateAllowVirtualHorizontalScrolling);
        }
        public void UpdateFilterRowHeight() {
            Invalidate(ref updateFilterRowHeight);
        }
        public void UpdateMaximumWidth() {
            Invalidate(ref updateMaximumWidth);
        }
        public void UpdateMaximumHeight() {
            Invalidate(ref updateMaximumHeight);
        }
        public void UpdateLoadMore() {
            Invalidate(ref updateLoadMore);
        }
        public void UpdatePullToRefresh() {
            Invalidate(ref updatePullToRefresh);
        }
        /// <summary>
        /// Bypasses batching, so this per-column change reaches the view immediately, even between
        /// BeginUpdate and EndUpdate.
        /// </summary>
        public void UpdateShowFilterIcon(bool? value, int columnIndex) {
            view.UpdateShowFilterIcon(value, columnIndex);
        }
        public void UpdateRow(int visibleIndex) {
            view.UpdateRow(visibleIndex);
        }
        public void UpdateTemplateColumn() {
            Invalidate(ref updateTemplateColumn);
        }
        public void MoveRow(int fromIndex, int toIndex, Action completion) {
            // Applies pending flags synchronously so the move acts on a view that reflects earlier
            // requests. A pass already queued will find those flags cleared.
            DoInvalidate();
            view.MoveRow(fromIndex, toIndex, completion);
        }
        public bool OpenInplaceEditor(EditRowViewModel viewModel, int rowVisibleIndex, int columnIndex) {
            // Flushes pending updates before the editor opens, so the editor targets the current
            // layout. The view's result is returned unchanged.
            DoInvalidate();
            return view.OpenInplaceEditor(viewModel, rowVisibleIndex, columnIndex);
        }
        public bool CloseInplaceEditor(bool applyChanges) {
            DoInvalidate();
            return view.CloseInplaceEditor(applyChanges);
        }
        public void EndRefreshing() {
            DoInvalidate();
            view.EndRefreshing();
        }
        bool IsDisposed() {
            // Also asks the view itself, so a view disposed elsewhere stops further passes.
            return disposed || view.IsDisposed();
        }
        /// <summary>
        /// The flag is cleared only after the action returns. If the action throws, the flag stays
        /// set and the rest of the pass is skipped.
        /// </summary>
        internal static void ProcessFlag(ref bool flag, Action action) {
            if (flag) action();
            flag = false;
        }
    }
}
