/*
 * Declares a binding that exposes a native layout object's computed geometry as read-only
 * properties, each mapped by its Export attribute to the native selector of that name.
 */
using Foundation;
using UIKit;
using ObjCRuntime;
using CoreGraphics;

namespace DevExpress.iOS.Editors {
	[BaseType (typeof(NSObject))]
	public partial interface Layout {
		[Export ("bottomTextAreaFrame")]
		CGRect BottomTextAreaFrame { get; }
		[Export ("boxFrame")]
		CGRect BoxFrame { get; }
		[Export ("charCounterAreaFrame")]
		CGRect CharCounterAreaFrame { get; }
		[Export ("contentFrame")]
		CGRect ContentFrame { get; }
		/// <summary>
		/// Unlike the frame properties, this is a CGSize, so it carries only width and height and
		/// no origin.
		/// </summary>
		[Export ("fullBounds")]
		CGSize FullBounds { get; }
		[Export ("internalEditorFrame")]
		CGRect InternalEditorFrame { get; }
		[Export ("labelAsPlaceholderFrame")]
		CGRect LabelAsPlaceholderFrame { get; }
		[Export ("labelFrame")]
		CGRect LabelFrame { get; }
		/// <summary>
		/// Also a size without an origin.
		/// </summary>
		[Export ("labelTextSize")]
		CGSize LabelTextSize { get; }
		[Export ("leadingIconFrame")]
		CGRect LeadingIconFrame { get; }
		[Export ("trailingIconFrame")]
		CGRect TrailingIconFrame { get; }
	}
}
