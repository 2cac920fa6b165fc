using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.Editors {
	// @interface DXCalendarItemViewProvider : NSObject <UIScrollViewDelegate>
	[BaseType (typeof(NSObject))]
	[Model]
	[Protocol]
	interface DXCalendarItemViewProvider {
		// @required -(UIView * _Nonnull)getViewByIndex:(NSInteger)index forYear:(NSInteger)year andMonth:(NSInteger)month forActiveViewType:(DXCalendarViewType)activeViewType;
		[Abstract]
		[Export ("getViewByIndex:forYear:andMonth:forActiveViewType:")]
		UIView GetViewByIndex (int index, int year, int month, DXCalendarViewType activeViewType);

		// @required -(void)updateView:(UIView * _Nonnull)view forIndex:(NSInteger)index forYear:(NSInteger)year andMonth:(NSInteger)month forActiveViewType:(DXCalendarViewType)activeViewType;
		[Abstract]
		[Export ("updateView:forIndex:forYear:andMonth:forActiveViewType:")]
		void UpdateView (UIView view, int index, int year, int month, DXCalendarViewType activeViewType);

		// @required -(void)recycleView:(UIView * _Nonnull)view forIndex:(NSInteger)index forActiveViewType:(DXCalendarViewType)activeViewType;
		[Abstract]
		[Export ("recycleView:forIndex:forActiveViewType:")]
		void RecycleView (UIView view, int index, DXCalendarViewType activeViewType);

		// @required -(BOOL)checkView:(UIView * _Nonnull)view forIndex:(NSInteger)index forYear:(NSInteger)year andMonth:(NSInteger)month forActiveViewType:(DXCalendarViewType)activeViewType;
		[Abstract]
		[Export ("checkView:forIndex:forYear:andMonth:forActiveViewType:")]
		bool CheckView (UIView view, int index, int year, int month, DXCalendarViewType activeViewType);
	}
}
