/*
 * Contract for writing, reading and error-checking one cell, addressed by field name and visible
 * row index.
 */
namespace DevExpress.Maui.DataGrid.Internal {
	public interface ICellDataProvider {
		string SetValue(string fieldName, int visibleIndex, object value);
		object GetValue(string fieldName, int visibleIndex);
		string GetError(string fieldName, int visibleIndex);
	}
}
