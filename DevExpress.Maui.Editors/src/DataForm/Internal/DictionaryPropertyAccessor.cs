/*
 * Treats one key of an IDictionary<string, object> as a property. PropertyType is null because the
 * value type is not fixed.
 */
using System;
using System.Collections.Generic;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.DataForm.Internal {
	class DictionaryPropertyAccessor : PropertyAccessor {
		public override Type PropertyType => null;

		public DictionaryPropertyAccessor(string propertyName) : base(typeof(IDictionary<string, object>), propertyName) { }

		public override object GetValue(object obj) {
			if (obj is IDictionary<string, object> dictionary && dictionary.TryGetValue(PropertyName, out var value))
				return value;
			return null;
		}

		/// <summary>
		/// A missing key, or an object that is not a dictionary, gives default(T). A stored value
		/// of another type throws InvalidCastException.
		/// </summary>
		public override T GetValueGeneric<T>(object obj) {
			if (obj is IDictionary<string, object> dictionary && dictionary.TryGetValue(PropertyName, out var value))
				return (T)value;
			return default;
		}

		public override void SetValue(object obj, object value) {
			// Only existing keys are overwritten. A missing key is not added.
			if (obj is IDictionary<string, object> dictionary && dictionary.ContainsKey(PropertyName))
				dictionary[PropertyName] = value;
		}
	}
}
