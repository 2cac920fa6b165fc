/*
 * Adapts the managed DataGridView to the native MivaFenView. Settings changes become
 * SettingsFactory calls whose results are pushed into the native view. Row, scroll, focus, editor
 * and refresh requests pass straight through. Header, header-settings, row-settings and
 * total-summary updates read layout settings and the data provider from the native view's current
 * Settings and skip the update when Settings is null, so Rebuild has to install settings first.
 */
namespace DevExpress.Maui.DataGrid.iOS.Internal;
using DevExpress.iOS.Grid;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataGrid.Internal;

/// <summary>
/// Bridges the managed grid's IGridView calls to the native MivaFenView; every settings object is
/// rebuilt from the managed grid on each call rather than cached here.
/// </summary>
public class GridViewController : IGridView, IDisposable {
	readonly MivaFenView gridView;

	/// <summary>
	/// The delegate is created once, so callers that pass it on as a layout callback all share one
	/// delegate bound to CorrectItemsLayout.
	/// </summary>
	internal Action<int> CorrectItemsLayoutAction { get; }

	public GridViewController(MivaFenView gridView) {
		this.gridView = gridView;
		CorrectItemsLayoutAction = new Action<int>(CorrectItemsLayout);
	}

	internal void CorrectItemsLayout(int visibleIndex) {
		gridView?.CorrectItemsLayout(visibleIndex);
	}

	internal void UpdateHeaders(DataGridView grid) {
		if (gridView.Settings is null) return;
		// Header settings come from the grid, this controller, the existing layout settings and
		// SettingsFactory.GetMaxColumnRow for the grid.
		var headerSettings = SettingsFactory.GetHeaderSettings(grid, this, gridView.Settings.LayoutSettings, SettingsFactory.GetMaxColumnRow(grid));
		gridView?.UpdateHeaders(headerSettings);
	}

	internal void UpdateTotalSummaryPanel(DataGridView grid) {
		if (gridView.Settings is not null)
			gridView.UpdateTotalSummarySettings(SettingsFactory.GetTotalSummarySettings(grid, gridView.Settings.DataProvider, this, gridView.Settings.LayoutSettings, SettingsFactory.GetMaxColumnRow(grid)));
	}

	void IGridView.UpdateRows() {
		gridView.UpdateRows();
	}

	/// <summary>
	/// A template column change is handled by refreshing all rows; the grid argument is not used.
	/// </summary>
	void IGridView.UpdateTemplateColumn(DataGridView grid) {
		gridView.UpdateRows();
	}

	void IGridView.UpdateHeaders(DataGridView grid) {
		UpdateHeaders(grid);
	}

	public void MoveRow(int fromIndex, int toIndex, Action completion) {
		gridView.MoveRowFrom(fromIndex, toIndex, completion);
	}

	void IGridView.UpdateHeaderSettings(DataGridView grid) {
		if (gridView.Settings is null) return;
		var headerSettings = SettingsFactory.GetHeaderSettings(grid, this, gridView.Settings.LayoutSettings, SettingsFactory.GetMaxColumnRow(grid));
		gridView?.UpdateHeaderSettings(headerSettings);
	}

	void IGridView.UpdateTotalSummaries() {
		gridView?.UpdateTotalSummary();
	}

	void IGridView.UpdateTotalSummaryPanel(DataGridView grid) {
		UpdateTotalSummaryPanel(grid);
	}

	void IGridView.UpdateRowSettings(DataGridView grid) {
		// Here the data provider is cast to DataProvider, whereas the total-summary update passes
		// it without a cast.
		if (gridView.Settings is not null) gridView.UpdateRowSettings(SettingsFactory.GetRowSettings(grid, (DataProvider)gridView.Settings.DataProvider, this, gridView.Settings.LayoutSettings, SettingsFactory.GetMaxColumnRow(grid)));
	}

	public void ScrollToColumn(int index) {
		gridView.ScrollToColumn(index);
	}

	void IGridView.ScrollToRow(int index) {
		gridView.ScrollToRow(index);
	}

	/// <summary>
	/// The replacement settings are built from the grid before the current ones are disposed and
	/// swapped in.
	/// </summary>
	void IGridView.Rebuild(DataGridView grid) {
		var settings = SettingsFactory.GetSettings(grid, this);
		SettingsFactory.DisposeSettings(gridView.Settings);
		gridView.Settings = settings;
	}

	void IGridView.EndRefreshing() {
		gridView?.EndRefreshing();
	}

	void IGridView.UpdatePullToRefresh(bool isActive) {
		gridView?.SetAllowPullToRefresh(isActive);
	}

	void IGridView.UpdateLoadMore(bool isActive) {
		gridView?.SetAllowLoadMore(isActive);
	}

	/// <summary>
	/// Refreshes headers, row settings, summary panel and grid style, in that order, through the
	/// interface members, so each keeps its own Settings check.
	/// </summary>
	void IGridView.UpdateAppearance(DataGridView grid) {
		((IGridView)this).UpdateHeaders(grid);
		((IGridView)this).UpdateRowSettings(grid);
		((IGridView)this).UpdateTotalSummaryPanel(grid);
		((IGridView)this).UpdateGridStyle(grid);
	}

	bool IGridView.OpenInplaceEditor(EditRowViewModel viewModel, int rowVisibleIndex, int columnIndex) {
		// Returns false when there is no native view; otherwise the native view reports whether
		// the editor opened.
		return gridView is not null && gridView.OpenEditor(rowVisibleIndex, columnIndex);
	}

	bool IGridView.CloseInplaceEditor(bool applyChanges) {
		// With no native view there is no editor to close, so closing reports success.
		if (gridView is null) return true;
		return gridView.CloseEditor(applyChanges);
	}

	void IGridView.SetFocusedRowIndex(int visibleIndex) {
		if (gridView is not null)
			gridView.FocusedRowIndex = visibleIndex;
	}

	void IGridView.UpdateGridStyle(DataGridView grid) {
		var viewInfo = SettingsFactory.GetGridViewInfo(grid);
		gridView?.UpdateViewInfo(viewInfo);
	}

	/// <summary>
	/// Swipe item appearance is refreshed by rebuilding the whole row settings.
	/// </summary>
	void IGridView.UpdateSwipeItemsAppearance(DataGridView grid) {
		((IGridView)this).UpdateRowSettings(grid);
	}

	void IGridView.UpdateAllowCascadeUpdate(bool allowCascadeUpdate) {
		gridView?.SetAllowCascadeUpdate(allowCascadeUpdate);
	}

	void IGridView.UpdateAllowVirtualHorizontalScrolling(bool value) {
		if (gridView is not null)
			gridView.AllowHorizontalVirtualization = value;
	}

	void IGridView.UpdateShowFilterRow(bool value) {
		if (gridView is not null)
			gridView.ShowFilterRow = value;
	}

	void IGridView.UpdateShowFilterIcon(bool value) {		
	}

	void IGridView.UpdateShowFilterIcon(bool? value, int columnIndex) {
	}

	void IGridView.UpdateFilterRowHeight(double value) {
		if (gridView is not null)
			gridView.FilterRowHeight = value;
	}

	void IGridView.UpdateMaximumHeight(double value) {
	}

	void IGridView.UpdateMaximumWidth(double value) {
	}

	void IGridView.UpdateShouldRequestCustomCellAppearance(bool should) {
		gridView?.SetShouldRequestCustomCellViewInfo(should);
	}

	void IGridView.UpdateRow(int visibleIndex) {
		gridView?.UpdateRow(visibleIndex);
	}

	/// <summary>
	/// Column settings are built first because the layout settings are derived from them; both are
	/// sent to the native view in one call.
	/// </summary>
	void IGridView.UpdateColumnLayout(DataGridView grid) {
		if (gridView is null) return;
		var columns = SettingsFactory.GetColumnSettings(grid);
		var layout = SettingsFactory.GetLayoutSettings(grid, columns);
		gridView.UpdateColumnsAndLayoutSettings(columns, layout);
	}

	void IGridView.SetReduceHeightToContent(bool reduceHeightToContent) {
		gridView.ReduceHeightToContent = reduceHeightToContent;
	}
	bool IGridView.IsDisposed() => gridView.IsDisposed();
	/// <summary>
	/// Disposing the controller does nothing to the native view.
	/// </summary>
	void IDisposable.Dispose() { }
}
