/*
 * Holds swipe items as an observable list, with a separate set that marks some of them as hidden.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.Maui.Controls;
namespace DevExpress.Maui.CollectionView {
    public class SwipeItemCollection : ObservableCollection<SwipeItemBase> {
        internal HashSet<SwipeItemBase> HiddenItems { get; } = new HashSet<SwipeItemBase>();
        public SwipeItemCollection() {
        }
    }
}
