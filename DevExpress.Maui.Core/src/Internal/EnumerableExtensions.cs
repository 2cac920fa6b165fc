using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.Maui.Core.Internal {
	public static class EnumerableExtensions {
		public static void ForEach<T>(this IEnumerable<T> source, Action<T> action) {
			foreach(var item in source)
				action(item);
		}
		public static void ForEach<T>(this IReadOnlyList<T> source, Action<T, int> action) {
			for(int i = 0; i < source.Count; i++)
				action(source[i], i);
		}
		/// <summary>
		/// The position of the first item that matches, or -1.
		/// </summary>
		public static int IndexOf<T>(this IEnumerable<T> source, Func<T, bool> predicate) {
			int i = 0;
			foreach(var item in source) {
				if(predicate(item))
					return i;
				i++;
			}
			return -1;
		}
		/// <summary>
		/// Finds the item; index is its position when found and the item count when not.
		/// </summary>
		public static bool IndexOrCount(this IEnumerable source, object item, out int index) {
			index = 0;
			foreach(var x in source) {
				if(object.Equals(x, item))
					return true;
				index++;
			}
			return false;
		}
		/// <summary>
		/// Finds the first item that matches; index is its position when found and the item count
		/// when not.
		/// </summary>
		public static bool IndexOrCount(this IEnumerable source, Func<object, bool> predicate, out object item, out int index) {
			index = 0;
			foreach(var x in source) {
				if(predicate(x)) {
					item = x;
					return true;
				}
				index++;
			}
			item = null;
			return false;
		}
		/// <summary>
		/// Whether the new list holds other items than the old one (either may be null, which
		/// counts as empty).
		/// </summary>
		public static bool ListReallyChanged(this List<object> oldList, List<object> newList) {
			var a = oldList ?? new List<object>();
			var b = newList ?? new List<object>();
			return a.Count != b.Count || !System.Linq.Enumerable.SequenceEqual(a, b);
		}
		/// <summary>
		/// One item as a one-element read-only list.
		/// </summary>
		public static IReadOnlyList<T> AsReadOnlyList<T>(this T item) => new[] { item };
		/// <summary>
		/// The element at index; an index past the end gives the last element and is moved to it.
		/// A negative index, or an empty sequence, gives null (and index -1 for the empty one).
		/// </summary>
		public static object ElementAtOrLast(this IEnumerable source, ref int index) {
			if(index < 0)
				return null;
			int i = 0;
			object last = null;
			foreach(var item in source) {
				if(i == index)
					return item;
				last = item;
				i++;
			}
			index = i - 1;
			return last;
		}
	}
}
