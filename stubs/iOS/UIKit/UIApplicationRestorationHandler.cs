// Stand-in for UIKit.UIApplicationRestorationHandler (iOS SDK): the callback continueUserActivity gets.
using Foundation;

namespace UIKit {
	public delegate void UIApplicationRestorationHandler (NSObject [] uiObjects);
}
