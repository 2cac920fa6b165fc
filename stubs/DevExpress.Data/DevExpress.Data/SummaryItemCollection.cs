// Stand-in for DevExpress.Data.SummaryItemCollection (DevExpress.Data).
using System;
using System.Collections.ObjectModel;
namespace DevExpress.Data {
	/// <summary>The summaries a data controller computes; replacing them raises Changed once.</summary>
	public class SummaryItemCollection : Collection<SummaryItem> {
		public event EventHandler Changed;
		public void ClearAndAddRange(SummaryItem[] items) {
			Items.Clear();
			foreach(SummaryItem item in items ?? Array.Empty<SummaryItem>()) Items.Add(item);
			Changed?.Invoke(this, EventArgs.Empty);
		}
		public SummaryItem GetSummaryItemByKey(object key) {
			foreach(SummaryItem item in this)
				if(Equals(item.Key, key)) return item;
			return null;
		}
	}
}
