/*
 * Base for providers that use one template for every row; StoreAsFree recycles freed views only
 * when that template is a DataTemplateSelector or the caller forces it.
 */
using DevExpress.iOS.Grid;
using Microsoft.Maui.Controls;
using System;

namespace DevExpress.Maui.DataGrid.iOS.Internal {
	public abstract class SimpleReusableViewProviderBase : ReusableViewProvider {
		protected override DataTemplate GetTemplate(int visibleIndex) {
			return DataTemplate;
		}
		protected abstract DataTemplate DataTemplate { get; }
		protected override bool StoreFreeElements => DataTemplate is DataTemplateSelector;
		public SimpleReusableViewProviderBase(DataGridView gridView, IDXGridReusableViewProvider nativeViewProvider, Action<int> correctItemsLayout)
				: base(gridView, nativeViewProvider, correctItemsLayout) {
		}
	}
}
