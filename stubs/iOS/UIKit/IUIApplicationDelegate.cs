// Stand-in for UIKit.IUIApplicationDelegate (iOS SDK): the app delegate protocol. Its members are
// optional; UIApplication finds the ones a delegate has by their selectors.
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Protocol (Name = "UIApplicationDelegate", WrapperType = typeof (UIApplicationDelegateWrapper))]
	public interface IUIApplicationDelegate : INativeObject, IDisposable {
	}

	internal sealed class UIApplicationDelegateWrapper : BaseWrapper, IUIApplicationDelegate {
		public UIApplicationDelegateWrapper (NativeHandle handle, bool owns) : base (handle, owns) { }
	}
}
