/*
 * Wraps an ObservableCollection<T> whose backing store is a List<T>, adding range insert and
 * remove, List-style search and iteration, and a second set of events around every change. Each
 * change goes through one of the *Core helpers. The helper fills the single shared
 * itemsChangedEventArgs, raises the "-ing" event, changes Items, raises the "-ed" event and then
 * clears the args. Only after that does OnCollectionChangedCore raise PropertyChanged and
 * CollectionChanged. Because the args object is reused, its contents are valid only during a
 * handler's own call. The explicit IDXObservableCollection members forward to the generic ones,
 * casting elements from non-generic input.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Core.Internal {
    public class DXObservableCollection<T> : ObservableCollection<T>, IDXObservableCollection {
#pragma warning disable CA1805 // Do not initialize unnecessarily
        /// <summary>
        /// Created once and reused for every notification; "Item[]" is the name that tells bindings
        /// the indexer's values changed.
        /// </summary>
        static readonly System.ComponentModel.PropertyChangedEventArgs PCEventArgs_Count = new System.ComponentModel.PropertyChangedEventArgs("Count");
        static readonly System.ComponentModel.PropertyChangedEventArgs PCEventArgs_Item = new System.ComponentModel.PropertyChangedEventArgs("Item[]");
#pragma warning restore CA1805 // Do not initialize unnecessarily
        /// <summary>
        /// Shared by every *Core helper and emptied by Clear after each event pair, so it holds no
        /// data between operations.
        /// </summary>
        readonly DXObservableCollectionChangedEventArgs<T> itemsChangedEventArgs = new DXObservableCollectionChangedEventArgs<T>();

        public DXObservableCollection() { }

        /// <summary>
        /// List&lt;T&gt;.Capacity throws ArgumentOutOfRangeException for a negative value.
        /// </summary>
        public DXObservableCollection(int capacity) {
            this.Items.Capacity = capacity;
        }
        public DXObservableCollection(List<T> list) : base(list) { }

        public DXObservableCollection(IEnumerable<T> collection) {
            if(collection == null)
                throw new ArgumentNullException("collection");
            // Presizes from the count when the source is a non-generic ICollection; otherwise
            // capacity starts at 1 and the list grows as CopyFrom adds.
            Items.Capacity = GetCapacity(collection);
            // CopyFrom adds straight to Items, so building the collection raises no events.
            CopyFrom(collection);
        }

        public event EventHandler Clearing;
        public event DXEventHandler<DXObservableCollectionChangedEventArgs<T>> ItemsAdding;
        public event DXEventHandler<DXObservableCollectionChangedEventArgs<T>> ItemsRemoving;
        public event DXEventHandler<DXObservableCollectionChangedEventArgs<T>> ItemsAdded;
        public event DXEventHandler<DXObservableCollectionChangedEventArgs<T>> ItemsRemoved;

        /// <summary>
        /// Hides the base Items as a List&lt;T&gt; so the range, search and ForEach calls below are
        /// available; the cast throws InvalidCastException if the base store is any other
        /// IList&lt;T&gt;.
        /// </summary>
        protected new List<T> Items { get { return (List<T>)base.Items; } }

        public void AddRange(IEnumerable<T> items) {
            // Inserting at Count appends to the end.
            this.InsertRange(Count, items);
        }
        public void InsertRange(int index, IEnumerable<T> items) {
            // ObservableCollection's guard: it throws InvalidOperationException when a
            // CollectionChanged handler changes the collection while more than one handler is
            // attached; every mutator here calls it first.
            CheckReentrancy();
            // An empty source raises nothing. For non-generic input coming through the interface,
            // Any is where Cast first enumerates, so a wrong element type throws here before any
            // change.
            if(!items.Any()) return;
            // Materializes the items once so the same list feeds ItemsAdding, Items.InsertRange
            // and ItemsAdded.
            IReadOnlyList<T> addedItems = items as IReadOnlyList<T> ?? new List<T>(items);
            InsertRangeCore(addedItems, index);
            // NotifyCollectionChangedEventArgs needs a non-generic IList; a List<T> or array
            // already is one, anything else is copied.
            IList insertedItems = addedItems as IList ?? addedItems.ToList();
            // One Add notification covers the whole range, starting at index.
            OnCollectionChangedCore(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, insertedItems, index));
        }
        public void RemoveRange(int index, int count) {
            CheckReentrancy();
            if(count != 0) {
                // The items are copied out first because they are gone after removal. An
                // index+count past the end throws ArgumentOutOfRangeException from Items[i] before
                // anything changes, and a negative count throws from the List<T> constructor.
                List<T> removedItems = new List<T>(count);
                for(int i = index; i < index + count; i++) {
                    removedItems.Add(Items[i]);
                }
                RemoveRangeCore(removedItems, index);
                OnCollectionChangedCore(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, removedItems, index));
            }
        }

        protected override void InsertItem(int index, T item) {
            CheckReentrancy();
            InsertCore(item, index);
            OnCollectionChangedCore(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index));
        }
        protected override void SetItem(int index, T item) {
            CheckReentrancy();
            T oldItem = this[index];
            SetCore(oldItem, item, index);
            OnCollectionChangedCore(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, item, oldItem, index));
        }
        protected override void MoveItem(int oldIndex, int newIndex) {
            CheckReentrancy();
            T removedItem = this[oldIndex];
            // A move is a removal then an insertion, so ItemsRemoving/ItemsRemoved fire before
            // ItemsAdding/ItemsAdded, and newIndex applies to the shortened list: moving 0 to 2 in
            // [a, b, c] gives [b, c], then [b, c, a].
            RemoveCore(removedItem, oldIndex);
            InsertCore(removedItem, newIndex);
            OnCollectionChangedCore(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Move, removedItem, newIndex, oldIndex));
        }
        protected override void RemoveItem(int index) {
            CheckReentrancy();
            T removedItem = this[index];
            RemoveCore(removedItem, index);
            OnCollectionChangedCore(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, removedItem, index));
        }
        protected override void ClearItems() {
            CheckReentrancy();
            // Clearing an empty collection raises nothing, neither Clearing nor Reset.
            if(Items.Count == 0)
                return;
            ClearCore();
            // Reset carries no items; listeners that need the removed items must read them in
            // ItemsRemoving or ItemsRemoved.
            OnCollectionChangedCore(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
        void RemoveCore(T item, int index) {
            itemsChangedEventArgs.Set(item.AsReadOnlyList(), index);
            if(ItemsRemoving != null) ItemsRemoving(this, itemsChangedEventArgs);
            Items.RemoveAt(index);
            if(ItemsRemoved != null) ItemsRemoved(this, itemsChangedEventArgs);
            itemsChangedEventArgs.Clear();
        }
        void InsertCore(T item, int index) {
            itemsChangedEventArgs.Set(item.AsReadOnlyList(), index);
            if(ItemsAdding != null) ItemsAdding(this, itemsChangedEventArgs);
            Items.Insert(index, item);
            if(ItemsAdded != null) ItemsAdded(this, itemsChangedEventArgs);
            itemsChangedEventArgs.Clear();
        }
        /// <summary>
        /// Order is ItemsRemoving(old), ItemsAdding(new), the swap, ItemsRemoved(old),
        /// ItemsAdded(new); the shared args are refilled before each event so each one sees only
        /// its own item.
        /// </summary>
        void SetCore(T oldItem, T newItem, int index) {
            IReadOnlyList<T> oldItemList = oldItem.AsReadOnlyList();
            IReadOnlyList<T> newItemList = newItem.AsReadOnlyList();
            itemsChangedEventArgs.Set(oldItemList, index);
            if(ItemsRemoving != null) ItemsRemoving(this, itemsChangedEventArgs);
            itemsChangedEventArgs.Set(newItemList, index);
            if(ItemsAdding != null) ItemsAdding(this, itemsChangedEventArgs);
            Items[index] = newItem;
            itemsChangedEventArgs.Set(oldItemList, index);
            if(ItemsRemoved != null) ItemsRemoved(this, itemsChangedEventArgs);
            itemsChangedEventArgs.Set(newItemList, index);
            if(ItemsAdded != null) ItemsAdded(this, itemsChangedEventArgs);
            itemsChangedEventArgs.Clear();
        }
        /// <summary>
        /// Clearing fires first whenever there are items, whether or not anyone listens for
        /// removal.
        /// </summary>
        void ClearCore() {
            if(Clearing != null)
                Clearing(this, EventArgs.Empty);
            // A snapshot is taken only when someone listens for removal, because after Items.Clear
            // there is nothing left to report; index 0 marks the start of the removed block.
            if(ItemsRemoving != null || ItemsRemoved != null) {
                T[] items = Items.ToArray();
                itemsChangedEventArgs.Set(items, 0);
                if(ItemsRemoving != null) ItemsRemoving(this, itemsChangedEventArgs);
                Items.Clear();
                if(ItemsRemoved != null) ItemsRemoved(this, itemsChangedEventArgs);
                itemsChangedEventArgs.Clear();
            } else {
                Items.Clear();
            }
        }
        void RemoveRangeCore(IReadOnlyList<T> items, int index) {
            itemsChangedEventArgs.Set(items, index);
            if(ItemsRemoving != null) ItemsRemoving(this, itemsChangedEventArgs);
            Items.RemoveRange(index, items.Count);
            if(ItemsRemoved != null) ItemsRemoved(this, itemsChangedEventArgs);
            itemsChangedEventArgs.Clear();
        }
        void InsertRangeCore(IReadOnlyList<T> items, int index) {
            itemsChangedEventArgs.Set(items, index);
            if(ItemsAdding != null) ItemsAdding(this, itemsChangedEventArgs);
            Items.InsertRange(index, items);
            if(ItemsAdded != null) ItemsAdded(this, itemsChangedEventArgs);
            itemsChangedEventArgs.Clear();
        }
        int GetCapacity(IEnumerable<T> collection) {
            // Only the non-generic ICollection is tested, so a source that implements just
            // ICollection<T> falls back to 1.
            if(collection is ICollection) return ((ICollection)collection).Count;
            if(collection is IList) return ((IList)collection).Count;
            return 1;
        }
        void OnCollectionChangedCore(NotifyCollectionChangedEventArgs e) {
            // Move and Replace keep the count, so for them only "Item[]" is raised; the other
            // actions raise Count too. Both property notifications come before CollectionChanged.
            if(e.Action != NotifyCollectionChangedAction.Move &&
                e.Action != NotifyCollectionChangedAction.Replace)
                OnPropertyChanged(PCEventArgs_Count);
            OnPropertyChanged(PCEventArgs_Item);
            OnCollectionChanged(e);
        }
        void CopyFrom(IEnumerable<T> collection) {
            if(collection != null && this.Items != null) {
                using(IEnumerator<T> enumerator = collection.GetEnumerator()) {
                    while(enumerator.MoveNext()) {
                        this.Items.Add(enumerator.Current);
                    }
                }
            }
        }
        /// <summary>
        /// The list must already be sorted by the same ordering; on a miss the result is the
        /// bitwise complement of the insertion point, e.g. -3 means insert at index 2.
        /// </summary>
        internal int BinarySearch(T item) => Items.BinarySearch(item);

        internal int BinarySearch(T item, IComparer<T> comparer) => Items.BinarySearch(item, comparer);

        /// <summary>
        /// Returns -1 when nothing matches.
        /// </summary>
        public int FindIndex(Predicate<T> match) => Items.FindIndex(match);

        public int FindIndex(int startIndex, Predicate<T> match) => Items.FindIndex(startIndex, match);

        public int FindIndex(int startIndex, int count, Predicate<T> match) => Items.FindIndex(startIndex, count, match);
        /// <summary>
        /// With parallel set, Parallel.For runs action over indices 0..Count-1 on several threads
        /// in no fixed order, so action must tolerate concurrent calls and the collection must not
        /// change meanwhile.
        /// </summary>
        public void ForEach(Action<T> action, bool parallel = false) {
            if(!parallel) {
                Items.ForEach(action);
                return;
            }
            Parallel.For(0, Count, i => action.Invoke(Items[i]));
        }
        /// <summary>
        /// In the parallel path the second argument is the element's index.
        /// </summary>
        public void ForEach(Action<T, int> action, bool parallel = false) {
            if(!parallel) {
                Items.ForEach(action);
                return;
            }
            Parallel.For(0, Count, i => action.Invoke(Items[i], i));
        }
        #region IDXObservableCollection
        /// <summary>
        /// Subscriptions made through the interface land on the same generic events, so handlers
        /// from both views fire together.
        /// </summary>
        event DXEventHandler<IDXObservableCollectionChangedEventArgs> IDXObservableCollection.ItemsAdding {
            add { ItemsAdding += value; }
            remove { ItemsAdding -= value; }
        }
        event DXEventHandler<IDXObservableCollectionChangedEventArgs> IDXObservableCollection.ItemsRemoving {
            add { ItemsRemoving += value; }
            remove { ItemsRemoving -= value; }
        }
        event DXEventHandler<IDXObservableCollectionChangedEventArgs> IDXObservableCollection.ItemsAdded {
            add { ItemsAdded += value; }
            remove { ItemsAdded -= value; }
        }
        event DXEventHandler<IDXObservableCollectionChangedEventArgs> IDXObservableCollection.ItemsRemoved {
            add { ItemsRemoved += value; }
            remove { ItemsRemoved -= value; }
        }
        /// <summary>
        /// Cast&lt;T&gt; is lazy; an element of another type throws InvalidCastException only when
        /// InsertRange first enumerates it.
        /// </summary>
        void IDXObservableCollection.AddRange(System.Collections.IEnumerable items) {
            AddRange(items.Cast<T>());
        }
        void IDXObservableCollection.InsertRange(int index, System.Collections.IEnumerable items) {
            InsertRange(index, items.Cast<T>());
        }
        void IDXObservableCollection.RemoveRange(int index, int count) {
            RemoveRange(index, count);
        }
        #endregion
    }
}
