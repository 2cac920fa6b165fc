/*
 * Wraps a private Dictionary and forwards every member to it, adding a ValueChanged notification
 * only on the indexer setter and the Add overloads. The event carries just the key, so handlers
 * read the current value back through the indexer. Clear and both Remove overloads change the
 * contents without raising anything.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// A dictionary that raises ValueChanged with the key each time a value is added or replaced
	/// (the edit form's values, the columns' read-only flags).
	/// </summary>
	public class ObservableDictionary<TKey, TValue> : IDictionary<TKey, TValue>, IReadOnlyDictionary<TKey, TValue> {
		public class ObservableDictionaryEventHandlerArgs : EventArgs {
			public TKey Key { get; }
			public ObservableDictionaryEventHandlerArgs(TKey key) {
				Key = key;
			}
		}

		readonly Dictionary<TKey, TValue> dictionary = new Dictionary<TKey, TValue>();
		public event EventHandler<ObservableDictionaryEventHandlerArgs> ValueChanged;

		void RaiseValueChanged(TKey key) {
			ValueChanged?.Invoke(this, new ObservableDictionaryEventHandlerArgs(key));
		}

		public TValue this[TKey key] {
			get { return dictionary[key]; }
			set {
				// The value is stored before the event fires, so a handler reading this key sees
				// it; the event fires even when the new value equals the old one.
				dictionary[key] = value;
				RaiseValueChanged(key);
			}
		}
		public ICollection<TKey> Keys => dictionary.Keys;
		public ICollection<TValue> Values => dictionary.Values;
		IEnumerable<TKey> IReadOnlyDictionary<TKey, TValue>.Keys => dictionary.Keys;
		IEnumerable<TValue> IReadOnlyDictionary<TKey, TValue>.Values => dictionary.Values;
		public int Count => dictionary.Count;
		public bool IsReadOnly => false;

		public void Add(TKey key, TValue value) {
			// Dictionary.Add throws on a duplicate key before the event, so a failed add notifies
			// no one.
			dictionary.Add(key, value);
			RaiseValueChanged(key);
		}
		/// <summary>
		/// Goes through Add(key, value), so adding a pair raises the event too.
		/// </summary>
		public void Add(KeyValuePair<TKey, TValue> item) => Add(item.Key, item.Value);
		public void Clear() => dictionary.Clear();
		/// <summary>
		/// The cast reaches Dictionary's explicit pair members; matching a pair compares its value
		/// as well as its key.
		/// </summary>
		public bool Contains(KeyValuePair<TKey, TValue> item) => ((ICollection<KeyValuePair<TKey, TValue>>)dictionary).Contains(item);
		public bool ContainsKey(TKey key) => dictionary.ContainsKey(key);
		public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex) => ((ICollection<KeyValuePair<TKey, TValue>>)dictionary).CopyTo(array, arrayIndex);
		public bool Remove(TKey key) => dictionary.Remove(key);
		public bool Remove(KeyValuePair<TKey, TValue> item) => ((ICollection<KeyValuePair<TKey, TValue>>)dictionary).Remove(item);
		public bool TryGetValue(TKey key, out TValue value) => dictionary.TryGetValue(key, out value);
		public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() => dictionary.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => dictionary.GetEnumerator();
	}
}
