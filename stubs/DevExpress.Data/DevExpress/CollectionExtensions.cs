// Stand-in for collection helpers of DevExpress's helper library (DevExpress.Data package).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress {
	public static class CollectionExtensions {
		public static bool IsNullOrEmpty<T>(this IEnumerable<T> source) => source == null || !source.Any();
		public static ReadOnlyCollection<T> ToReadOnlyCollection<T>(this IEnumerable<T> source) => new ReadOnlyCollection<T>(source.ToList());
		/// <summary>
		/// A dictionary whose key may be null: the lookup function it gives finds the null key
		/// too (a plain Dictionary cannot hold one).
		/// </summary>
		public static NullableKeyDictionary<TKey, TValue> ToDictionaryWithNullableKey<T, TKey, TValue>(this IEnumerable<T> source, Func<T, TKey> keySelector, Func<T, TValue> valueSelector) {
			var result = new NullableKeyDictionary<TKey, TValue>();
			foreach(var item in source)
				result.Add(keySelector(item), valueSelector(item));
			return result;
		}
	}
	public class NullableKeyDictionary<TKey, TValue> {
		readonly Dictionary<object, TValue> items = new Dictionary<object, TValue>();
		static readonly object NullKey = new object();
		public void Add(TKey key, TValue value) => items.Add((object)key ?? NullKey, value);
		public TValue GetValueOrDefault(TKey key) => items.TryGetValue((object)key ?? NullKey, out var v) ? v : default;
		public bool TryGetValue(TKey key, out TValue value) => items.TryGetValue((object)key ?? NullKey, out value);
		public int Count => items.Count;
	}
}
