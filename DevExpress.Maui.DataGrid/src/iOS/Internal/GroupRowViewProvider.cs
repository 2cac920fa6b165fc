/*
 * Supplies group row views from the grid's GroupRowTemplate, read on each access, or null once the
 * grid is gone.
 */
using Microsoft.Maui.Controls;
using System;

namespace DevExpress.Maui.DataGrid.iOS.Internal {
	public class GroupRowViewProvider : GroupRowViewProviderBase {
		protected override DataTemplate DataTemplate => GridView?.GroupRowTemplate;
		public GroupRowViewProvider(DataGridView gridView, DevExpress.iOS.Grid.IDXGridReusableViewProvider nativeViewProvider, Action<int> correctItemsLayout)
				: base(gridView, nativeViewProvider, correctItemsLayout) {
		}
	}
}
