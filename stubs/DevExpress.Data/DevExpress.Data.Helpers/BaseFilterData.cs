// Stand-in for DevExpress.Data.Helpers.BaseFilterData (DevExpress.Data).
using System.Collections.Generic;
namespace DevExpress.Data.Helpers {
	/// <summary>
	/// Per-column helpers a data controller's client keeps while sorting, grouping or filtering:
	/// OnStart refills them (OnFillColumns), and a controller column finds its helper by GetKey.
	/// Only columns with a helper need display text or custom comparison.
	/// </summary>
	public abstract class BaseFilterData {
		readonly Dictionary<object, BaseGridColumnInfo> columns = new Dictionary<object, BaseGridColumnInfo>();
		string[] outlookLocalizedStrings;
		protected Dictionary<object, BaseGridColumnInfo> Columns => columns;
		public void OnStart() {
			columns.Clear();
			outlookLocalizedStrings = null;
			OnFillColumns();
		}
		protected abstract void OnFillColumns();
		protected static object GetKey(DataColumnInfo column) => column;
		public BaseGridColumnInfo GetInfo(DataColumnInfo column) {
			if(column == null) return null;
			return columns.TryGetValue(GetKey(column), out BaseGridColumnInfo info) ? info : null;
		}
		public bool IsRequired(DataColumnInfo column) => GetInfo(column) != null;
		public virtual int GetSortIndex(object column) => -1;
		public virtual int GroupCount => 0;
		public virtual int SortCount => 0;
		protected virtual string[] GetOutlookLocalizedStrings() => null;
		/// <summary>The names of the date ranges the DateRange interval groups into, asked once per OnStart.</summary>
		public string[] OutlookLocalizedStrings => outlookLocalizedStrings ??= GetOutlookLocalizedStrings();
	}
}
