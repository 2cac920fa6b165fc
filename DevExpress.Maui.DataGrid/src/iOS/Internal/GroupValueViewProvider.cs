/*
 * Provides the group caption views of group rows, bound to the grid's group row data, and always
 * lets freed views be recycled.
 */
using DevExpress.Maui.DataGrid.Internal;
using DevExpress.Maui.Editors;
using Microsoft.Maui.Controls;
using System;

namespace DevExpress.Maui.DataGrid.iOS.Internal {
	public class GroupValueViewProvider : ReusableViewProvider {
		IGridDataProvider GridDataProvider => GridView;
		public GroupValueViewProvider(DataGridView gridView, DevExpress.iOS.Grid.IDXGridReusableViewProvider nativeViewProvider, Action<int> correctItemsLayout)
				: base(gridView, nativeViewProvider, correctItemsLayout) {
		}
		protected override object GetBindingContext(int rowIndex, object bindingContext) {
			return GridDataProvider?.GetGroupRowData(rowIndex, (GroupRowData)bindingContext);
		}
		protected override bool StoreFreeElements => true;
		/// <summary>
		/// Uses the group column's own caption template when it has one, otherwise the grid-wide
		/// GroupCaptionTemplate; with no grid or no group column it returns null, which sends
		/// GetOrCreateView down the native view path.
		/// </summary>
		protected override DataTemplate GetTemplate(int visibleIndex) {
			var gridView = GridView;
			if (gridView == null) return null;
			var groupColumn = gridView.GroupColumn;
			if (groupColumn == null) return null;
			if (groupColumn.GroupCaptionTemplate != null)
				return gridView.GroupColumn?.GroupCaptionTemplate;
			return gridView.GroupCaptionTemplate;
		}
	}
}
