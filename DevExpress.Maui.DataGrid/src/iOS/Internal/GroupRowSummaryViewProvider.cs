/*
 * Serves group row summary views from the grid's GroupSummaryTemplate and leaves all view handling
 * to GroupRowViewProviderBase.
 */
namespace DevExpress.Maui.DataGrid.iOS.Internal;
using System;
using DevExpress.iOS.Grid;
using Microsoft.Maui.Controls;

public class GroupRowSummaryViewProvider : GroupRowViewProviderBase {
	
	protected override DataTemplate DataTemplate => GridView?.GroupSummaryTemplate;

	public GroupRowSummaryViewProvider(DataGridView gridView, IDXGridReusableViewProvider nativeViewProvider, Action<int> correctItemsLayout) : base(gridView, nativeViewProvider, correctItemsLayout) { 
	}
}
