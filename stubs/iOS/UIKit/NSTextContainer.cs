// Stand-in for UIKit.NSTextContainer (iOS SDK): the region text is laid out in.
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("NSTextContainer", true)]
	public class NSTextContainer : NSObject {
		public NSTextContainer () : this (new CGSize (nfloat.MaxValue, nfloat.MaxValue)) { }

		public NSTextContainer (CGSize size) : base (NSObjectFlag.Empty)
		{
			Size = size;
			InitializeHandle (NativeHandle.Zero, "initWithSize:");
		}

		protected internal NSTextContainer (NativeHandle handle) : base (handle) { }

		public virtual CGSize Size { get; set; }
		public virtual nfloat LineFragmentPadding { get; set; } = 5;
		public virtual nuint MaximumNumberOfLines { get; set; }
		public virtual UILineBreakMode LineBreakMode { get; set; }
	}
}
