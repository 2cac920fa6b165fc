using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.CollectionView {
    /// <summary>
    /// One swipe action as the native list sees it. IsCanceled is set when a SwipeItemShowing
    /// handler cancels the item; a canceled item is not ActualIsVisible. It lives in the control
    /// namespace so it wins over MAUI's own ISwipeItem in the files that import both.
    /// </summary>
    public interface ISwipeItem {
        bool IsCanceled { set; }
        bool ActualIsVisible { get; }
        Color BackgroundColor { get; }
        double Size { get; }
        View View { get; }
        void DoTap(int itemHandle, object item);
    }
}
