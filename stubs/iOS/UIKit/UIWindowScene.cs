// Stand-in for UIKit.UIWindowScene (iOS SDK): the scene that holds the app's windows.
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UIWindowScene", true)]
	public class UIWindowScene : UIScene {
		public UIWindowScene () { }
		protected UIWindowScene (NSObjectFlag t) : base (t) { }
		protected internal UIWindowScene (NativeHandle handle) : base (handle) { }

		public virtual UIWindow [] Windows => UIApplication.SharedApplication.Windows.Where (w => ReferenceEquals (w.WindowScene, this)).ToArray ();
		public virtual UIWindow KeyWindow => Windows.FirstOrDefault (w => w.IsKeyWindow);
		/// <summary>
		/// Always the main screen here; UIKit gives the scene's own screen.
		/// </summary>
		public virtual UIScreen Screen => UIScreen.MainScreen;
		public virtual UITraitCollection TraitCollection => UITraitCollection.Current;
	}
}
