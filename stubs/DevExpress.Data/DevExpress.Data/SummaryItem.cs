// Stand-in for DevExpress.Data.SummaryItem (DevExpress.Data).
using System;
namespace DevExpress.Data {
	/// <summary>A summary (sum, count ...) of one column that a data controller computes; Key identifies it to the client.</summary>
	public class SummaryItem {
		public SummaryItem(DataColumnInfo columnInfo, SummaryItemType summaryType, object key = null, bool ignoreNullValues = true) {
			ColumnInfo = columnInfo;
			SummaryType = summaryType;
			Key = key;
			IgnoreNullValues = ignoreNullValues;
		}
		/// <summary>Takes the summary type from a client enum that names the same kinds (Sum, Min, Max, Count, Average, Custom, None).</summary>
		public SummaryItem(DataColumnInfo columnInfo, Enum summaryType, object key, bool ignoreNullValues)
			: this(columnInfo, Enum.Parse<SummaryItemType>(summaryType.ToString()), key, ignoreNullValues) { }
		public DataColumnInfo ColumnInfo { get; }
		public string FieldName => ColumnInfo?.Name;
		public SummaryItemType SummaryType { get; }
		public object Key { get; }
		public bool IgnoreNullValues { get; }
		public object SummaryValue { get; set; }
	}
}
