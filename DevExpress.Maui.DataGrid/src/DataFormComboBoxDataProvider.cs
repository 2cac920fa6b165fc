/*
 * Keeps one picker items source per property name; setting a name again replaces its source, and
 * reading a name never set throws KeyNotFoundException.
 */
using System.Collections;
using DevExpress.Maui.DataForm;

namespace DevExpress.Maui.DataGrid {
	public class DataFormComboBoxDataProvider : IPickerSourceProvider {
		Dictionary<string, IEnumerable> itemsSources;

		public void SetSource(string propertyName, IEnumerable itemsSource) {
			itemsSources[propertyName] = itemsSource;
		}
		public IEnumerable GetSource(string propertyName) {
			return itemsSources[propertyName];
		}
		public DataFormComboBoxDataProvider() {
			itemsSources = new Dictionary<string, IEnumerable>();
		}
	}
}
