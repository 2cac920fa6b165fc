// Stand-in for DevExpress.Data.Helpers.GenericEnumerableHelper (DevExpress.Data).
using System;
using System.Collections;
namespace DevExpress.Data.Helpers {
	public static class GenericEnumerableHelper {
		/// <summary>The number of values, nulls included.</summary>
		public static object ApplyCount(IEnumerable values, Type elementType) {
			int count = 0;
			foreach(object _ in values) count++;
			return count;
		}
	}
}
