using System.Collections.Generic;

namespace DevExpress.Maui.CollectionView.Internal {
    /// <summary>
    /// An item view that carries swipe actions on its start and end sides.
    /// </summary>
    public interface ISwipeContainer {
        FullSwipeMode FullSwipeMode { get; }
        IEnumerable<ISwipeItem> StartSwipeItems { get; }
        IEnumerable<ISwipeItem> EndSwipeItems { get; }
    }
}
