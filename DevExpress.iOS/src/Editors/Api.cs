using System;
using CoreGraphics;
using ObjCRuntime;
using Foundation;
using UIKit;
namespace DevExpress.iOS.Editors {
	// @interface DXCalendar : UIView
	[BaseType(typeof(UIView))]
	interface DXCalendar {
		// -(instancetype)init;
		[Export("init")]
		NativeHandle Constructor();

		// -(instancetype)initWithCoder:(NSCoder *)coder __attribute__((objc_designated_initializer));
		[Export("initWithCoder:")]
		[DesignatedInitializer]
		NativeHandle Constructor(NSCoder coder);

		// @property (nonatomic) CGFloat cellMinSize;
		[Export("cellMinSize")]
		nfloat CellMinSize { get; set; }

		// @property (weak, nonatomic) NSObject *delegate;
		[Export("delegate", ArgumentSemantic.Weak), NullAllowed]
		NSObject WeakDelegate { get; set; }

		// @property (weak, nonatomic) id<DXCalendarItemViewProvider> headerViewProvider;
		[Export("headerViewProvider", ArgumentSemantic.Weak), NullAllowed]
		IDXCalendarItemViewProvider HeaderViewProvider { get; set; }

		// @property (nonatomic) CGFloat horizontalCellSpacing;
		[Export("horizontalCellSpacing")]
		nfloat HorizontalCellSpacing { get; set; }

		// @property (weak, nonatomic) id<DXCalendarItemViewProvider> itemViewProvider;
		[Export("itemViewProvider", ArgumentSemantic.Weak), NullAllowed]
		IDXCalendarItemViewProvider ItemViewProvider { get; set; }

		// @property (nonatomic) UIEdgeInsets padding;
		[Export("padding")]
		UIEdgeInsets Padding { get; set; }

		// @property (nonatomic) CGFloat verticalCellSpacing;
		[Export("verticalCellSpacing")]
		nfloat VerticalCellSpacing { get; set; }

		// @property (nonatomic) UIEdgeInsets viewPadding;
		[Export("viewPadding")]
		UIEdgeInsets ViewPadding { get; set; }

		// -(void)backward:(BOOL)animated;
		[Export("backward:")]
		void Backward(bool animated);

		// -(BOOL)canBackward;
		[Export("canBackward")]
		bool CanBackward();

		// -(BOOL)canForward;
		[Export("canForward")]
		bool CanForward();

		// -(void)cellTap:(int)index;
		[Export("cellTap:")]
		void CellTap(int index);

		// -(void)forward:(BOOL)animated;
		[Export("forward:")]
		void Forward(bool animated);

		// -(void)rebuild;
		[Export("rebuild")]
		void Rebuild();

		// -(void)setCurrentMonth:(int)year :(int)month;
		[Export("setCurrentMonth::")]
		void SetCurrentMonth(int year, int month);

		// -(void)setMaxDate:(int)year :(int)month :(int)day;
		[Export("setMaxDate:::")]
		void SetMaxDate(int year, int month, int day);

		// -(void)setMinDate:(int)year :(int)month :(int)day;
		[Export("setMinDate:::")]
		void SetMinDate(int year, int month, int day);

		// -(void)update;
		[Export("update")]
		void Update();

		// @property (assign, nonatomic) DXCalendarViewType activeViewType;
		[Export("activeViewType")]
		DXCalendarViewType ActiveViewType { get; set; }

		// @property (weak, nonatomic) DXCalendarDelegate delegate;
		[Wrap("WeakDelegate")]
		[NullAllowed]
		DXCalendarDelegate Delegate { get; set; }
	}

	/// <summary>
	/// This empty interface stands for id&lt;DXCalendarItemViewProvider&gt;, and HeaderViewProvider
	/// and ItemViewProvider are typed with it, so any object assigned there must implement the
	/// protocol declared below. Both properties are exported with weak semantics, so the calendar
	/// does not keep a provider alive. The app has to hold its own reference, or the property can
	/// become null once the provider is collected.
	/// </summary>
	interface IDXCalendarItemViewProvider { }

	// @protocol DXCalendarItemViewProvider <NSObject>
	[Protocol]
	interface DXCalendarItemViewProvider {
	}
}
