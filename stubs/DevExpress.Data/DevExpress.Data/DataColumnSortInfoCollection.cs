// Stand-in for DevExpress.Data.DataColumnSortInfoCollection (DevExpress.Data).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
namespace DevExpress.Data {
	/// <summary>
	/// The sort columns of a data controller; the first GroupCount of them are also grouped.
	/// Every change raises Changed once.
	/// </summary>
	public class DataColumnSortInfoCollection : Collection<DataColumnSortInfo> {
		int groupCount;
		bool replacing;
		public event EventHandler Changed;
		public int GroupCount {
			get => Math.Min(groupCount, Count);
			set { if(groupCount == value) return; groupCount = value; OnChanged(); }
		}
		public void ClearAndAddRange(DataColumnSortInfo[] sortInfos, int groupCount = 0) {
			replacing = true;
			try {
				Clear();
				foreach(DataColumnSortInfo info in sortInfos ?? Array.Empty<DataColumnSortInfo>())
					Add(info);
				this.groupCount = groupCount;
			}
			finally { replacing = false; }
			OnChanged();
		}
		public DataColumnSortInfo GetSortInfo(DataColumnInfo column) {
			foreach(DataColumnSortInfo info in this)
				if(info.ColumnInfo == column) return info;
			return null;
		}
		protected override void InsertItem(int index, DataColumnSortInfo item) { base.InsertItem(index, item); OnChanged(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
		protected override void SetItem(int index, DataColumnSortInfo item) { base.SetItem(index, item); OnChanged(); }
		protected override void ClearItems() { base.ClearItems(); OnChanged(); }
		void OnChanged() {
			if(!replacing) Changed?.Invoke(this, EventArgs.Empty);
		}
	}
}
