/*
 * Supplies the native grid's checkbox-column editor as a MAUI CheckEdit hosted in a
 * MivaFenViewContainer. Values are read from and written to the grid by field name through
 * IGridDataProvider. Taps cycle the check state, and errors come from the native cell data
 * provider. Grid and column are held weakly, so members that read them stop early once either has
 * been collected.
 */
namespace DevExpress.Maui.DataGrid.iOS.Internal;
using DevExpress.iOS.Grid;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataGrid.Internal;
using System;
using Foundation;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Platform;
using UIKit;

public class CheckEditViewProvider : MivaFenSwitchColumnViewProvider {
	readonly WeakReference<DataGridView> gridRef;
	readonly WeakReference<CheckBoxColumn> checkBoxColumnRef;
	readonly IDXGridCellDataProvider cellDataProvider;
	
	public double FontSize { get; set; }
	public string FontFamily { get; set; }
	public FontAttributes FontAttributes { get; set; }
	public Thickness Padding { get; set; }

	DataGridView Grid => gridRef.TryGetTarget(out var grid) ? grid : null;
	CheckBoxColumn CheckBoxColumn => checkBoxColumnRef.TryGetTarget(out var checkBoxColumn) ? checkBoxColumn : null;

	public CheckEditViewProvider(IDXGridCellDataProvider cellDataProvider, DataGridView grid, CheckBoxColumn checkBoxColumn) : base(checkBoxColumn.FieldName.ToNSString(), cellDataProvider) {
		gridRef = new WeakReference<DataGridView>(grid);
		checkBoxColumnRef = new WeakReference<CheckBoxColumn>(checkBoxColumn);
		this.cellDataProvider = cellDataProvider;
	}

	/// <summary>
	/// Converts the visible index to a row handle to create the editor, copies this provider's
	/// checkbox colors onto it, parents it to the grid, and loads the current value before
	/// returning it.
	/// </summary>
	public override UIView GetEditableView(int rowIndex) {
		var grid = Grid;
		var checkBoxColumn = CheckBoxColumn;
		if (grid is null || checkBoxColumn is null)
			return null;
		var dataRowHandle = grid.GetRowHandleByVisibleIndex(rowIndex);
		var editor = (Editors.CheckEdit)checkBoxColumn.CreateEditor(dataRowHandle, null);
		editor.CheckBoxColor = CheckBoxColor.ToColor();
		editor.CheckedCheckBoxColor = CheckedCheckBoxColor.ToColor();
		editor.Parent = grid;
		var container = new MivaFenViewContainer(editor, null);
		UpdateValue(container, rowIndex);
		return container;
	}

	/// <summary>
	/// Each view from GetEditableView is a MivaFenViewContainer, so hiding the editor disposes it
	/// directly.
	/// </summary>
	public override void OnEditorHidden(UIView view, int rowIndex) {
		((MivaFenViewContainer)view).Dispose();
	}

	/// <summary>
	/// Writes the editor value, which may be null, to the grid field for this row and returns any
	/// error text as an NSString.
	/// </summary>
	public override NSString PostValue(UIView view, int rowIndex) {
		object value = GetEditValue(view);
		DataGridView grid = Grid;
		CheckBoxColumn checkBoxColumn = CheckBoxColumn;
		if (grid is null || checkBoxColumn is null)
			return NSString.Empty;
		return ((IGridDataProvider)grid).SetCellValue(checkBoxColumn.FieldName, rowIndex, value)?.ToNSString();
	}

	public override void UpdateValue(UIView view, int rowIndex) {
		var editor = GetEditor(view);
		DataGridView grid = Grid;
		CheckBoxColumn checkBoxColumn = CheckBoxColumn;
		if (grid is null || checkBoxColumn is null)
			return;
		var value = ((IGridDataProvider)grid).GetCellValue(checkBoxColumn.FieldName, rowIndex);
		// Any value that is not a bool, including null, sets IsChecked to null.
		editor.IsChecked = value as bool?;
	}
	/// <summary>
	/// The error is computed from the editor's pending value, not the stored one.
	/// </summary>
	public override NSString GetCellError(UIView view, int visibleIndex) {
		var checkBoxColumn = CheckBoxColumn;
		if (checkBoxColumn is null)
			return NSString.Empty;
		return cellDataProvider.GetError(GetEditValue(view).ToNSObject(), checkBoxColumn.FieldName.ToNSString(), visibleIndex);
	}

	/// <summary>
	/// Derived providers can override this to change what PostValue and GetCellError use in place
	/// of IsChecked.
	/// </summary>
	protected virtual object GetEditValue(UIView view) {
		return GetEditor(view).IsChecked;
	}
	
	Editors.CheckEdit GetEditor(UIView view) {
		return (Editors.CheckEdit)((MivaFenViewContainer)view).Element;
	}
	
	protected object GetCellValue(int rowIndex) {
		var grid = Grid;
		var checkBoxColumn = CheckBoxColumn;
		if(grid is null || checkBoxColumn is null)
			return null;
		var visibleIndex = grid.GetRowHandleByVisibleIndex(rowIndex);
		return grid.GetCellValue(visibleIndex, checkBoxColumn);
	}

	public override void OnTap(UIView view, int rowIndex) {
		var editor = GetEditor(view);
		// The next state depends on the current one and on AllowIndeterminateInput.
		editor.IsChecked = Editors.CheckEditStateHelper.GetNextValue(editor.IsChecked, editor.AllowIndeterminateInput);
	}
}
