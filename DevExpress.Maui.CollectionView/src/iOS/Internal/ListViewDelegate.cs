/*
 * Passes callbacks from the native iOS list view to the cross-platform IZenbeDor control. The
 * overrides forward drag and drop checks, load-more and pull-to-refresh requests, taps and
 * scrolling. The control is held through a WeakReference so the delegate does not keep it alive;
 * the ListView property returns null once it is collected, and only LayoutDidChange checks for
 * that.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.CollectionView;
using DevExpress.Maui.CollectionView.Internal;
using DevExpress.iOS.ListView;
using System;
using Foundation;
using UIKit;

namespace DevExpress.Maui.CollectionView.iOS.Internal {
	class ListViewDelegate : DXListViewDelegate {
		readonly WeakReference listViewRef;
		bool layoutDidChangeLocked;
		IZenbeDor ListView { get { return (IZenbeDor)listViewRef.Target; } }
		public ListViewDelegate(IZenbeDor listView) {
			this.listViewRef = new WeakReference(listView);
		}
		public override bool CanDrop(int sourceIndex, int targetIndex) {
			return ListView.CanDropItem(sourceIndex, targetIndex);
		}
		public override bool CanLoadMore() {
			return ListView.CanLoadMoreExecute();
		}
		public override bool CanPullToRefresh() {
			return ListView.CanPullToRefreshExecute();
		}
		public override bool CanStartDrag(int sourceIndex) {
			return ListView.CanDragItem(sourceIndex);
		}
		public override void Drop(int sourceIndex, int targetIndex) {
			ListView.Drop(sourceIndex, targetIndex);
		}
		/// <summary>
		/// When the tapped native view is a DXViewContainer, the ripple is shown at the tap point
		/// and hidden at once, before the visible index is forwarded.
		/// </summary>
		public override void ItemTap(int visibleIndex, CoreGraphics.CGPoint location, UIView view) {
			var platformView = view as DXViewContainer;
			if(platformView != null) {
				platformView.ShowRippleEffect(location);
				platformView.HideRippleEffect();
			}
			ListView.ItemTap(visibleIndex);
		}
		public override void ItemTapConfirmed(int visibleIndex) {
			ListView.ItemTapConfirmed(visibleIndex);
		}
		public override void ItemDoubleTap(int visibleIndex) {
			ListView.ItemDoubleTap(visibleIndex);
		}
		public override void ItemLongPress(int visibleIndex) {
			ListView.ItemLongPress(visibleIndex);
		}
		public override void LoadMore() {
			ListView.StartLoadMore();
		}
		public override void PullToRefresh() {
			ListView.StartPullToRefresh();
		}
		public override void LayoutDidChange() {
			// Guards against re-entry: a nested LayoutDidChange that arrives during
			// PlatformSizeChanged returns at once instead of reporting the size change again.
			if(layoutDidChangeLocked) return;
			layoutDidChangeLocked = true;
			if(ListView != null) {
				MauiReflection.VisualElement.PlatformSizeChanged((Microsoft.Maui.Controls.VisualElement)ListView);
			}
			layoutDidChangeLocked = false;
		}
		public override void Scrolled(DXListViewScrolledEventArgs e) {
			// Horizontal lists report DeltaX, OffsetX, ViewportWidth and ExtentWidth. Vertical
			// lists report the Y and height versions, so the handler always gets values along the
			// scroll axis.
			if(ListView.Orientation == LayoutOrientation.Horizontal)
				ListView.RaiseScrolled(e.DeltaX, e.OffsetX, e.FirstVisibleItemIndex, e.LastVisibleItemIndex, e.ViewportWidth, e.ExtentWidth);
			else
				ListView.RaiseScrolled(e.DeltaY, e.OffsetY, e.FirstVisibleItemIndex, e.LastVisibleItemIndex, e.ViewportHeight, e.ExtentHeight);
		}
	}
}
