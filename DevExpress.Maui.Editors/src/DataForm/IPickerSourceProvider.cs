/*
 * Lets a caller supply a non-generic items source for each property name.
 */
using System.Collections.Generic;
namespace DevExpress.Maui.DataForm {
	public interface IPickerSourceProvider {
		System.Collections.IEnumerable GetSource(string propertyName);
	}
}
