/*
 * Exposes the CollectionChanged and PropertyChanged events of a ReadOnlyObservableCollection<T>,
 * which the base class declares protected, as public events forwarding to the base, so callers can
 * subscribe without casting to the notification interfaces.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace DevExpress.Maui.Core.Internal {
    public class DXReadOnlyObservableCollection<T> : ReadOnlyObservableCollection<T> {
        public DXReadOnlyObservableCollection(ObservableCollection<T> list)
            : base(list) {
        }
        public new event NotifyCollectionChangedEventHandler CollectionChanged {
            add { base.CollectionChanged += value; }
            remove { base.CollectionChanged -= value; }
        }
        public new event PropertyChangedEventHandler PropertyChanged {
            add { base.PropertyChanged += value; }
            remove { base.PropertyChanged -= value; }
        }
    }
}
