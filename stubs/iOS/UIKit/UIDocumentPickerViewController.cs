// Stand-in for UIKit.UIDocumentPickerViewController (iOS SDK): there is no user here to pick a
// place, so once shown the picker reports that it was cancelled.
using Foundation;

namespace UIKit {
	public class UIDocumentPickerViewController : UIViewController {
		public NSUrl [] Urls { get; }
		public UIDocumentPickerMode DocumentPickerMode { get; }
		public UIDocumentPickerDelegate Delegate { get; set; }
		public UIDocumentPickerViewController (NSUrl url, UIDocumentPickerMode mode)
		{
			Urls = new [] { url };
			DocumentPickerMode = mode;
		}
		public override void ViewDidAppear (bool animated)
		{
			base.ViewDidAppear (animated);
			Delegate?.WasCancelled (this);
		}
	}
}
