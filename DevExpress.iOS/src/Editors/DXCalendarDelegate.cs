using ObjCRuntime;
using Foundation;
using UIKit;
using CoreGraphics;
namespace DevExpress.iOS.Editors {
	// @protocol DXDatePickerDelegate <NSObject>
	[Protocol (Name = "DXDatePickerDelegate"), Model]
	[BaseType (typeof(NSObject), Name = "ApiDefinition__DevExpress_iOS_Editors_DXCalendarDelegate")]
	interface DXCalendarDelegate
	{
		// @required -(void)cellTap:(NSInteger)index forYear:(NSInteger)year andMonth:(NSInteger)month forActiveViewType:(enum DXCalendarViewType)activeViewType;
		[Abstract]
		[Export ("cellTap:forYear:andMonth:forActiveViewType:")]
		void CellTap (int index, int year, int month, DXCalendarViewType activeViewType);

		// @required -(BOOL)canCellTap:(NSInteger)index forYear:(NSInteger)year andMonth:(NSInteger)month forActiveViewType:(enum DXCalendarViewType)activeViewType;
		[Abstract]
		[Export ("canCellTap:forYear:andMonth:forActiveViewType:")]
		bool CanCellTap (int index, int year, int month, DXCalendarViewType activeViewType);

		// @required -(void)didChangedCurrentYear:(NSInteger)year andMonth:(NSInteger)month;
		[Abstract]
		[Export ("didChangedCurrentYear:andMonth:")]
		void UpdateDisplayDate (int year, int month);

		// @required -(void)onLayoutChanged;
		[Abstract]
		[Export ("onLayoutChanged")]
		void OnLayoutChanged ();

		// @required -(void)onActiveViewTypeChanged:(enum DXCalendarViewType)activeViewType;
		[Abstract]
		[Export ("onActiveViewTypeChanged:")]
		void OnActiveViewTypeChanged (DXCalendarViewType activeViewType);
	}
}
