/*
 * Binding definition that lets C# create this Objective-C NSObject subclass through its single
 * initializer.
 */
using System;
using System.Runtime.Versioning;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.Grid {
	// @interface MivaFenTotalSummaryItemViewProvider : NSObject
	[BaseType (typeof(NSObject))]
	interface MivaFenTotalSummaryItemViewProvider {
		/// <summary>
		/// The binding generator turns an IntPtr Constructor into a C# constructor that calls this
		/// init selector; dataProvider accepts any NSObject.
		/// </summary>
		[Export ("initWithViewInfo:andDataProvider:andVisibleIndex:")]
		IntPtr Constructor (MivaFenTotalSummaryItemViewInfo viewInfo, NSObject dataProvider, int visibleIndex);
	}
}
