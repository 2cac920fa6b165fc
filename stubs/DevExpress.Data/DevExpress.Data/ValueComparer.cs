// Stand-in for DevExpress.Data.ValueComparer (DevExpress.Data).
using System.Collections;
using System.Collections.Generic;
namespace DevExpress.Data {
	/// <summary>Orders cell values the way a data controller sorts them (nulls first, then by value).</summary>
	public class ValueComparer : IComparer, IComparer<object> {
		public virtual int Compare(object x, object y) => GridDataController.CompareValues(x, y);
	}
}
