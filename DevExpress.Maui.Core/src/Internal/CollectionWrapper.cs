/*
 * Presents any IEnumerable through one read-only, index-based view and one CollectionChanged
 * event. Assigning Collection swaps three pieces. An accessor is chosen by the most specific
 * interface the collection has (IList, ICollection or plain enumeration), and a change strategy
 * forwards INotifyCollectionChanged events or translates IBindingList ListChanged events. A cached
 * item type is recomputed, and a Reset notification follows. Count, the indexer and IndexOf read
 * the current accessor, so each query reflects the live collection, not a copy.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.Maui.Core.Internal {
    public class CollectionWrapper {
        ICollectionWrapperStrategy strategy;
        IListAccessor accessor;
        IEnumerable enumerable;
        Type itemType;

        public IEnumerable Collection {
            get { return enumerable; }
            set {
                // Reassigning the same instance is ignored and raises no Reset; a different
                // instance, including null, rebuilds everything.
                if(enumerable == value)
                    return;
                enumerable = value;
                // The accessor and strategy are replaced before the Reset is raised, so handlers
                // reading Count or the indexer during it see the new collection.
                UpdateAccessor();
                UpdateStrategy();
                UpdateItemType();
                RaiseCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }
        public object this[int index] { get { return accessor[index]; } }
        public int Count { get { return accessor.Count; } }
        public Type ItemType {
            get {
                // With nothing cached, the getter probes the first element and caches its runtime
                // type. An empty collection, a null first element or no collection yields
                // UndefinedItemType without caching, so the probe runs again on the next read.
                if (this.itemType == null) {
                    var item = enumerable?.Cast<object>().FirstOrDefault();
                    if (item != null)
                        this.itemType = item.GetType();
                    else
                        return typeof(UndefinedItemType);
                }
                return this.itemType;
            }
            private set { this.itemType = value; }
        }
        public event NotifyCollectionChangedEventHandler CollectionChanged;


        /// <summary>
        /// Starts with the shared NullAccessor, so Count is 0 and the indexer returns null before
        /// any collection is set.
        /// </summary>
        public CollectionWrapper() {
            accessor = NullAccessor.Instance;
        }

        /// <summary>
        /// Linear search for the first item whose memberName property equals value by
        /// object.Equals. A null value, an empty member name or no collection returns null at once.
        /// So does any item whose property cannot be read, ending the search even if a later item
        /// would match.
        /// </summary>
        public object ItemByValue(string memberName, object value) {
            if(enumerable == null || value == null || string.IsNullOrEmpty(memberName))
                return null;
            foreach(object i in enumerable) {
                object itemValue;
                if(!ReflectionUtils.TryGetPropertyValue(i, memberName, out itemValue)) 
                    return null;
                if(object.Equals(itemValue, value))
                    return i;
            }
            return null;
        }

        public int IndexOf(object value) {
            return accessor.IndexOf(value);
        }

        void UpdateStrategy() {
            // strategy is null only before the first assignment; the old strategy is detached
            // first so the previous collection stops raising events through this wrapper.
            strategy?.Unsubscribe(this);
            strategy = CreateStrategy(enumerable);
            strategy.Subscribe(this);
        }

        void UpdateItemType() {
            // A null collection clears the cache, so the ItemType getter falls back to probing and
            // returns UndefinedItemType.
            if(enumerable == null) { 
                this.ItemType = null;
                return;
            }
            var type = enumerable.GetType();

            // Arrays take the element type from their static type, so even an empty array reports
            // a real item type.
            if(type.IsArray) {
                this.ItemType = type.GetElementType();
                return;
            }

            bool itEnumerableInterface;

            // When TypeHelper.GetRowType gives no type, the runtime type of the first element is
            // used; if that is also unavailable the cache stays null and the getter keeps probing.
            var itemType = TypeHelper.GetRowType(type, out itEnumerableInterface);
            if(itemType == null) {
                var item = enumerable.Cast<object>().FirstOrDefault();
                if(item != null)
                    itemType = item.GetType();               
            }
            this.ItemType = itemType;
        }

        void UpdateAccessor() {
            accessor = CreateAccessor(enumerable);
        }
        
        ICollectionWrapperStrategy CreateStrategy(IEnumerable enumerable) {
            // IBindingList is checked before INotifyCollectionChanged, so a collection
            // implementing both is observed through ListChanged.
            if(enumerable is IBindingList bindingSource)
                return new BindingListWrapperStrategy(bindingSource);
            if(enumerable is INotifyCollectionChanged notifyCollectionChanged)
                return new NotifyCollectionChangedWrapperStrategy(notifyCollectionChanged);
            return new DefaultCollectionWrapperStrategy();
        }

        IListAccessor CreateAccessor(IEnumerable enumerable) {
            if(enumerable == null)
                return NullAccessor.Instance;
            // IList gets direct indexing and lookup, ICollection only a direct Count; anything
            // else is walked by enumeration for every query.
            if(enumerable is IList list)
                return new ListAccessor(list);
            if(enumerable is ICollection collection)
                return new CollectionAccessor(collection);
            return new DefaultAccessor(enumerable);
        }

        internal void RaiseCollectionChanged(NotifyCollectionChangedEventArgs args) {
            CollectionChanged?.Invoke(this, args);
        }
    }
    /// <summary>
    /// Used for collections without change events: the wrapper then raises only the Reset sent when
    /// Collection is assigned.
    /// </summary>
    class DefaultCollectionWrapperStrategy : ICollectionWrapperStrategy {
        public void Subscribe(CollectionWrapper wrapper) {
        }
        public void Unsubscribe(CollectionWrapper wrapper) {
        }
    }
    /// <summary>
    /// Forwards the collection's events unchanged except that the wrapper, not the collection,
    /// becomes the sender.
    /// </summary>
    class NotifyCollectionChangedWrapperStrategy : ICollectionWrapperStrategy {
        INotifyCollectionChanged collection;
        CollectionWrapper wrapper;

        public NotifyCollectionChangedWrapperStrategy(INotifyCollectionChanged collection) {
            this.collection = collection;
        }

        public void Subscribe(CollectionWrapper wrapper) {
            this.wrapper = wrapper;
            collection.CollectionChanged += OnCollectionChanged;
        }
        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            wrapper.RaiseCollectionChanged(e);
        }
        public void Unsubscribe(CollectionWrapper wrapper) {
            // Ignores its argument and detaches from the collection given at construction.
            this.wrapper = null;
            collection.CollectionChanged -= OnCollectionChanged;
        }
    }
    class BindingListWrapperStrategy : ICollectionWrapperStrategy {
        IBindingList bindingList;
        CollectionWrapper wrapper;

        public BindingListWrapperStrategy(IBindingList bindingList) {
            this.bindingList = bindingList;
        }

        public void Subscribe(CollectionWrapper wrapper) {
            this.wrapper = wrapper;
            bindingList.ListChanged += OnListChanged;
        }

        void OnListChanged(object sender, ListChangedEventArgs e) {
            wrapper.RaiseCollectionChanged(ConvertListChangedArgsToCollectionChangedEventArgs(e));
        }
        public void Unsubscribe(CollectionWrapper wrapper) {
            this.wrapper = null;
            bindingList.ListChanged -= OnListChanged;
        }

        /// <summary>
        /// Maps each ListChanged kind to a collection-change event, reading the item from the list
        /// at NewIndex after the change. A deletion is reported with a null item because the item
        /// has already left the list. A move reports the item at its new position with both
        /// indices. Every other kind becomes a Replace of the item at NewIndex with a null old
        /// item.
        /// </summary>
        NotifyCollectionChangedEventArgs ConvertListChangedArgsToCollectionChangedEventArgs(ListChangedEventArgs e) {
            switch(e.ListChangedType) {
                case ListChangedType.ItemAdded:
                    return new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, bindingList[e.NewIndex], e.NewIndex);
                case ListChangedType.ItemDeleted:
                    return new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, (object)null, e.NewIndex);
                case ListChangedType.ItemMoved:
                    return new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Move, bindingList[e.NewIndex], e.NewIndex, e.OldIndex);
                case ListChangedType.Reset:
                    return new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
                default:
                    return new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, bindingList[e.NewIndex], null, e.NewIndex);
            }
        }
    }
    class NullAccessor : IListAccessor {
        /// <summary>
        /// Lazily created shared instance; the constructor is private, so each wrapper with no
        /// collection uses this one object.
        /// </summary>
        static NullAccessor instance;

        public static NullAccessor Instance {
            get {
                if(instance == null)
                    instance = new NullAccessor();
                return instance;
            }
        }

        /// <summary>
        /// Behaves as an empty list: the indexer returns null for any index, and IndexOf returns
        /// -1.
        /// </summary>
        public object this[int index] { get { return null; } }
        public int Count { get { return 0; } }

        NullAccessor() { }

        public int IndexOf(object value) {
            return -1;
        }
    }
    class BaseAccessor<T> : IListAccessor where T : IEnumerable {
        protected T source;

        /// <summary>
        /// Walks the enumeration to the requested position. For index 2 over [a,b,c], the loop
        /// advances to a (index 1) and b (index 0), then to c, where the index test ends the loop
        /// and c is returned. An index past the end (5 over three items) or below zero leaves a
        /// nonzero index and returns null.
        /// </summary>
        public virtual object this[int index] {
            get {
                IEnumerator enumerator = source.GetEnumerator();
                while(enumerator.MoveNext() && index > 0)
                    index--;
                if(index != 0)
                    return null;
                return enumerator.Current;
            }
        }
        public virtual int Count {
            get {
                // Counts by full enumeration; checked makes more than int.MaxValue items throw
                // OverflowException instead of wrapping to a negative count.
                int count = 0;
                IEnumerator enumerator = source.GetEnumerator();
                while(enumerator.MoveNext())
                    count = checked(count + 1);
                return count;
            }
        }
        public BaseAccessor(T collection) {
            // A null collection is rejected here; CollectionWrapper uses NullAccessor for that
            // case instead.
            if(collection == null) throw new ArgumentNullException("collection");
            this.source = collection;
        }

        /// <summary>
        /// Returns the zero-based position of the first element equal to value by object.Equals, or
        /// -1; the enumerator is disposed in finally when it implements IDisposable, even after an
        /// early return.
        /// </summary>
        public virtual int IndexOf(object value) {
            int index = 0;
            IEnumerator enumerator = source.GetEnumerator();
            try {
                while(enumerator.MoveNext()) {
                    if(object.Equals(enumerator.Current, value))
                        return index;
                    ++index;
                }
            } finally {
                IDisposable disposable = enumerator as IDisposable;
                if(disposable != null) disposable.Dispose();
            }
            return -1;
        }
    }
    class DefaultAccessor : BaseAccessor<IEnumerable> {
        public DefaultAccessor(IEnumerable enumerable)
            : base(enumerable) {
        }
    }
    class CollectionAccessor : BaseAccessor<ICollection> {
        /// <summary>
        /// Only Count is direct; indexing and IndexOf still enumerate.
        /// </summary>
        public override int Count { get { return source.Count; } }

        public CollectionAccessor(ICollection collection)
            : base(collection) {
        }
    }
    /// <summary>
    /// Every member delegates to the IList, so out-of-range handling is left to the list rather
    /// than returning null as the enumeration-based indexer does.
    /// </summary>
    class ListAccessor : BaseAccessor<IList> {
        public override int Count { get { return source.Count; } }
        public override object this[int index] { get { return source[index]; } }

        public ListAccessor(IList list)
            : base(list) {
        }

        public override int IndexOf(object value) {
            return source.IndexOf(value);
        }
    }

    /// <summary>
    /// Marker type returned by ItemType when no element type can be determined.
    /// </summary>
    internal sealed class UndefinedItemType {}
}
