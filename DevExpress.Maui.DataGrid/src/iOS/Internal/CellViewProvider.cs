/*
 * Supplies native iOS cell views and in-place editors for a template column, built from the
 * column's MAUI templates. Display cells come from the base class and are wrapped in a
 * MivaFenCellContainer for alignment. For each editor call the provider first checks that the
 * column still exists and has an edit template for the row; if not, the native provider given to
 * the constructor handles the call. Edited values travel in a CellData binding context, either to
 * the data provider or, for the auto-filter row, to the column's filter.
 */
namespace DevExpress.Maui.DataGrid.iOS.Internal;
using System;
using DevExpress.iOS.Grid;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataGrid.Internal;
using Foundation;
using Microsoft.Maui.Controls;
using UIKit;

public class CellViewProvider : SimpleReusableViewProviderBase, IDXGridEditViewProvider {
	const int AutoFilterRowHandle = DataGridView.AutoFilterRowHandle;

	readonly WeakReference<TemplateColumn> templateColumnRef;
	/// <summary>
	/// Both references are weak, so the properties below return null once their target has been
	/// collected.
	/// </summary>
	readonly WeakReference<ICellDataProvider> dataProviderRef;

	/// <summary>
	/// The native provider also acts as the fallback editor provider; the `as` cast yields null if
	/// it lacks the editor interface.
	/// </summary>
	IDXGridEditViewProvider DefaultEditViewProvider => NativeViewProvider as IDXGridEditViewProvider;
	ICellDataProvider DataProvider => dataProviderRef.TryGetTarget(out var dataProvider) ? dataProvider : null;
	TemplateColumn TemplateColumn => templateColumnRef.TryGetTarget(out var templateColumn) ? templateColumn : null;
	protected override DataTemplate DataTemplate => TemplateColumn?.DisplayTemplate;

	public CellViewProvider(DataGridView gridView, ICellDataProvider dataProvider, TemplateColumn templateColumn, XamarinEditViewProvider nativeViewProvider, Action<int> correctItemsLayout) : base(gridView, nativeViewProvider, correctItemsLayout) {
		templateColumnRef = new WeakReference<TemplateColumn>(templateColumn);
		dataProviderRef = new WeakReference<ICellDataProvider>(dataProvider);
	}

	/// <summary>
	/// Asks the grid for the cell data of this row and the column's field, passing the current
	/// context along. Returns null when the column or the grid is gone.
	/// </summary>
	protected override object GetBindingContext(int rowIndex, object bindingContext) {
		var column = TemplateColumn;
		if (column is null)
			return null;
		return GridView?.UpdateOrCreateCellData(rowIndex, column.FieldName, bindingContext);
	}

	protected override UIView GetNativeView(ViewContainer viewContainer) {
		// Cell views are wrapped in a MivaFenCellContainer by CreateNativeView, so the content is
		// unwrapped here.
		return ((MivaFenCellContainer)viewContainer.Child).Content;
	}

	/// <summary>
	/// Wraps the view made by the base class so the column's content alignment, mapped to native
	/// values by SettingsFactory, applies inside the cell.
	/// </summary>
	protected override UIView CreateNativeView(int rowIndex) {
		var view = base.CreateNativeView(rowIndex);
		return new MivaFenCellContainer { 
				Content = view, 
				HorizontalContentAlignment = SettingsFactory.GetHorizontalContentAlignment(this.TemplateColumn.HorizontalContentAlignment), 
				VerticalContentAlignment = SettingsFactory.GetVerticalContentAlignment(this.TemplateColumn.VerticalContentAlignment)
		};
	}
	
	/// <summary>
	/// Once the base class has swapped the template, the wrapper is flagged for layout so the new
	/// content is aligned on the next layout pass.
	/// </summary>
	protected override void UpdateRendererTemplate(ViewContainer viewContainer, int rowIndex, DataTemplate template) {
		base.UpdateRendererTemplate(viewContainer, rowIndex, template);
		if (viewContainer.Child is MivaFenCellContainer container)
			container.SetNeedsLayout();
	}

	/// <summary>
	/// The auto-filter row uses the column's FilterDisplayTemplate when one is set. All other rows,
	/// and a filter row without that template, use the base choice.
	/// </summary>
	protected override DataTemplate GetTemplate(int visibleIndex) {
		if(visibleIndex == AutoFilterRowHandle) {
			var column = TemplateColumn;
			if(column is not null && column.FilterDisplayTemplate is DataTemplate filterTemplate)
				return filterTemplate;
		}
		return base.GetTemplate(visibleIndex);
	}

	/// <summary>
	/// The editor members below share one rule: with no column, or no edit template for the row,
	/// the default provider answers. Here a null error from the data provider becomes an empty
	/// NSString.
	/// </summary>
	public NSString GetCellError(UIView view, int rowIndex) {
		var column = TemplateColumn;
		if (column is null)
			return DefaultEditViewProvider.GetCellError(view, rowIndex);
		if (column.GetEditTemplate(rowIndex) is null)
			return DefaultEditViewProvider.GetCellError(view, rowIndex);
		return DataProvider?.GetError(column.FieldName, rowIndex)?.ToNSString() ?? NSString.Empty;
	}

	/// <summary>
	/// Builds the templated editor bound to the row's CellData; its layout updates ask the grid to
	/// correct that row. PostValue, OnEditorHidden and SetUpdateLayoutAction depend on the returned
	/// shape: a ViewContainer whose Child is a MivaFenViewContainer.
	/// </summary>
	public UIView GetEditableView(int rowIndex) {
		var templateColumn = TemplateColumn;
		if(templateColumn is null)
			return DefaultEditViewProvider.GetEditableView(rowIndex);
		if (templateColumn.GetEditTemplate(rowIndex) is null)
			return DefaultEditViewProvider.GetEditableView(rowIndex);
		var bindingContext = (CellData)GetBindingContext(rowIndex, null);
		var container = new MivaFenViewContainer(templateColumn.CreateEditor(rowIndex, bindingContext), null) { Update = () => {
				CorrectItemsLayout(rowIndex);
			} 
		};
		// In the filter row, each change to Value applies the filter at once with false, whereas
		// PostValue passes true.
		if(rowIndex == AutoFilterRowHandle) {
			bindingContext.PropertyChanged += (d, e) => {
				if (e.PropertyName == "Value") {
					templateColumn.ApplyAutoFilterValue(bindingContext.Value, false);
				}
			};
		}
		return new ViewContainer {
			Child = container
		};
	}

	public void OnEditorHidden(UIView view, int rowIndex) {
		if (TemplateColumn.GetEditTemplate(rowIndex) is null) {
			DefaultEditViewProvider.OnEditorHidden(view, rowIndex);
			return;
		}
		if (((ViewContainer)view).Child is MivaFenViewContainer container)
			container.Dispose();
	}

	public void OnEditorOpened(UIView view, int rowIndex) {
		var templateColumn = TemplateColumn;
		if (templateColumn is null) {
			DefaultEditViewProvider.OnEditorOpened(view, rowIndex);
			return;
		}
		if (templateColumn.GetEditTemplate(rowIndex) is null)
			DefaultEditViewProvider.OnEditorOpened(view, rowIndex);
	}

	public void OnTap(UIView view, int rowIndex) {
		var templateColumn = TemplateColumn;
		if (templateColumn is null) {
			DefaultEditViewProvider.OnTap(view, rowIndex);
			return;
		}
		if(templateColumn.GetEditTemplate(rowIndex) is null)
			DefaultEditViewProvider.OnTap(view, rowIndex);
	}

	/// <summary>
	/// Only changed values are posted; a missing or unchanged CellData returns empty. The filter
	/// row applies the value to the filter with true instead of writing data. Other rows write
	/// through the data provider and return its error text, if any.
	/// </summary>
	public NSString PostValue(UIView view, int rowIndex) {
		var templateColumn = TemplateColumn;
		if (templateColumn is null)
			return DefaultEditViewProvider.PostValue(view, rowIndex);
		if (templateColumn.GetEditTemplate(rowIndex) is null) 
			return DefaultEditViewProvider.PostValue(view, rowIndex);
		if (((ViewContainer)view).Child is MivaFenViewContainer container) {
			var cellData = (CellData)container.Element.BindingContext;
			if (cellData is null || !cellData.IsValueChanged)
				return NSString.Empty;
			if (rowIndex == AutoFilterRowHandle) {
				templateColumn.ApplyAutoFilterValue(cellData.Value, true);
				return NSString.Empty;
			}
			return DataProvider?.SetValue(templateColumn.FieldName, rowIndex, cellData.Value)?.ToNSString() ?? NSString.Empty;
		}
		return NSString.Empty;
	}

	public void SetCloseAction(Action<bool> closeAction, UIView view, int rowIndex) {
		var templateColumn = TemplateColumn;
		if (templateColumn is null) {
			DefaultEditViewProvider.SetCloseAction(closeAction, view, rowIndex);
			return;
		}
		if (templateColumn.GetEditTemplate(rowIndex) is null)
			DefaultEditViewProvider.SetCloseAction(closeAction, view, rowIndex);
	}

	/// <summary>
	/// For templated editors the grid's callback replaces the container's Update that
	/// GetEditableView set.
	/// </summary>
	public void SetUpdateLayoutAction(Action updateLayoutAction, UIView view, int rowIndex) {
		var templateColumn = TemplateColumn;
		if (templateColumn is null) {
			DefaultEditViewProvider.SetUpdateLayoutAction(updateLayoutAction, view, rowIndex);
			return;
		}
		if (templateColumn.GetEditTemplate(rowIndex) is null) {
			DefaultEditViewProvider.SetUpdateLayoutAction(updateLayoutAction, view, rowIndex);
			return;
		}
		if (((ViewContainer)view).Child is MivaFenViewContainer container)
			container.Update = updateLayoutAction;
	}

	public void SetValueChangedAction(Action updateLayoutAction, UIView view, int rowIndex) {
		var templateColumn = TemplateColumn;
		if (templateColumn is null) {
			DefaultEditViewProvider.SetValueChangedAction(updateLayoutAction, view, rowIndex);
			return;
		}
		if (templateColumn.GetEditTemplate(rowIndex) is null)
			DefaultEditViewProvider.SetValueChangedAction(updateLayoutAction, view, rowIndex);
	}

	public void UpdateValue(UIView view, int rowIndex) {
		var templateColumn = TemplateColumn;
		if (templateColumn is null) {
			DefaultEditViewProvider.UpdateValue(view, rowIndex);
			return;
		}
		if (templateColumn.GetEditTemplate(rowIndex) is null)
			DefaultEditViewProvider.UpdateValue(view, rowIndex);
	}
}
