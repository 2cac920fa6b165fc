// Stand-in for DevExpress.Data.ExpressiveSortInfo (DevExpress.Data).
using System;
namespace DevExpress.Data {
	/// <summary>Comparers a sort client may hand a data controller instead of its own comparison.</summary>
	public static class ExpressiveSortInfo {
		/// <summary>Compares two whole list source rows; null leaves it to the column comparers.</summary>
		public class Row {
			public Row(Func<int, int, int?> compare) { Compare = compare; }
			public Func<int, int, int?> Compare { get; }
		}
		/// <summary>Compares two cells (list source rows and their values); null result means "compare as usual".</summary>
		public class Cell {
			public Cell(Func<int, int, object, object, int?> compare) { Compare = compare; }
			public Func<int, int, object, object, int?> Compare { get; }
		}
	}
}
