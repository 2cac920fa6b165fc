/*
 * Converts a native picker selection to a DataFormComboBoxItem value and back, using the item's
 * index.
 */
using System.Diagnostics.CodeAnalysis;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataForm;
using DevExpress.Maui.Editors;
using Microsoft.Maui;
namespace DevExpress.Maui.Editors.Internal {
  internal class DataFormPickerValueProcessor {
    public static object? GetValueByIndex<TNativeObject>(TNativeObject nativeValue, DataFormComboBoxItem item)
      => (nativeValue != null && int.TryParse(nativeValue.ToString(), out int index) && index >= 0) ? item.GetValueByIndex(index) : null;
    public static int GetIndexByValue(object value, DataFormComboBoxItem item) => item.GetIndexByValue(value);
  }
}
