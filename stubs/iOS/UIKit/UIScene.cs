// Stand-in for UIKit.UIScene (iOS SDK): one instance of the app's UI; it follows the application's state.
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UIScene", true)]
	public class UIScene : UIResponder {
		public UIScene () { }
		protected UIScene (NSObjectFlag t) : base (t) { }
		protected internal UIScene (NativeHandle handle) : base (handle) { }

		public virtual UISceneActivationState ActivationState => UIApplication.SharedApplication.ApplicationState switch {
			UIApplicationState.Active => UISceneActivationState.ForegroundActive,
			UIApplicationState.Inactive => UISceneActivationState.ForegroundInactive,
			_ => UISceneActivationState.Background,
		};

		public virtual string Title { get; set; }
	}
}
