/*
 * Binds group row views to the grid's group row data for a row index; the passed binding context
 * is cast to GroupRowData, so it must be null or a GroupRowData.
 */
using DevExpress.iOS.Grid;
using DevExpress.Maui.DataGrid.Internal;
using Microsoft.Maui.Controls;
using System;

namespace DevExpress.Maui.DataGrid.iOS.Internal {
	public abstract class GroupRowViewProviderBase : SimpleReusableViewProviderBase {
		IGridDataProvider GridDataProvider => GridView;
		public GroupRowViewProviderBase(DataGridView gridView, IDXGridReusableViewProvider nativeViewProvider, Action<int> correctItemsLayout)
				: base(gridView, nativeViewProvider, correctItemsLayout) {
		}
		protected override object GetBindingContext(int rowIndex, object bindingContext) {
			return GridDataProvider?.GetGroupRowData(rowIndex, (GroupRowData)bindingContext);
		}
	}
}
