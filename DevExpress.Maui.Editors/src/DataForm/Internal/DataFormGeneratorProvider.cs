/*
 * Chooses the dictionary-based generator when the data object is an IDictionary<string, object>,
 * and the object-based generator otherwise.
 */
using System.Collections.Generic;

namespace DevExpress.Maui.DataForm.Internal {
	static class DataFormGeneratorProvider {
		public static IDataFormGenerator Get(object dataFormObject) {
			if (dataFormObject is IDictionary<string, object> dictionary)
				return new DynamicObjectDataFormGenerator(dictionary);
			return new ObjectDataFormGenerator(dataFormObject);
		}
	}
}
