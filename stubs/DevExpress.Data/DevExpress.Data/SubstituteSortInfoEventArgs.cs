// Stand-in for DevExpress.Data.SubstituteSortInfoEventArgs (DevExpress.Data).
using System;
namespace DevExpress.Data {
	/// <summary>Lets the sort client replace the sort columns before sorting.</summary>
	public class SubstituteSortInfoEventArgs : EventArgs {
		public SubstituteSortInfoEventArgs(DataColumnSortInfo[] sortInfo, int groupCount) { SortInfo = sortInfo; GroupCount = groupCount; }
		public DataColumnSortInfo[] SortInfo { get; set; }
		public int GroupCount { get; set; }
	}
}
