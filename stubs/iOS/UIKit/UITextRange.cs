// Stand-in for UIKit.UITextRange (iOS SDK): a range of a text view's text, from Start to End.
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UITextRange", true)]
	public class UITextRange : NSObject {
		public UITextRange () : base (NSObjectFlag.Empty) { }
		public UITextRange (UITextPosition start, UITextPosition end) : this () { Start = start; End = end; }
		protected internal UITextRange (NativeHandle handle) : base (handle) { }

		public virtual UITextPosition Start { get; }
		public virtual UITextPosition End { get; }
		public virtual bool IsEmpty => (Start?.Offset ?? 0) == (End?.Offset ?? 0);
	}
}
