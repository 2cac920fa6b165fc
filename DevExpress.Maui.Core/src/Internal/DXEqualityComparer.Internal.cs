/*
 * Adapts a pair of delegates to IEqualityComparer<T>, so callers can supply equality and hashing
 * logic inline, for example to a Dictionary or HashSet.
 */
using System;
using System.Collections.Generic;
namespace DevExpress.Maui.Core.Internal { 
	internal class DXEqualityComparer<T> : IEqualityComparer<T> {
		readonly Func<T, T, bool> compare;
		readonly Func<T, int> getHashCode;
		public DXEqualityComparer(Func<T, T, bool> compare, Func<T, int> getHashCode) {
			this.compare = compare;
			this.getHashCode = getHashCode;
		}
		bool IEqualityComparer<T>.Equals(T x, T y) {
			return compare(x, y);
		}
		int IEqualityComparer<T>.GetHashCode(T obj) {
			return getHashCode(obj);
		}
	}
}
