using Foundation;
using System.Diagnostics.CodeAnalysis;
using ObjCRuntime;
using Foundation;
using UIKit;

namespace DevExpress.iOS.Grid {
	// @protocol MivaFenAction <NSObject>
	[Model, Protocol, BaseType (typeof(NSObject))]
	[Register ("ApiDefinition__DevExpress_iOS_Grid_MivaFenAction", false)]
	interface MivaFenAction {
		// -(void)longTapInCell:(NSInteger)columnIndex andRow:(NSInteger)rowVisibleIndex andElement:(NSInteger)element;
		[Export ("longTapInCell:andRow:andElement:")]
		void LongTap (int columnIndex, int rowVisibleIndex, long element);

		// -(void)doubleTapInCell:(NSInteger)columnIndex andRow:(NSInteger)rowVisibleIndex andElement:(NSInteger)element;
		[Export ("doubleTapInCell:andRow:andElement:")]
		void DoubleTap (int columnIndex, int rowVisibleIndex, long element);

		// -(void)tapInCell:(NSInteger)columnIndex andRow:(NSInteger)rowVisibleIndex andElement:(NSInteger)element;
		[Export ("tapInCell:andRow:andElement:")]
		void Tap (int columnIndex, int rowVisibleIndex, long element);

		// -(void)confirmedTapInCell:(NSInteger)columnIndex andRow:(NSInteger)rowVisibleIndex andElement:(NSInteger)element;
		[Export ("confirmedTapInCell:andRow:andElement:")]
		void TapConfirmed (int columnIndex, int rowVisibleIndex, long element);

		// -(void)onSelectionChanged:(UIView *)view andRowIndex:(NSInteger)rowIndex andCellIndex:(NSInteger)cellIndex;
		[Export ("onSelectionChanged:andRowIndex:andCellIndex:")]
		void OnSelectionChanged (UIView view, int rowIndex, int cellIndex);



		// -(void)closeEditor:(BOOL)applyChanges;
		[Export ("closeEditor:")]
		void CloseEditor (bool applyChanges);

		// -(void)loadMore;
		[Export ("loadMore")]
		void LoadMore ();

		// -(void)pullToRefresh;
		[Export ("pullToRefresh")]
		void PullToRefresh ();

		// -(BOOL)onSwipeButtonShowingWithDirection:(BOOL)leadingSwipe andRowIndex:(NSInteger)rowIndex andSwipeItemIndex:(NSInteger)swipeItemIndex;
		[Export ("onSwipeButtonShowingWithDirection:andRowIndex:andSwipeItemIndex:")]
		bool OnSwipeButtonShowing (bool leadingSwipe, int rowIndex, int swipeItemIndex);



		// -(void)updateExtentWidth:(float)width andHeight:(float)height;
		[Export ("updateExtentWidth:andHeight:")]
		void UpdateExtentSize (double width, double height);

		// -(void)scrolled:(MivaFenViewScrolledEventArgs * _Nonnull)args;
		[Export ("scrolled:")]
		void Scrolled (MivaFenViewScrolledEventArgs args);

		// -(BOOL)canDragRow:(NSInteger)visibleIndex;
		[Export ("canDragRow:")]
		bool CanDragRow (int visibleIndex);

		// -(BOOL)canDropRow:(NSInteger)fromVisibleIndex to:(NSInteger)visibleIndex;
		[Export ("canDropRow:to:")]
		bool CanDropRow (int fromVisibleIndex, int visibleIndex);

		// -(void)dropRow:(NSInteger)fromVisibleIndex to:(NSInteger)visibleIndex;
		[Export ("dropRow:to:")]
		void DropRow (int fromVisibleIndex, int visibleIndex);

		// -(bool)canPullToRefresh;
		[Export ("canPullToRefresh")]
		bool CanPullToRefresh ();

		// -(bool)canLoadMore;
		[Export ("canLoadMore")]
		bool CanLoadMore ();

		// -(MivaFenViewInfoBase *)requestCustomCellViewInfo:(NSInteger)rowIndex andCellIndex:(NSInteger)cellIndex;
		[Export ("requestCustomCellViewInfo:andCellIndex:")]
		MivaFenViewInfoBase RequestCustomCellViewInfo (int rowIndex, int cellIndex);
	}	
}
