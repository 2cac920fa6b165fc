using System;
using System.Collections.Generic;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// Stores a new value in a backing field when it differs from the stored one and then runs
	/// the change callback. Returns whether the value changed.
	/// </summary>
	public static class SetPropertyHelper {
		public static bool Set<T>(ref T field, T value, Action changed = null) {
			if(EqualityComparer<T>.Default.Equals(field, value))
				return false;
			field = value;
			changed?.Invoke();
			return true;
		}
		/// <summary>
		/// The same, with a callback that receives the old and the new value.
		/// </summary>
		public static bool Set<T>(ref T field, T value, Action<T, T> changed) {
			if(EqualityComparer<T>.Default.Equals(field, value))
				return false;
			T oldValue = field;
			field = value;
			changed?.Invoke(oldValue, value);
			return true;
		}
	}
}
