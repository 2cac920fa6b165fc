using DevExpress.Mobile.Utils;
using Foundation;
using ObjCRuntime;
using System;
using UIKit;

namespace DevExpress.iOS.Grid {
	// @interface MivaFenRowViewProvider : NSObject
	[BaseType(typeof(NSObject))]
	interface MivaFenRowViewProvider {
		// -(instancetype _Nonnull)initWithCellViewInfo:(NSArray<MivaFenCellViewInfo *> * _Nonnull)cellViewInfo andSwipeButtons:(NSArray<MivaFenRowSwipeButtonSettings *> * _Nonnull)swipeButtons andFullSwipeType:(enum MivaFenRowViewProviderFullSwipeType)fullSwipeType;
		[Export("initWithCellViewInfo:andSwipeButtons:andFullSwipeType:")]
		IntPtr Constructor(MivaFenCellViewInfo[] cellViewInfo, MivaFenRowSwipeButtonSettings[] swipeButtons, int fullSwipeType);

		// @property (nonatomic, strong) NSArray<MivaFenCellViewInfo *> * _Nonnull cellViewInfo;
		[Export("cellViewInfo", ArgumentSemantic.Strong)]
		MivaFenCellViewInfo[] CellViewInfo { get; }

		// @property (nonatomic, strong) NSArray<MivaFenRowSwipeButtonSettings *> * _Nonnull swipeButtons;
		[Export("swipeButtons", ArgumentSemantic.Strong)]
		MivaFenRowSwipeButtonSettings[] SwipeButtons { get; }
	}
}
