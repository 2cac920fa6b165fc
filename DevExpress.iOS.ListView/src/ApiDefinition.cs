using System;
using System.Diagnostics.CodeAnalysis;

using Foundation;
using ObjCRuntime;
using UIKit;
using CoreGraphics;
using CoreImage;
using CoreLocation;

namespace DevExpress.iOS.ListView {
	// @interface DXListView : UIView
	[BaseType (typeof(UIView))]
	interface DXListView {
		// -(BOOL)enabled __attribute__((objc_method_family("none")));
		// -(void)setEnabled:(BOOL)value __attribute__((objc_method_family("none")));
		[Export ("enabled")]
		bool Enabled { get; set; }

		// -(id)init __attribute__((objc_method_family("init")));
		// -(id)initWithCoder:(NSCoder * _Nonnull)coder __attribute__((objc_method_family("init"))) __attribute__((objc_designated_initializer));
		[Export ("initWithCoder:")]
		[DesignatedInitializer]
		IntPtr Constructor (NSCoder coder);

		// -(BOOL)allowCascadeUpdate __attribute__((objc_method_family("none")));
		// -(void)setAllowCascadeUpdate:(BOOL)value __attribute__((objc_method_family("none")));
		[Export ("allowCascadeUpdate")]
		bool AllowCascadeUpdate { get; set; }

		// -(BOOL)allowScrollsToTop __attribute__((objc_method_family("none")));
		// -(void)setAllowScrollsToTop:(BOOL)value __attribute__((objc_method_family("none")));
		[Export ("allowScrollsToTop")]
		bool AllowScrollsToTop { get; set; }

		// @property (nonatomic, weak) id<DXListViewDelegate> _Nullable delegate;
		[NullAllowed, Export ("delegate", ArgumentSemantic.Weak)]
		NSObject WeakDelegate { get; set; }

		/// <summary>
		/// Delegate is a second name for WeakDelegate. It reads and writes the same native
		/// "delegate" property, so there is only one stored value and setting either name replaces
		/// what the other returns. The native property is weak, so the list view does not keep the
		/// assigned object alive. Managed code must hold its own reference for as long as callbacks
		/// are wanted. Otherwise the object can be collected, and the native side then sees nil and
		/// stops calling it without any error. Assigning null is allowed and clears the delegate.
		/// The type is plain NSObject rather than a generated protocol interface, so the compiler
		/// accepts any object. Native callbacks reach it only through the selectors it exports to
		/// Objective-C. Keep the Wrap target string equal to the WeakDelegate member name, because
		/// the generator resolves it by name.
		/// </summary>
		[Wrap ("WeakDelegate")]
		[NullAllowed]
		NSObject Delegate { get; set; }

		// -(CGFloat)endGroupItemSeparatorCapMargin __attribute__((objc_method_family("none")));
		// -(void)setEndGroupItemSeparatorCapMargin:(CGFloat)value __attribute__((objc_method_family("none")));
		[Export ("endGroupItemSeparatorCapMargin")]
		double EndGroupItemSeparatorCapMargin { get; set; }

		// -(CGFloat)endItemSeparatorCapMargin __attribute__((objc_method_family("none")));
		// -(void)setEndItemSeparatorCapMargin:(CGFloat)value __attribute__((objc_method_family("none")));
		[Export ("endItemSeparatorCapMargin")]
		double EndItemSeparatorCapMargin { get; set; }

		// @property (nonatomic, strong) UIColor * _Nonnull groupItemSeparatorColor;
		[Export ("groupItemSeparatorColor")]
		UIColor GroupItemSeparatorColor { get; set; }

		// @property (assign, nonatomic) CGFloat groupItemSeparatorThickness;
		[Export ("groupItemSeparatorThickness")]
		double GroupItemSeparatorThickness { get; set; }

		// @property (assign, nonatomic) CGFloat groupItemSize;
		[Export ("groupItemSize")]
		double GroupItemSize { get; set; }

		// @property (nonatomic, strong) UIColor * _Nonnull indicatorColor;
		[Export ("indicatorColor")]
		UIColor IndicatorColor { get; set; }

		// -(BOOL)isLoadMoreEnabled __attribute__((objc_method_family("none")));
		// -(void)setIsLoadMoreEnabled:(BOOL)value __attribute__((objc_method_family("none")));
		[Export ("isLoadMoreEnabled")]
		bool IsLoadMoreEnabled { get; set; }

		// -(BOOL)isPullToRefreshEnabled __attribute__((objc_method_family("none")));
		// -(void)setIsPullToRefreshEnabled:(BOOL)value __attribute__((objc_method_family("none")));
		[Export ("isPullToRefreshEnabled")]
		bool IsPullToRefreshEnabled { get; set; }

		// -(BOOL)isRefreshing __attribute__((objc_method_family("none")));
		// -(void)setIsRefreshing:(BOOL)value __attribute__((objc_method_family("none")));
		[Export ("isRefreshing")]
		bool IsRefreshing { get; set; }

		// -(BOOL)isScrollBarVisible __attribute__((objc_method_family("none")));
		// -(void)setIsScrollBarVisible:(BOOL)value __attribute__((objc_method_family("none")));
		[Export ("isScrollBarVisible")]
		bool IsScrollBarVisible { get; set; }

		// @property (nonatomic, strong) UIColor * _Nonnull itemSeparatorColor;
		[Export ("itemSeparatorColor")]
		UIColor ItemSeparatorColor { get; set; }

		// @property (assign, nonatomic) CGFloat itemSeparatorThickness;
		[Export ("itemSeparatorThickness")]
		double ItemSeparatorThickness { get; set; }

		// @property (assign, nonatomic) CGFloat itemSize;
		[Export ("itemSize")]
		double ItemSize { get; set; }

		// @property (assign, nonatomic) CGFloat itemSpacing;
		[Export ("itemSpacing")]
		double ItemSpacing { get; set; }

		// @property (copy, nonatomic) id _Nonnull itemViewProvider;
		[NullAllowed, Export ("itemViewProvider")]
		NSObject ItemViewProvider { get; set; }

		// @property (assign, nonatomic) CGFloat maxGroupItemSize;
		[Export ("maxGroupItemSize")]
		double MaxGroupItemSize { get; set; }

		// @property (assign, nonatomic) CGFloat maxItemSize;
		[Export ("maxItemSize")]
		double MaxItemSize { get; set; }

		// @property (assign, nonatomic) CGFloat minGroupItemSize;
		[Export ("minGroupItemSize")]
		double MinGroupItemSize { get; set; }

		// @property (assign, nonatomic) CGFloat minItemSize;
		[Export ("minItemSize")]
		double MinItemSize { get; set; }

		// @property (assign, nonatomic) enum DXListViewOrientation orientation;
		[Export ("orientation")]
		DXListViewOrientation Orientation { get; set; }

		// @property (assign, nonatomic) BOOL reduceSizeToContent;
		[Export ("reduceSizeToContent")]
		bool ReduceSizeToContent { get; set; }

		// @property (assign, nonatomic) BOOL showFooter;
		[Export ("showFooter")]
		bool ShowFooter { get; set; }

		// @property (assign, nonatomic) BOOL showHeader;
		[Export ("showHeader")]
		bool ShowHeader { get; set; }

		// @property (assign, nonatomic) BOOL showItemSeparatorBeforeGroup;
		[Export ("showItemSeparatorBeforeGroup")]
		bool ShowItemSeparatorBeforeGroup { get; set; }

		// @property (assign, nonatomic) NSInteger spanCount;
		[Export ("spanCount")]
		int SpanCount { get; set; }

		// @property (assign, nonatomic) CGFloat spanSpacing;
		[Export ("spanSpacing")]
		double SpanSpacing { get; set; }

		// @property (assign, nonatomic) CGFloat startGroupItemSeparatorCapMargin;
		[Export ("startGroupItemSeparatorCapMargin")]
		double StartGroupItemSeparatorCapMargin { get; set; }

		// @property (assign, nonatomic) CGFloat startItemSeparatorCapMargin;
		[Export ("startItemSeparatorCapMargin")]
		double StartItemSeparatorCapMargin { get; set; }

		// @property (copy, nonatomic) id _Nonnull swipeItemsViewProvider;
		[NullAllowed, Export ("swipeItemsViewProvider")]
		NSObject SwipeItemsViewProvider { get; set; }

		// @property (nonatomic, weak) id<DXListViewSwipeViewDelegate> _Nullable swipeViewDelegate;
		[NullAllowed, Export ("swipeViewDelegate", ArgumentSemantic.Weak)]
		NSObject WeakSwipeViewDelegate { get; set; }

		/// <summary>
		/// SwipeViewDelegate is a second name for WeakSwipeViewDelegate and shares the single
		/// native "swipeViewDelegate" slot. It is separate from the main delegate above, so swipe
		/// callbacks can go to a different object. Like the main delegate, it is held weakly on the
		/// native side. The caller must keep the assigned object referenced, or swipe callbacks
		/// silently stop once it is collected. Null is allowed and detaches it. Because it is typed
		/// as NSObject, only methods the object exports under the expected selectors are reachable
		/// from the native control. The Wrap string must match the WeakSwipeViewDelegate member
		/// name exactly.
		/// </summary>
		[Wrap ("WeakSwipeViewDelegate")]
		[NullAllowed]
		NSObject SwipeViewDelegate { get; set; }

		// -(void)hideSwipeItems:(BOOL)animated __attribute__((objc_method_family("none")));
		[Export ("hideSwipeItems:")]
		void HideSwipeItems (bool animated);

		// -(void)moveItem:(NSInteger)fromIndex to:(NSInteger)toIndex updateSource:(void (^ _Nonnull)(void))updateSource callback:(void (^ _Nonnull)(void))callback withAnimation:(BOOL)animate __attribute__((objc_method_family("none")));
		[Export ("moveItem:to:updateSource:callback:withAnimation:")]
		void MoveItem (int fromIndex, int toIndex, Action updateSource, Action callback, bool animate);

		// -(void)rebuild __attribute__((objc_method_family("none")));
		[Export ("rebuild")]
		void Rebuild ();

		// -(void)scrollToItem:(NSInteger)index toPosition:(enum DXScrollToPosition)position __attribute__((objc_method_family("none")));
		[Export ("scrollToItem:toPosition:")]
		void ScrollToItem (int index, DXScrollToPosition position);

		// -(void)updateItem:(NSInteger)index __attribute__((objc_method_family("none")));
		[Export ("updateItem:")]
		void UpdateItem (int index);

		// -(void)updateItems __attribute__((objc_method_family("none")));
		[Export ("updateItems")]
		void UpdateItems ();

		// -(void)updateVisibleViews __attribute__((objc_method_family("none")));
		[Export ("updateVisibleViews")]
		void UpdateVisibleViews ();
	}
}
