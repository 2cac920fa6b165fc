// Stand-in for DevExpress.Data.XtraReports.Native.ObservableRangeCollection (DevExpress.Data package).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.Data.XtraReports.Native {
	/// <summary>
	/// An ObservableCollection that adds, removes or replaces many items with one notification:
	/// AddRange raises a single Add carrying all new items, the others a single Reset.
	/// </summary>
	public class ObservableRangeCollection<T> : ObservableCollection<T> {
		public ObservableRangeCollection() { }
		public ObservableRangeCollection(IEnumerable<T> collection) : base(collection) { }
		public void AddRange(IEnumerable<T> collection) {
			if(collection == null)
				throw new ArgumentNullException(nameof(collection));
			CheckReentrancy();
			var items = collection.ToList();
			if(items.Count == 0)
				return;
			int index = Count;
			foreach(var item in items)
				Items.Add(item);
			OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
			OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
			OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, (IList)items, index));
		}
		public void RemoveRange(IEnumerable<T> collection) {
			if(collection == null)
				throw new ArgumentNullException(nameof(collection));
			CheckReentrancy();
			bool removed = false;
			foreach(var item in collection.ToList())
				removed |= Items.Remove(item);
			if(removed)
				RaiseReset();
		}
		/// <summary>
		/// Clears the collection and adds the item.
		/// </summary>
		public void Replace(T item) => ReplaceRange(new[] { item });
		/// <summary>
		/// Clears the collection and adds the items.
		/// </summary>
		public void ReplaceRange(IEnumerable<T> collection) {
			if(collection == null)
				throw new ArgumentNullException(nameof(collection));
			CheckReentrancy();
			Items.Clear();
			foreach(var item in collection)
				Items.Add(item);
			RaiseReset();
		}
		void RaiseReset() {
			OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
			OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
			OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
		}
	}
}
