// Stand-in for UIKit.IUITableViewDelegate (iOS SDK): the table view's delegate protocol; all its
// members are optional, so the interface names none.
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Protocol (Name = "UITableViewDelegate")]
	public interface IUITableViewDelegate : INativeObject, IDisposable {
	}
}
