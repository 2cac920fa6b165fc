// Stand-in for DevExpress.Data.DataColumnSortInfo (DevExpress.Data).
using System;
using DevExpress.XtraGrid;
namespace DevExpress.Data {
	/// <summary>One column a data controller sorts (and, among the first GroupCount ones, groups) by.</summary>
	public class DataColumnSortInfo {
		public DataColumnSortInfo(DataColumnInfo columnInfo, ColumnSortOrder sortOrder = ColumnSortOrder.Ascending, ColumnGroupInterval groupInterval = ColumnGroupInterval.Default) {
			ColumnInfo = columnInfo ?? throw new ArgumentNullException(nameof(columnInfo));
			SortOrder = sortOrder;
			GroupInterval = groupInterval;
		}
		/// <summary>Takes the group interval from a client enum that names the same intervals.</summary>
		public DataColumnSortInfo(DataColumnInfo columnInfo, ColumnSortOrder sortOrder, Enum groupInterval)
			: this(columnInfo, sortOrder, Enum.Parse<ColumnGroupInterval>(groupInterval.ToString())) { }
		public DataColumnInfo ColumnInfo { get; }
		public ColumnSortOrder SortOrder { get; set; }
		public ColumnGroupInterval GroupInterval { get; set; }
	}
}
