using System;
using System.Runtime.Versioning;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.Grid {
	// @interface MivaFenTotalSummarySettings : NSObject
	[BaseType (typeof(NSObject))]
	interface MivaFenTotalSummarySettings {
		/// <summary>
		/// The four selector parts bind positionally to these arguments, so viewInfo and
		/// viewProviders arrays must stay in this order.
		/// </summary>
		[Export ("initWithShowTotalSummary:andPanelHeight:andTotalSummaryItemViewInfo:andViewProviders:")]
		IntPtr Constructor (bool showTotalSummary, double panelHeight, NSObject[] viewInfo, NSObject[] viewProviders);

		// -(NSArray * _Nonnull)viewInfo;
		// @property (readonly, nonatomic, strong) NSArray * _Nonnull viewInfo;
		[Export ("viewInfo")]
		NSObject[] ViewInfo { get; }

		// -(NSArray * _Nonnull)viewProviders;
		// @property (readonly, nonatomic, strong) NSArray * _Nonnull viewProviders;
		[Export ("viewProviders")]
		NSObject[] ViewProviders { get; }
	}
}
