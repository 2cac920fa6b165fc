/*
 * Keeps every member's BindingContext equal to the collection's own and relays each member's
 * PropertyChanged through ItemPropertyChanged. Members gain the context and the subscription when
 * inserted or assigned, and lose both, with their context set to null, when removed, replaced or
 * cleared. Setting BindingContext pushes the new value to every current member. Relayed events
 * carry the collection as sender, not the item that changed.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.DataGrid.Internal {
    class LayoutItemCollection<T> : ObservableCollection<T> where T : BindableObject {
        object bindingContext;
        public object BindingContext {
            get { return bindingContext; }
            set {
                // The reference check skips reassigning the context to members when the same
                // object is set again.
                if (bindingContext == value) return;
                bindingContext = value;
                foreach (var item in this) {
                    item.BindingContext = bindingContext;
                }
            }
        }
        public event PropertyChangedEventHandler ItemPropertyChanged;
        protected override void InsertItem(int index, T item) {
            // The item is attached before the base insert, so it already has its context when
            // CollectionChanged is raised.
            OnItemAdded(item);
            base.InsertItem(index, item);
        }
        protected override void SetItem(int index, T item) {
            OnItemRemoved(this[index]);
            base.SetItem(index, item);
            OnItemAdded(item);
        }
        protected override void RemoveItem(int index) {
            OnItemRemoved(this[index]);
            base.RemoveItem(index);
        }
        /// <summary>
        /// Each member is detached explicitly because the base clear does not go through
        /// RemoveItem.
        /// </summary>
        protected override void ClearItems() {
            for (int i = 0; i < this.Count; i++) {
                OnItemRemoved(this[i]);
            }
            base.ClearItems();
        }
        void OnItemAdded(T item) {
            item.BindingContext = BindingContext;
            item.PropertyChanged += OnItemPropertyChanged;
        }
        void OnItemRemoved(T item) {
            item.PropertyChanged -= OnItemPropertyChanged;
            item.BindingContext = null;
        }
        void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e) {
            ItemPropertyChanged?.Invoke(this, e);
        }
    }
}
