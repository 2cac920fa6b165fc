// Stand-in for UIKit.IUIScrollViewDelegate (iOS SDK): the scroll view delegate protocol; its members are optional.
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Protocol (Name = "UIScrollViewDelegate")]
	public interface IUIScrollViewDelegate : INativeObject, IDisposable {
	}
}
