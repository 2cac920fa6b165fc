/*
 * Receives user actions and queries from the native iOS grid and forwards them to a DataGridView
 * held through a weak reference. Taps, refresh, load-more, drag and drop, editor closing and
 * scrolling pass straight through. Once the grid is gone, the Can queries and swipe showing return
 * false and the view-info request returns null. Three callbacks translate data: cell appearance
 * into native font and colors, selection into templated cell data, and swipe showing into the
 * matching swipe item and row.
 */
using System;
using DevExpress.iOS.Grid;
using DevExpress.Maui.Core.iOS.Internal;
using Foundation;
using UIKit;
namespace DevExpress.Maui.DataGrid.iOS.Internal {
	public class GridActionDelegate : NSObject, IDXGridAction {
		readonly WeakReference<DataGridView> gridViewRef;
		public GridActionDelegate(DataGridView gridView) {
			gridViewRef = new WeakReference<DataGridView>(gridView);
		}
		DataGridView? GridView {
			get {
				if(!gridViewRef.TryGetTarget(out var dataGridView)) {
					return null;
				}
				return dataGridView;
			}
		}
		public void PullToRefresh() {
			GridView?.StartPullToRefresh();
		}
		public void LoadMore() {
			GridView?.StartLoadMore();
		}
		/// <summary>
		/// The native callback passes the column before the row, while the grid methods take the
		/// row first. The native element code is cast to DataGridElement.
		/// </summary>
		public void Tap(int columnIndex, int rowVisibleIndex, long element) {
			GridView?.ElementTap(rowVisibleIndex, columnIndex, (DataGridElement)element);
		}
		public void TapConfirmed(int columnIndex, int rowVisibleIndex, long element) {
			GridView?.ElementTapConfirmed(rowVisibleIndex, columnIndex, (DataGridElement)element);
		}
		public void DoubleTap(int columnIndex, int rowVisibleIndex, long element) {
			GridView?.ElementDoubleTap(rowVisibleIndex, columnIndex, (DataGridElement)element);
		}
		public void LongTap(int columnIndex, int rowVisibleIndex, long element) {
			GridView?.ElementLongPress(rowVisibleIndex, columnIndex, (DataGridElement)element);
		}
		public bool CanLoadMore() {
			return GridView?.CanLoadMoreExecute() == true;
		}
		public bool CanPullToRefresh() {
			return GridView?.CanPullToRefreshExecute() == true;
		}
		public bool CanDragRow(int visibleIndex) {
			return GridView?.CanDragRow(visibleIndex) == true;
		}
		public bool CanDropRow(int fromVisibleIndex, int visibleIndex) {
			return GridView?.CanDropRow(fromVisibleIndex, visibleIndex) == true;
		}
		public void DropRow(int fromVisibleIndex, int visibleIndex) {
			GridView?.Drop(fromVisibleIndex, visibleIndex);
		}
		public void CloseEditor(bool applyChanges) {
			GridView?.CloseEditor(applyChanges);
		}
		public MivaFenViewInfoBase? RequestCustomCellViewInfo(int rowIndex, int cellIndex) {
			var gridView = GridView;
			if(gridView == null) {
				return null;
			}
			// The grid raises its custom appearance event for the cell. The resulting font, colors
			// and text decorations are copied into a new native view info, with text decorations
			// sent as their numeric flag value.
			var args = gridView.RaiseCustomCellAppearance(rowIndex, cellIndex);
			var result = new MivaFenViewInfoBase();
			result.Font = args.ConvertToFont().ConvertToUIFont(gridView);
			result.TextColor = args.FontColor.ToUIColorDX();
			result.BackgroundColor = args.BackgroundColor.ToUIColorDX();
			result.TextDecorations = (long)args.TextDecorations;
			return result;
		}
		public void OnSelectionChanged(UIView view, int rowIndex, int cellIndex) {
			// Only cells hosted in a templated container whose binding context is CellData are
			// updated. IsSelected becomes true exactly when this row's handle equals the grid's
			// selected handle.
			if(view is ViewContainer viewContainer && GridView != null) {
				if(viewContainer.Child is MivaFenViewContainer gridViewContainer && gridViewContainer.Element.BindingContext is CellData cell) {
					var rowHandle = GridView.GetRowHandleByVisibleIndex(rowIndex);
					cell.IsSelected = GridView.SelectedRowHandle == rowHandle;
				}
			}
		}
		public bool OnSwipeButtonShowing(bool leadingSwipe, int rowIndex, int swipeItemIndex) {
			var gridView = GridView;
			if(gridView == null) {
				return false;
			}
			// Leading swipes index into StartSwipeItems and trailing ones into EndSwipeItems. The
			// showing event's result is returned to the native grid.
			var swipeItem = (leadingSwipe ? gridView.StartSwipeItems : gridView.EndSwipeItems)[swipeItemIndex];
			int rowHandle = gridView.GetRowHandleByVisibleIndex(rowIndex);
			var item = gridView.GetRowItem(rowHandle);
			return gridView.RaiseSwipeItemShowing(swipeItem, rowHandle, item, isStartSwipeItem: leadingSwipe);
		}
		public void Scrolled(MivaFenViewScrolledEventArgs args) {
			GridView?.RaiseScrolled(args.DeltaX, args.DeltaY, args.OffsetX, args.OffsetY, args.FirstVisibleRowIndex, args.LastVisibleRowIndex,  
				args.ViewportWidth, args.ViewportHeight, args.ExtentWidth, args.ExtentHeight);
		}
		public void UpdateExtentSize(double extentWidth, double extentHeight) {
			GridView?.UpdateExtentSize(extentWidth, extentHeight);
		}
		protected override void Dispose(bool disposing) => base.Dispose(disposing);
	}
}
