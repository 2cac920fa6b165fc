/*
 * Provides in-place cell editors for one grid column on iOS. The column creates a Maui editor for
 * the row, which is wrapped in a MivaFenViewContainer and filled from the cell data provider. Its
 * edited value is written back through that provider, and any error text is returned to the native
 * grid. Grid, column and cell data provider are held weakly, so operations return null or do
 * nothing after they are collected. Time and numeric editors also get a Cancel/Done toolbar.
 */
using System;
using CoreGraphics;
using DevExpress.iOS.Editors;
using DevExpress.iOS.Grid;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataGrid.Internal;
using DevExpress.Maui.Editors;
using Foundation;
using Microsoft.Maui.Controls;
using UIKit;

namespace DevExpress.Maui.DataGrid.iOS.Internal {
	public class XamarinEditViewProvider : MivaFenTextColumnViewProvider {
		readonly WeakReference<DataGridView> gridRef;
		readonly WeakReference<GridColumn> columnRef;
		readonly WeakReference<ICellDataProvider> cellDataProviderRef;
		public XamarinEditViewProvider(IDXGridCellDataProvider dataProvider, ICellDataProvider cellDataProvider, DataGridView grid, GridColumn column)
				: base(ValueConverter.ToNSString(column.FieldName), dataProvider) {
			this.gridRef = new WeakReference<DataGridView>(grid);
			this.columnRef = new WeakReference<GridColumn>(column);
			this.cellDataProviderRef = new WeakReference<ICellDataProvider>(cellDataProvider);
		}
		DataGridView Grid {
			get {
				DataGridView result;
				if(!gridRef.TryGetTarget(out result)) return null;
				return result;
			}
		}
		GridColumn Column {
			get {
				GridColumn result;
				if(!columnRef.TryGetTarget(out result)) return null;
				return result;
			}
		}
		ICellDataProvider CellDataProvider {
			get {
				ICellDataProvider result;
				if(!cellDataProviderRef.TryGetTarget(out result)) return null;
				return result;
			}
		}
		/// <summary>
		/// The visible index is mapped to a row handle to create the editor, while UpdateValue
		/// still loads the value by visible index.
		/// </summary>
		public override UIView GetEditableView(int rowIndex) {
			var grid = Grid;
			if(grid == null) return null;
			var column = Column;
			if(column == null) return null;
			var handle = grid.GetRowHandleByVisibleIndex(rowIndex);
			var editor = (EditBase)column.CreateEditor(handle, null);
			editor.Parent = grid;
			var container = new MivaFenViewContainer(editor, null);
			UpdateValue(container, rowIndex);
			return container;
		}
		public override void OnEditorHidden(UIView view, int rowIndex) {
			((MivaFenViewContainer)view).Dispose();
		}
		public override void OnEditorOpened(UIView view, int rowIndex) {
			Column?.OnOpenEditableView(((MivaFenViewContainer)view).Element);
		}
		public override void UpdateView(UIView view, bool isFocused) {
			base.UpdateView(view, isFocused);
		}
		/// <summary>
		/// Maps native font traits to Maui attributes: an italic bold font gives Italic | Bold, a
		/// plain font None.
		/// </summary>
		FontAttributes GetFontAttributes(UIFont font) {
			var result = FontAttributes.None;
			if(font.FontDescriptor.SymbolicTraits.HasFlag(UIFontDescriptorSymbolicTraits.Italic))
				result = FontAttributes.Italic;
			if(font.FontDescriptor.SymbolicTraits.HasFlag(UIFontDescriptorSymbolicTraits.Bold))
				result |= FontAttributes.Bold;
			return result;
		}
		/// <summary>
		/// Returns null when the provider accepts the value and its error text otherwise; with no
		/// cell data provider, string.Empty is converted and returned.
		/// </summary>
		public override NSString PostValue(UIView view, int rowIndex) {
			var editor = GetEditor(view);
			var column = Column;
			if(column == null) return null;
			var value = column.GetEditValue(editor);
			var error = CellDataProvider is ICellDataProvider provider ? provider.SetValue(column.FieldName, rowIndex, value) : string.Empty;
			if(error == null) return null;
			return ValueConverter.ToNSString(error);
		}
		public override void UpdateValue(UIView view, int rowIndex) {
			var editor = GetEditor(view);
			var column = Column;
			if(column == null) return;
			var value = CellDataProvider?.GetValue(column.FieldName, rowIndex);
			column.UpdateEditableViewContent(editor, value);
		}
		/// <summary>
		/// Only DXTimeEdit and DXNumericEdit get an accessory toolbar, where Cancel calls
		/// closeAction(false) and Done calls closeAction(true); SizeToFit gives the toolbar its
		/// height before it is attached.
		/// </summary>
		public override void SetCloseAction(Action<bool> closeAction, UIView view, int rowIndex) {
			var editor = GetNativeEditor(view);
			if(!(editor is DXTimeEdit || editor is DXNumericEdit)) return;
			var toolbar = new UIToolbar {
				Items = new[] {
					new UIBarButtonItem(UIBarButtonSystemItem.Cancel, (sender, args) => closeAction(false)),
					new UIBarButtonItem(UIBarButtonSystemItem.FlexibleSpace),
					new UIBarButtonItem(UIBarButtonSystemItem.Done, (sender, args) => closeAction(true))
				}
			};
			toolbar.SizeToFit();
			editor.InputAccessoryView = toolbar;
		}
		DXTextEditBase GetNativeEditor(UIView view) {
			if(((MivaFenViewContainer)view).PlatformView is DXTextEditBase editor)
				return editor;
			return null;
		}
		public override void SetUpdateLayoutAction(Action updateLayoutAction, UIView view, int rowIndex) {
			((MivaFenViewContainer)view).Update = updateLayoutAction;
		}
		/// <summary>
		/// The action is stored on the column, so the latest editor's action replaces any earlier
		/// one.
		/// </summary>
		public override void SetValueChangedAction(Action valueChangedAction, UIView view, int rowIndex) {
			var column = Column;
			if(column == null) return;
			column.ValueChangedAction = valueChangedAction;
		}
		/// <summary>
		/// A missing error is returned as NSString.Empty rather than null.
		/// </summary>
		public override NSString GetCellError(UIView view, int visibleIndex) {
			var error = CellDataProvider?.GetError(Column?.FieldName, visibleIndex);
			return (error == null ? null : ValueConverter.ToNSString(error)) ?? NSString.Empty;
		}
		public override NSString GetDisplayText(NSObject value) {
			return base.GetDisplayText(value);
		}
		public override void OnTap(UIView view, int rowIndex) {
		}
		/// <summary>
		/// Valid only for containers whose Element is an EditBase, as built by GetEditableView.
		/// </summary>
		protected EditBase GetEditor(UIView view) {
			return (EditBase)((MivaFenViewContainer)view).Element;
		}
		public override bool ShouldContainerApplyEdgeInsets => false;
	}
}
