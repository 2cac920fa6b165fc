// Stand-in for the object helpers of DevExpress's helper library (DevExpress.Data package).
using System;
using System.Collections.Generic;

namespace DevExpress {
	public static class ObjectExtensions {
		/// <summary>
		/// evaluator(obj) for a non-null obj, else fallback() (or the default value).
		/// </summary>
		public static TResult Return<TInput, TResult>(this TInput obj, Func<TInput, TResult> evaluator, Func<TResult> fallback) where TInput : class {
			return obj != null ? evaluator(obj) : fallback != null ? fallback() : default;
		}
		/// <summary>
		/// evaluator(obj) for a non-null obj, else the default value.
		/// </summary>
		public static TResult With<TInput, TResult>(this TInput obj, Func<TInput, TResult> evaluator) where TInput : class {
			return obj != null ? evaluator(obj) : default;
		}
		/// <summary>
		/// The item as a one-element sequence.
		/// </summary>
		public static IEnumerable<T> Yield<T>(this T item) {
			yield return item;
		}
	}
}
