// Stand-in for UIKit.UIGestureProbe (iOS SDK): asks a question about one gesture recognizer.
namespace UIKit {
	public delegate bool UIGestureProbe (UIGestureRecognizer recognizer);
}
