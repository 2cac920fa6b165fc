// Stand-in for UIKit.UICompletionHandler (iOS SDK): called when an animation ends.
namespace UIKit {
	public delegate void UICompletionHandler (bool finished);
}
