/*
 * Supplies row preview views from one fixed template bound to each row's data object; because
 * StoreFreeElements is false, freed previews are recycled only when StoreAsFree is forced.
 */
using System;
using DevExpress.iOS.Grid;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.DataGrid.iOS.Internal {
	public class RowPreviewViewProvider : ReusableViewProviderBase {
		readonly DataTemplate template;
		public RowPreviewViewProvider(DataGridView gridView, Action<int> correctItemsLayout, DataTemplate template)
				: base(gridView, correctItemsLayout) {
			this.template = template;
		}
		protected override DataTemplate GetTemplate(int visibleIndex) {
			return template;
		}
		protected override bool StoreFreeElements => false;
		protected override object GetBindingContext(int rowIndex, object bindingContext) {
			return GridView?.GetRowData(rowIndex);
		}
	}
}
