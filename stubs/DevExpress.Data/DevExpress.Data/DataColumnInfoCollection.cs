// Stand-in for DevExpress.Data.DataColumnInfoCollection (DevExpress.Data).
using System;
using System.Collections.ObjectModel;
namespace DevExpress.Data {
	/// <summary>The columns of a data controller, found by index or by name (null when absent).</summary>
	public class DataColumnInfoCollection : Collection<DataColumnInfo> {
		public DataColumnInfo this[string name] {
			get {
				if(string.IsNullOrEmpty(name)) return null;
				foreach(DataColumnInfo column in this)
					if(column.Name == name) return column;
				return null;
			}
		}
		public int GetColumnIndex(string name) => IndexOf(this[name]);
		protected override void InsertItem(int index, DataColumnInfo item) {
			base.InsertItem(index, item);
			Renumber();
		}
		protected override void RemoveItem(int index) {
			base.RemoveItem(index);
			Renumber();
		}
		protected override void ClearItems() {
			foreach(DataColumnInfo column in this) column.Index = -1;
			base.ClearItems();
		}
		void Renumber() {
			for(int i = 0; i < Count; i++) this[i].Index = i;
		}
	}
}
