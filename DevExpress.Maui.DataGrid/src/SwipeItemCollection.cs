/*
 * Observable list of swipe items. Its lookup returns the first exact, case-sensitive Caption
 * match, and returns null for a null or empty caption.
 */
using DevExpress.Maui.Core.Internal;
namespace DevExpress.Maui.DataGrid {
	public class SwipeItemCollection : DXObservableCollection<GridSwipeItem> {
		internal GridSwipeItem? GetSwipeItemByCaption(string caption) {
			if(string.IsNullOrEmpty(caption) || this.Count == 0) {
				return null;
			}
			foreach(var swipeItem in this) {
				if(swipeItem.Caption == caption) {
					return swipeItem;
				}
			}
			return null;
		}
	}
}
