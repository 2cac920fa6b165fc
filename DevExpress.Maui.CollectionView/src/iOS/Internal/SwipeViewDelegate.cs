/*
 * Handles taps on swipe buttons from the native iOS swipe view. It finds the swipe container at
 * the tapped row, maps that row's visible index to an item handle and data item, picks the tapped
 * button from the group's items and calls DoTap. Both collaborators are held weakly.
 */
using DevExpress.Maui.CollectionView.Internal;
using DevExpress.iOS.ListView;
using Foundation;
using System.Linq;
using System;

namespace DevExpress.Maui.CollectionView.iOS.Internal {
	class SwipeViewDelegate : NSObject, IDXSwipeViewDelegate {
		readonly WeakReference viewProviderRef;
		readonly WeakReference listViewRef;
		ViewProvider ViewProvider { get { return (ViewProvider)viewProviderRef.Target; } }
		IZenbeDor ListView { get { return (IZenbeDor)listViewRef.Target; } }
		public SwipeViewDelegate(IZenbeDor listView, ViewProvider viewProvider) {
			this.viewProviderRef = new WeakReference(viewProvider);
			this.listViewRef = new WeakReference(listView);
		}

		public void ItemTap(int containerIndex, int itemIndex, DXSwipeGroup swipeGroup) {
			ISwipeContainer swipeView = ViewProvider.GetSwipeContainer(containerIndex);
			if(swipeView == null) return;
			var handle = ListView.GetItemHandleByVisibleIndex(containerIndex);
			var item = ListView.GetItem(handle);
			// An itemIndex outside the list yields null, and the tap is ignored.
			var swipeItem = ViewProvider.GetSwipeItems(swipeView, swipeGroup, true).ElementAtOrDefault(itemIndex);
			swipeItem?.DoTap(handle, item);
		}
	}
}
