/*
 * Supplies the content views of a single swipe item, bound to the grid's swipe item model for each
 * row; freed views are recycled only when StoreAsFree is forced.
 */
using DevExpress.iOS.Grid;
using Microsoft.Maui.Controls;
using System;

namespace DevExpress.Maui.DataGrid.iOS.Internal {
	public class SwipeItemContentViewProvider : SimpleReusableViewProviderBase {
		GridSwipeItem swipeItem;
		public SwipeItemContentViewProvider(DataGridView gridView, GridSwipeItem swipeItem, IDXGridReusableViewProvider nativeViewProvider, Action<int> correctItemsLayout)
				: base(gridView, nativeViewProvider, correctItemsLayout) {
			this.swipeItem = swipeItem;
		}
		protected override object GetBindingContext(int rowIndex, object bindingContext) {
			return GridView?.GetSwipeItemModel(rowIndex, swipeItem);
		}
		protected override bool StoreFreeElements => false;
		/// <summary>
		/// The swipe item's own template is used first, then the grid's SwipeItemTemplate; null is
		/// returned once the grid is gone.
		/// </summary>
		protected override DataTemplate DataTemplate {
			get {
				var result = swipeItem.Template;
				if(result == null) {
					var gridView = GridView;
					if(gridView == null) return null;
					result = gridView.SwipeItemTemplate;
				}
				return result;
			}
		}
		protected override void Dispose(bool disposing) {
			swipeItem = null;
			base.Dispose(disposing);
		}
	}
}
