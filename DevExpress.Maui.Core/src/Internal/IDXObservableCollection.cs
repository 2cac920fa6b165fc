using System.Collections;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// The untyped view of DXObservableCollection: range edits and the before/after events.
	/// </summary>
	public interface IDXObservableCollection : IList {
		event DXEventHandler<IDXObservableCollectionChangedEventArgs> ItemsAdding;
		event DXEventHandler<IDXObservableCollectionChangedEventArgs> ItemsRemoving;
		event DXEventHandler<IDXObservableCollectionChangedEventArgs> ItemsAdded;
		event DXEventHandler<IDXObservableCollectionChangedEventArgs> ItemsRemoved;
		void AddRange(IEnumerable items);
		void InsertRange(int index, IEnumerable items);
		void RemoveRange(int index, int count);
	}
}
