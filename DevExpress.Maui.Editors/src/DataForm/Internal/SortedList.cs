/*
 * Keeps data form items in the order of a supplied comparer. Add places each item by binary
 * search, so the list must already be ordered for the comparer when Add runs. Sort re-sorts the
 * whole list after items change. The other members pass straight through to the inner list.
 */
namespace DevExpress.Maui.DataForm.Internal {
    using System.Collections.Generic;

    class SortedList<T> : ICollection<T> where T : DataFormItem {
        readonly IComparer<T> comparer;
        readonly List<T> list;

        public SortedList(IComparer<T> comparer) {
            this.list = new List<T>();
            this.comparer = comparer;
        }

        #region ICollection<T>

        public int Count { get { return this.list.Count; } }
        public bool IsReadOnly { get { return false; } }

        public T this[int index] { get { return this.list[index]; } }

        public IEnumerator<T> GetEnumerator() {
            return this.list.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return this.list.GetEnumerator();
        }

        /// <summary>
        /// Null items are ignored.
        /// </summary>
        public void Add(T item) {
            if (item == null) {
                return;
            }
            // The first item, and any item with RowOrder -1, goes to the end without a search.
            if (this.list.Count == 0 || item.RowOrder == -1) {
                this.list.Add(item);
                return;
            }
            int binaryIndex = this.list.BinarySearch(item, this.comparer);
            int index;
            // A negative result is the complement of the insertion point: in a list ordered 1, 3,
            // 5, adding 4 gives ~2 and inserts before 5. On a match, the item goes right after the
            // matched element.
            if (binaryIndex < 0) {
                index = ~binaryIndex;
            } else {
                index = binaryIndex + 1;
            }
            if (index >= this.list.Count) {
                this.list.Add(item);
                return;
            }
            this.list.Insert(index, item);
        }

        public void Clear() {
            this.list.Clear();
        }
        public bool Contains(T item) {
            return this.list.Contains(item);
        }
        public void CopyTo(T[] array, int arrayIndex) {
            this.list.CopyTo(array, arrayIndex);
        }
        public bool Remove(T item) {
            return this.list.Remove(item);
        }
        #endregion

        public void Sort() {
            this.list.Sort(comparer);
        }
    }
}
