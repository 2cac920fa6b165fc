/*
 * Feeds a native picker from a picker column's ActualValues: count, display text and value are
 * read by index from that sequence. Only the auto-filter row reacts to a picked value, converting
 * it to the column's data type and applying it as the filter.
 */
namespace DevExpress.Maui.DataGrid.iOS.Internal;
using System;
using DevExpress.iOS.Grid;
using Foundation;

public class PickerDataProvider : NSObject, IDXGridPickerDataProvider {
	const int AutoFilterRowHandle = DataGridView.AutoFilterRowHandle;

	readonly WeakReference<PickerColumn> pickerColumnRef;
	
	PickerColumn PickerColumn => pickerColumnRef.TryGetTarget(out var pickerColumn) ? pickerColumn : null;

	public PickerDataProvider(PickerColumn pickerColumn) {
		pickerColumnRef = new WeakReference<PickerColumn>(pickerColumn);
	}
	
	public int GetRowCount() {
		// Counts by enumerating the whole sequence; returns zero when the column or its values are
		// missing.
		return PickerColumn?.ActualValues?.Cast<object>()?.Count() ?? 0;
	}

	public NSString GetText(int index) {
		object editValue = GetEditValue(index);
		return new NSString(PickerColumn?.GetActualDisplayText(editValue) ?? string.Empty);
	}

	object GetEditValue(int index) {
		PickerColumn pickerColumn = PickerColumn;
		if (pickerColumn is null)
			return null;
		var value = pickerColumn.ActualValues.Cast<object>().ElementAt(index);
		return pickerColumn.GetActualValue(value);
	}
	
	public NSObject GetValue(int index) {
		return NSObject.FromObject(GetEditValue(index));
	}
	
	/// <summary>
	/// Linear scan returning the first index whose converted value equals the given one, or -1 when
	/// none matches.
	/// </summary>
	public int GetRowIndex(NSObject value) {
		var count = GetRowCount();
		for (int i = 0; i < count; i++) {
			if (GetValue(i).Equals(value)) {
				return i;
			}
		}
		return -1;
	}
	
	public void OnValueChanged(NSObject value, int rowIndex) {
		PickerColumn column = PickerColumn;
		if (column is null)
			return;
		if(rowIndex == AutoFilterRowHandle) {
			var val = ValueConverter.ConvertFromNative(column.FieldName, value, column.GetColumnDataType());
			column.ApplyAutoFilterValue(val, false);
		}
	}
}
