// Stand-in for UIKit.UIDocumentPickerMode (iOS SDK).
namespace UIKit {
	public enum UIDocumentPickerMode : ulong { Import, Open, ExportToService, MoveToService }
}
