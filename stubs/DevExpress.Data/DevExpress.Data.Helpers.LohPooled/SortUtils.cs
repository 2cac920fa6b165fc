// Stand-in for DevExpress.Data.Helpers.LohPooled.SortUtils (DevExpress.Data).
using System;
using System.Collections.Generic;
using System.Linq;
namespace DevExpress.Data.Helpers.LohPooled {
	/// <summary>Sorting of value sequences on the calling thread.</summary>
	public static class SortUtils {
		/// <summary>The values sorted by comparison (stably), without duplicates when distinct is true.</summary>
		public static IEnumerable<T> SortSameThread<T>(Comparison<T> comparison, IEnumerable<T> values, bool distinct) {
			List<T> sorted = values.ToList();
			var stable = sorted.Select((v, i) => (v, i)).ToList();
			stable.Sort((a, b) => { int r = comparison(a.v, b.v); return r != 0 ? r : a.i.CompareTo(b.i); });
			var result = new List<T>(stable.Count);
			foreach(var (v, _) in stable)
				if(!distinct || result.Count == 0 || comparison(result[^1], v) != 0) result.Add(v);
			return result;
		}
	}
}
