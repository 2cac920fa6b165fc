using System.Collections;

namespace DevExpress.Maui.Core.Internal {
    /// <summary>
    /// The untyped view of DXObservableCollectionChangedEventArgs: the block of items added or
    /// removed at Index.
    /// </summary>
    public interface IDXObservableCollectionChangedEventArgs {
        IEnumerable Items { get; }
        int Count { get; }
        int Index { get; }
    }
}
