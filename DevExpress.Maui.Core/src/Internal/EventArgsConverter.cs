/*
 * Translates change notifications from the two list-notification models into
 * DataCollectionChangedEventArgs, each carrying a NotifyCollectionChangedEventArgs. The
 * IBindingList overload builds the inner args from the ListChangedEventArgs, reading affected
 * items back from the list. The INotifyCollectionChanged overload reuses the incoming args and
 * only picks the matching change type. Any unrecognized change becomes a Reset.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;

namespace DevExpress.Maui.Core.Internal {
    public class EventArgsConverter {
        public static DataCollectionChangedEventArgs Convert(ListChangedEventArgs e, IBindingList bindingList) {
            switch(e.ListChangedType) {
                case ListChangedType.ItemChanged:
                    // The list already holds the new value, so the item is read at NewIndex with
                    // no old item; both indices are passed on as well.
                    return new DataCollectionChangedEventArgs(DataCollectionChangedType.ItemChanged, e.NewIndex, e.OldIndex,
                        new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, bindingList[e.NewIndex], null, e.NewIndex));
                case ListChangedType.ItemAdded:
                    return new DataCollectionChangedEventArgs(DataCollectionChangedType.Add,
                        new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, bindingList[e.NewIndex], e.NewIndex));
                case ListChangedType.ItemDeleted:
                    return new DataCollectionChangedEventArgs(DataCollectionChangedType.Remove,
                        new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, new object(), e.NewIndex));
                case ListChangedType.ItemMoved:
                    // After a move the item sits at NewIndex, which is where it is read from;
                    // OldIndex gives its previous position.
                    return new DataCollectionChangedEventArgs(DataCollectionChangedType.Move,
                        new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Move, bindingList[e.NewIndex], e.NewIndex, e.OldIndex));
                case ListChangedType.Reset:
                    return new DataCollectionChangedEventArgs(DataCollectionChangedType.Reset,
                        new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                // Schema changes (property descriptors added, removed or changed) map to
                // StructureChanged but still carry a plain Reset for collection listeners.
                case ListChangedType.PropertyDescriptorAdded:
                case ListChangedType.PropertyDescriptorDeleted:
                case ListChangedType.PropertyDescriptorChanged:
                    return new DataCollectionChangedEventArgs(DataCollectionChangedType.StructureChanged,
                        new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                default:
                    return new DataCollectionChangedEventArgs(DataCollectionChangedType.Reset,
                        new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }
        /// <summary>
        /// The incoming args are passed on unchanged, so items and indices stay exactly as the
        /// source reported them.
        /// </summary>
        public static DataCollectionChangedEventArgs Convert(NotifyCollectionChangedEventArgs e) {
            switch(e.Action) {
                case NotifyCollectionChangedAction.Add:
                    return new DataCollectionChangedEventArgs(DataCollectionChangedType.Add, e);
                case NotifyCollectionChangedAction.Remove:
                    return new DataCollectionChangedEventArgs(DataCollectionChangedType.Remove, e);
                case NotifyCollectionChangedAction.Move:
                    return new DataCollectionChangedEventArgs(DataCollectionChangedType.Move, e);
                case NotifyCollectionChangedAction.Replace:
                    return new DataCollectionChangedEventArgs(DataCollectionChangedType.Replace, e);
                case NotifyCollectionChangedAction.Reset:
                    return new DataCollectionChangedEventArgs(DataCollectionChangedType.Reset, e);
                default:
                    return new DataCollectionChangedEventArgs(DataCollectionChangedType.Reset, e);
            }
        }
    }
}
