using System;
using System.Collections.Generic;

namespace DevExpress.Maui.Core.Internal {
	public static class DictionaryExt {
		/// <summary>
		/// The value under key, created with create and stored first when the key is missing.
		/// </summary>
		public static TValue GetOrAdd<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TValue> create) {
			if(!dictionary.TryGetValue(key, out var value)) {
				value = create();
				dictionary.Add(key, value);
			}
			return value;
		}
		/// <summary>
		/// The value under key, or the default value when the key is missing.
		/// </summary>
		public static TValue Get<TKey, TValue>(IDictionary<TKey, TValue> dictionary, TKey key) {
			return dictionary.TryGetValue(key, out var value) ? value : default;
		}
	}
}
