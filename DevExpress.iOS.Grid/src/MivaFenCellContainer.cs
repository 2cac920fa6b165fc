/*
 * Xamarin binding for a native UIView subclass registered as MivaFenCellContainer, which holds one
 * content view placed by edge insets and horizontal and vertical alignment.
 */
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using System.Runtime.CompilerServices;
using UIKit;

namespace DevExpress.iOS.Grid {
	[BaseType(typeof(UIView))]
	[Register("MivaFenCellContainer", true)]
	interface MivaFenCellContainer {
		/// <summary>
		/// With Assign semantics the native side keeps no strong reference to the content view, so
		/// the caller must keep it alive.
		/// </summary>
		[Export("content", ArgumentSemantic.Assign)]
		UIView Content { get; set; }
		[Export("edgeInsets")]
		UIEdgeInsets EdgeInsets { get; set; }
		[Export("horizontalContentAlignment")]
		UIControlContentHorizontalAlignment HorizontalContentAlignment { get; set; }
		[Export("verticalContentAlignment")]
		UIControlContentVerticalAlignment VerticalContentAlignment { get; set; }
	}
}
