/*
 * Binding definition that exposes the line break mode of an Objective-C cell view-info subclass to
 * C#.
 */
using System.Runtime.Versioning;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.Grid {
	// @interface MivaFenTotalSummaryItemViewInfo : MivaFenCellViewInfoBase
	[BaseType (typeof(MivaFenCellViewInfoBase))]
	interface MivaFenTotalSummaryItemViewInfo {
		/// <summary>
		/// Both the getter and the setter map to the Objective-C lineBreakMode property selectors.
		/// </summary>
		[Export ("lineBreakMode")]
		UILineBreakMode LineBreakMode { get; set; }
	}
}
