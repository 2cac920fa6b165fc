using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.ListView {
	// @interface DXListViewDelegate : NSObject
	[BaseType(typeof(NSObject))]
	[Model]
	[Protocol]
	interface DXListViewDelegate {
		// @required -(BOOL)canStartDrag:(NSInteger)index;
		[Abstract]
		[Export("canStartDrag:")]
		bool CanStartDrag(int index);

		// @required -(BOOL)canDrop:(NSInteger)sourceIndex to:(NSInteger)targetIndex;
		[Abstract]
		[Export("canDrop:to:")]
		bool CanDrop(int sourceIndex, int targetIndex);

		// @required -(void)drop:(NSInteger)sourceIndex to:(NSInteger)targetIndex;
		[Abstract]
		[Export("drop:to:")]
		void Drop(int sourceIndex, int targetIndex);

		// @required -(void)itemTap:(NSInteger)visibleIndex point:(CGPoint)point view:(UIView * _Nonnull)view;
		[Abstract]
		[Export("itemTap:point:view:")]
		void ItemTap(int visibleIndex, CGPoint point, UIView view);

		// @required -(void)itemTapConfirmed:(NSInteger)visibleIndex;
		[Abstract]
		[Export("itemTapConfirmed:")]
		void ItemTapConfirmed(int visibleIndex);

		// @required -(void)itemDoubleTap:(NSInteger)visibleIndex;
		[Abstract]
		[Export("itemDoubleTap:")]
		void ItemDoubleTap(int visibleIndex);

		// @required -(void)itemLongPress:(NSInteger)visibleIndex;
		[Abstract]
		[Export("itemLongPress:")]
		void ItemLongPress(int visibleIndex);

		// @required -(BOOL)canLoadMore;
		[Abstract]
		[Export("canLoadMore")]
		bool CanLoadMore();

		// @required -(void)loadMore;
		[Abstract]
		[Export("loadMore")]
		void LoadMore();

		// @required -(BOOL)canPullToRefresh;
		[Abstract]
		[Export("canPullToRefresh")]
		bool CanPullToRefresh();

		// @required -(void)pullToRefresh;
		[Abstract]
		[Export("pullToRefresh")]
		void PullToRefresh();

		// @required -(void)layoutDidChange;
		[Abstract]
		[Export("layoutDidChange")]
		void LayoutDidChange();

		// @required -(void)scrolled:(DXListViewScrolledEventArgs * _Nonnull)args;
		[Abstract]
		[Export("scrolled:")]
		void Scrolled(DXListViewScrolledEventArgs args);
	}
}
