/*
 * Adapts a managed grid data source to the native iOS grid's data callbacks, which ask by field
 * name and visible row index. Each method resolves the source through a weak reference, forwards
 * the request and converts values with ValueConverter. After the source is collected, every method
 * except GetValue falls back to null, empty strings, an empty array, zero or false.
 */
using System;
using System.Collections.Generic;
using DevExpress.iOS.Grid;
using DevExpress.Maui.DataGrid.Internal;
using Foundation;
namespace DevExpress.Maui.DataGrid.iOS.Internal {
	public class DataProvider : NSObject, IDXGridDataProvider, IDXGridCellDataProvider {
		/// <summary>
		/// A weak reference, so this native object does not keep the data source alive.
		/// </summary>
		readonly WeakReference<IGridDataProvider> dataProviderRef;
		public DataProvider(IGridDataProvider dataProvider) {
			dataProviderRef = new WeakReference<IGridDataProvider>(dataProvider);
		}
		IGridDataProvider? GridDataProvider {
			get {
				if(!dataProviderRef.TryGetTarget(out var dataProvider)) {
					return null;
				}
				return dataProvider;
			}
		}
		public NSObject GetValue(NSString fieldName, int visibleIndex) {
			var value = GridDataProvider?.GetCellValue(fieldName, visibleIndex);
			return ValueConverter.ConvertToNative(value);
		}
		public NSString GetDisplayText(NSString fieldName, int visibleIndex) {
			var gdp = GridDataProvider;
			if(gdp == null) {
				return null;
			}
			return ValueConverter.ToNSString(gdp.GetCellDisplayText(fieldName, visibleIndex));
		}
		/// <summary>
		/// The native value is first converted back to a managed value for the field, so the source
		/// formats the given value rather than the stored cell.
		/// </summary>
		public NSString GetDisplayText(NSObject value, NSString fieldName, int visibleIndex) {
			var gdp = GridDataProvider;
			if(gdp == null) {
				return NSString.Empty;
			}
			var nativeValue = ValueConverter.ConvertFromNative(fieldName, value, gdp);
			return ValueConverter.ToNSString(gdp.GetDisplayText(nativeValue, fieldName, visibleIndex));
		}
		public NSString SetCellValue(NSString fieldName, int visibleIndex, NSObject value) {
			var gdp = GridDataProvider;
			if(gdp == null) {
				return NSString.Empty;
			}
			var nativeValue = ValueConverter.ConvertFromNative(fieldName, value, gdp);
			var error = gdp?.SetCellValue(fieldName, visibleIndex, nativeValue);
			// A null result means the value was accepted; any non-null string is error text for
			// the native grid.
			return error == null ? null : ValueConverter.ToNSString(error);
		}
		public NSString GetError(NSObject value, NSString fieldName, int visibleIndex) {
			var error = GridDataProvider?.GetCellErrorText(fieldName, visibleIndex);
			return error == null ? NSString.Empty : ValueConverter.ToNSString(error);
		}
		public MivaFenGroupInfo? GetGroupInfo(int visibleIndex) {
			var groupRowData = GridDataProvider?.GetGroupRowData(visibleIndex);
			if(groupRowData == null) {
				return null;
			}
			// Null group row data yields null; otherwise the group text, summary and collapsed
			// state are packed into native group info.
			return new MivaFenGroupInfo(ValueConverter.ToNSString(groupRowData.GroupText), ValueConverter.ToNSString(groupRowData.Summary), groupRowData.IsCollapsed);
		}
		public NSString[] GetTotalSummary(int columnVisibleIndex) {
			var result = new List<NSString>();
			string[]? columnSummary = GridDataProvider?.GetTotalSummary(columnVisibleIndex);
			if(columnSummary == null) {
				return Array.Empty<NSString>();
			}
			foreach(string summaryForColumn in columnSummary) {
				result.Add(ValueConverter.ToNSString(summaryForColumn));
			}
			return result.ToArray();
		}
		public int GetRowCount() {
			return GridDataProvider?.VisibleRowCount ?? 0;
		}
		public bool IsGroupRow(int visibleIndex) {
			return GridDataProvider?.IsGroupRow(visibleIndex) == true;
		}
		protected override void Dispose(bool disposing) => base.Dispose(disposing);
	}
}
