// Stand-in for DevExpress.Data.VisibleListSourceRowCollection (DevExpress.Data).
using System.Collections.Generic;
using System.Linq;
namespace DevExpress.Data {
	/// <summary>
	/// The list source rows a data controller shows, in display order. While no filter or sort is
	/// applied it is the identity (row i is list row i) and holds no array.
	/// </summary>
	public class VisibleListSourceRowCollection {
		int[] rows;
		int identityCount;
		public bool IsIdentity => rows == null;
		public int VisibleRowCount => rows?.Length ?? identityCount;
		public int this[int visibleIndex] => rows == null ? visibleIndex : rows[visibleIndex];
		internal void SetIdentity(int count) { rows = null; identityCount = count; }
		internal void SetRows(int[] rows) { this.rows = rows; }
		/// <summary>The visible index of a list source row, or -1 when it is filtered out.</summary>
		public int GetVisibleRow(int listSourceRow) {
			if(rows == null) return listSourceRow >= 0 && listSourceRow < identityCount ? listSourceRow : -1;
			return System.Array.IndexOf(rows, listSourceRow);
		}
		public IEnumerable<int> ToEnumerable() => rows ?? Enumerable.Range(0, identityCount);
		public int[] ToArray() => ToEnumerable().ToArray();
	}
}
