/*
 * Translates an IBindingList ListChanged notification into the matching
 * NotifyCollectionChangedEventArgs, so that binding lists can feed consumers of collection-changed
 * events. For Add, Move and Replace, the item is read back from the list at NewIndex.
 */
using System.Collections.Specialized;
using System.ComponentModel;

namespace DevExpress.Maui.Controls.Internal {
	internal class EventArgsConverter {
		public static NotifyCollectionChangedEventArgs Convert(ListChangedEventArgs e, IBindingList bindingList) {
			switch (e.ListChangedType) {
				case ListChangedType.ItemAdded:
					return new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add,
						bindingList[e.NewIndex],
						e.NewIndex);
				// The deleted item is no longer in the list, so Remove is reported with a null
				// item at its former index.
				case ListChangedType.ItemDeleted:
					return new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove,
						(object)null,
						e.NewIndex);
				case ListChangedType.ItemMoved:
					return new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Move,
						bindingList[e.NewIndex],
						e.NewIndex,
						e.OldIndex);
				case ListChangedType.Reset:
					return new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
				// Every other change, such as ItemChanged, is reported as a Replace at NewIndex,
				// with no old item given.
				default:
					return new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace,
						bindingList[e.NewIndex],
						null,
						e.NewIndex);
			}
		}
	}
}
