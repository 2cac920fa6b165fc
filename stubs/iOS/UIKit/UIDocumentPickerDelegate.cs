// Stand-in for UIKit.UIDocumentPickerDelegate (iOS SDK).
using Foundation;

namespace UIKit {
	public class UIDocumentPickerDelegate : NSObject {
		public UIDocumentPickerDelegate () : base (NSObjectFlag.Empty) { }
		public virtual void DidPickDocument (UIDocumentPickerViewController controller, NSUrl url) { }
		public virtual void DidPickDocument (UIDocumentPickerViewController controller, NSUrl [] urls) { }
		public virtual void WasCancelled (UIDocumentPickerViewController controller) { }
	}
}
