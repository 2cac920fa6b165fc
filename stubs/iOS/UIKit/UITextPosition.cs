// Stand-in for UIKit.UITextPosition (iOS SDK): a place in a text view's text (here, a character offset).
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UITextPosition", true)]
	public class UITextPosition : NSObject {
		public UITextPosition () : base (NSObjectFlag.Empty) { }
		protected internal UITextPosition (NativeHandle handle) : base (handle) { }

		public nint Offset { get; init; }
	}
}
