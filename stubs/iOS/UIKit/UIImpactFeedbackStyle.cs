// Stand-in for UIKit.UIImpactFeedbackStyle (iOS SDK).
namespace UIKit {
	public enum UIImpactFeedbackStyle : long {
		Light,
		Medium,
		Heavy,
		Soft,
		Rigid,
	}
}
