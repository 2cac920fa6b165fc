// Stand-in for DevExpress.Data.Helpers.BindingListAdapterBase (DevExpress.Data).
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
namespace DevExpress.Data.Helpers {
	/// <summary>
	/// Presents a plain list as an IBindingList: collection changes of the source and (depending on
	/// the notification mode) property changes of its items are raised as ListChanged.
	/// </summary>
	public class BindingListAdapterBase : IBindingList, IDisposable {
		protected readonly IList source;
		readonly ItemPropertyNotificationMode itemPropertyNotificationMode;
		readonly ArrayList subscribed = new ArrayList();
		public BindingListAdapterBase(IList source, ItemPropertyNotificationMode itemPropertyNotificationMode) {
			this.source = source ?? throw new ArgumentNullException(nameof(source));
			this.itemPropertyNotificationMode = itemPropertyNotificationMode;
			if(source is INotifyCollectionChanged ncc)
				ncc.CollectionChanged += OnSourceCollectionChanged;
			SubscribeItems();
		}
		public object OriginalDataSource { get; set; }
		public IList Source => source;
		public ItemPropertyNotificationMode ItemPropertyNotificationMode => itemPropertyNotificationMode;
		bool ListensToItems => itemPropertyNotificationMode == ItemPropertyNotificationMode.PropertyChanged || itemPropertyNotificationMode == ItemPropertyNotificationMode.InterfaceImplementation;
		void SubscribeItems() {
			UnsubscribeItems();
			if(!ListensToItems) return;
			foreach(object item in source)
				if(item is INotifyPropertyChanged npc) {
					npc.PropertyChanged += OnItemPropertyChanged;
					subscribed.Add(npc);
				}
		}
		void UnsubscribeItems() {
			foreach(INotifyPropertyChanged npc in subscribed)
				npc.PropertyChanged -= OnItemPropertyChanged;
			subscribed.Clear();
		}
		void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e) {
			int index = source.IndexOf(sender);
			if(index < 0) return;
			PropertyDescriptor pd = string.IsNullOrEmpty(e.PropertyName) ? null : TypeDescriptor.GetProperties(sender)[e.PropertyName];
			RaiseListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index, pd));
		}
		void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			SubscribeItems();
			switch(e.Action) {
				case NotifyCollectionChangedAction.Add when e.NewItems?.Count == 1:
					RaiseListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, e.NewStartingIndex));
					break;
				case NotifyCollectionChangedAction.Remove when e.OldItems?.Count == 1:
					RaiseListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, e.OldStartingIndex));
					break;
				case NotifyCollectionChangedAction.Replace when e.NewItems?.Count == 1:
					RaiseListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, e.NewStartingIndex));
					break;
				case NotifyCollectionChangedAction.Move when e.NewItems?.Count == 1:
					RaiseListChanged(new ListChangedEventArgs(ListChangedType.ItemMoved, e.NewStartingIndex, e.OldStartingIndex));
					break;
				default:
					RaiseListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
					break;
			}
		}
		protected void RaiseListChanged(ListChangedEventArgs e) => ListChanged?.Invoke(this, e);
		public event ListChangedEventHandler ListChanged;
		/// <summary>Called after AddNew has appended the new item.</summary>
		protected virtual void AddNewInternal() { }
		protected virtual Type GetItemType() {
			var indexer = source.GetType().GetProperty("Item", new[] { typeof(int) });
			return indexer != null && indexer.PropertyType != typeof(object) ? indexer.PropertyType : (source.Count > 0 ? source[0]?.GetType() : null);
		}
		public object AddNew() {
			Type itemType = GetItemType() ?? throw new InvalidOperationException("The item type of the list is unknown.");
			object item = Activator.CreateInstance(itemType);
			Add(item);
			AddNewInternal();
			return item;
		}
		public bool AllowNew => !source.IsReadOnly && !source.IsFixedSize;
		public bool AllowEdit => !source.IsReadOnly;
		public bool AllowRemove => !source.IsReadOnly && !source.IsFixedSize;
		public bool SupportsChangeNotification => true;
		public bool SupportsSearching => false;
		public bool SupportsSorting => false;
		public bool IsSorted => false;
		public PropertyDescriptor SortProperty => null;
		public ListSortDirection SortDirection => ListSortDirection.Ascending;
		public void AddIndex(PropertyDescriptor property) { }
		public void ApplySort(PropertyDescriptor property, ListSortDirection direction) => throw new NotSupportedException();
		public int Find(PropertyDescriptor property, object key) => throw new NotSupportedException();
		public void RemoveIndex(PropertyDescriptor property) { }
		public void RemoveSort() => throw new NotSupportedException();
		bool RaisesOwnEvents => source is INotifyCollectionChanged;
		public object this[int index] {
			get => source[index];
			set { source[index] = value; if(!RaisesOwnEvents) { SubscribeItems(); RaiseListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index)); } }
		}
		public bool IsReadOnly => source.IsReadOnly;
		public bool IsFixedSize => source.IsFixedSize;
		public int Count => source.Count;
		public object SyncRoot => source.SyncRoot;
		public bool IsSynchronized => source.IsSynchronized;
		public int Add(object value) {
			int index = source.Add(value);
			if(!RaisesOwnEvents) { SubscribeItems(); RaiseListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index)); }
			return index;
		}
		public void Clear() {
			source.Clear();
			if(!RaisesOwnEvents) { SubscribeItems(); RaiseListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1)); }
		}
		public bool Contains(object value) => source.Contains(value);
		public int IndexOf(object value) => source.IndexOf(value);
		public void Insert(int index, object value) {
			source.Insert(index, value);
			if(!RaisesOwnEvents) { SubscribeItems(); RaiseListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index)); }
		}
		public void Remove(object value) {
			int index = source.IndexOf(value);
			if(index >= 0) RemoveAt(index);
		}
		public void RemoveAt(int index) {
			source.RemoveAt(index);
			if(!RaisesOwnEvents) { SubscribeItems(); RaiseListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index)); }
		}
		public void CopyTo(Array array, int index) => source.CopyTo(array, index);
		public IEnumerator GetEnumerator() => source.GetEnumerator();
		public virtual void Dispose() {
			UnsubscribeItems();
			if(source is INotifyCollectionChanged ncc)
				ncc.CollectionChanged -= OnSourceCollectionChanged;
		}
	}
}
