/*
 * Turns each item of ItemsSource into a TContainer and keeps Items in step with that source
 * through a one-way CollectionBinder. A container comes from ItemTemplate, otherwise from
 * ItemTemplateSelector, otherwise from the item itself when it already is a TContainer, otherwise
 * from the factory passed in. Optionally, each addition to or removal from Items is mirrored into
 * a real IList, and outside edits to that list throw while ItemsSource is set. Nothing is built
 * until ForceLoad runs, either directly or on the parent's first ParentChanging.
 */
using System;
using System.Linq;
using System.Collections;
using Microsoft.Maui.Controls;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace DevExpress.Maui.Core.Internal {
    public class DXItemsSourceConnector<TContainer> {
        public static void ThrowItemsSourceInUse() {
            throw new InvalidOperationException("Operation is not valid while ItemsSource is in use. Access and modify elements in ItemsSource directly.");
        }
        public static void DefaultInitContainer(object item, TContainer container) {
            // Containers that are not a BindableObject are left untouched.
            if(container is BindableObject) {
                ((BindableObject)(object)container).BindingContext = item;
            }
        }

        IEnumerable itemsSource;

        IList RealItemsCollection { get; }

        public IEnumerable ItemsSource {
            get { return itemsSource; }
            set { SetPropertyHelper.Set(ref itemsSource, value, Reset); }
        }
        public DataTemplate ItemTemplate {
            get { return itemTemplate; }
            set { SetPropertyHelper.Set(ref itemTemplate, value, OnItemTemplateChanged); }
        }
        DataTemplate itemTemplate;
        public DataTemplateSelector ItemTemplateSelector {
            get { return itemTemplateSelector; }
            set { SetPropertyHelper.Set(ref itemTemplateSelector, value, Reset); }
        }
        DataTemplateSelector itemTemplateSelector;
        public BindableObject ItemTemplateParent {
            get { return itemTemplateParent; }
            set { SetPropertyHelper.Set(ref itemTemplateParent, value, Reset); }
        }
        BindableObject itemTemplateParent;
        public DXObservableCollection<TContainer> Items { get; }
        bool isLoaded;
        IDisposable collectionBinder;
        readonly Func<object, TContainer> createContainer;
        readonly Action<object, TContainer> initContainer;
        bool lockRealCollectionChanged;
        /// <summary>
        /// With a null parent, ItemTemplateParent must be set before ForceLoad is called, otherwise
        /// ForceLoad throws ArgumentNullException.
        /// </summary>
        public DXItemsSourceConnector(Element parent, Func<object, TContainer> createDefaultContainer, Action<object, TContainer> initContainer = null, IList realCollection = null) {
            Items = new DXObservableCollection<TContainer>();
            this.createContainer = createDefaultContainer;
            RealItemsCollection = realCollection;
            this.initContainer = initContainer ?? DefaultInitContainer;
            if(parent != null) {
                ItemTemplateParent = parent;
                parent.ParentChanging += (s, e) => ForceLoad();
            }
            BindToRealItemsCollection();
        }
        public void ForceLoad() {
            if(isLoaded) {
                return;
            }
            isLoaded = true;
            if(ItemTemplateParent == null) {
                throw new ArgumentNullException(nameof(ItemTemplateParent));
            }
            Reset();
        }
        void BindToRealItemsCollection() {
            if(RealItemsCollection == null) {
                return;
            }
            ((INotifyCollectionChanged)RealItemsCollection).CollectionChanged += (s, e) => {
                if(lockRealCollectionChanged || ItemsSource == null) {
                    return;
                }
                ThrowItemsSourceInUse();
            };
            if(RealItemsCollection is IDXObservableCollection dxCol) {
                Items.ItemsAdded += (s, e) => {
                    lockRealCollectionChanged = true;
                    dxCol.InsertRange(e.Index, e.Items);
                    lockRealCollectionChanged = false;
                };
                Items.ItemsRemoved += (s, e) => {
                    lockRealCollectionChanged = true;
                    dxCol.RemoveRange(e.Index, e.Items.Count);
                    lockRealCollectionChanged = false;
                };
                return;
            }
            Items.ItemsAdded += (s, e) => {
                lockRealCollectionChanged = true;
                // Each item is inserted at its own offset to keep order: Index 2 with three items
                // inserts at 2, 3 and 4.
                e.Items.ForEach((x, i) => RealItemsCollection.Insert(e.Index + i, x));
                lockRealCollectionChanged = false;
            };
            Items.ItemsRemoved += (s, e) => {
                lockRealCollectionChanged = true;
                // Removal runs from the end backwards so the lower indices stay valid: Index 2
                // with three items removes at 4, 3 and 2.
                for(int i = e.Index + e.Items.Count - 1; i >= e.Index; i--) {
                    RealItemsCollection.RemoveAt(i);
                }
                lockRealCollectionChanged = false;
            };
        }
        void Reset() {
            if(!isLoaded) {
                return;
            }
            // The old binding is dropped and both collections are emptied before a rebind, so
            // containers from an old source or template do not linger.
            if(collectionBinder != null) {
                collectionBinder?.Dispose();
                collectionBinder = null;
                ClearCollections();
            }
            if(ItemTemplateParent == null || ItemsSource == null) {
                return;
            }
            // Runs even when no binder existed, so any items already in Items or the real list are
            // removed before binding.
            ClearCollections();
            collectionBinder = CollectionBinder.BindOneWay(ItemsSource, Items, CreateAndInitContainer, true, false);
        }
        void OnItemTemplateChanged() {
            if(ItemTemplate is DataTemplateSelector) {
                // DataTemplateSelector derives from DataTemplate, so it could otherwise be
                // accepted here; it is rejected in favour of ItemTemplateSelector.
                throw new NotSupportedException("You are using an instance of DataTemplateSelector to set the ItemTemplate property. Use ItemTemplateSelector property instead to set a template selector.");
            }
            Reset();
        }

        TContainer CreateAndInitContainer(object item) {
            TContainer container = CreateContainer(item);
            initContainer(item, container);
            return container;
        }
        TContainer CreateContainer(object item) {
            // ItemTemplate wins over the selector. The selector receives ItemTemplateParent as its
            // container and may return null, which falls through to the checks below.
            var dataTemplate = ItemTemplate ?? ItemTemplateSelector?.SelectTemplate(item, ItemTemplateParent);
            if(dataTemplate is DataTemplate template) {
                var convertedObject = template.CreateContent();
                if(convertedObject == null) {
                    throw new InvalidOperationException("The DataTemplate is empty.");
                }
                if(!(convertedObject is TContainer)) {
                    throw new InvalidOperationException($"The root element's type in the data template is invalid. The expected type is '{typeof(TContainer).Name}', found '{convertedObject.GetType().Name}'.");
                }
                return (TContainer)convertedObject;
            }
            // Example: with no template and an item that is already a TContainer, the item itself
            // becomes the container and createContainer is not called.
            if(item is TContainer) {
                return (TContainer)item;
            }
            return createContainer(item);
        }
        void ClearCollections() {
            // The lock keeps the real collection's change handler from throwing on these clears.
            lockRealCollectionChanged = true;
            Items.Clear();
            RealItemsCollection?.Clear();
            lockRealCollectionChanged = false;
        }
    }
}
