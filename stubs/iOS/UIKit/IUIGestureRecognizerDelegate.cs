// Stand-in for UIKit.IUIGestureRecognizerDelegate (iOS SDK): the gesture recognizer delegate protocol; its members are optional.
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Protocol (Name = "UIGestureRecognizerDelegate")]
	public interface IUIGestureRecognizerDelegate : INativeObject, IDisposable {
	}
}
