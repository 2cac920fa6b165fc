// Stand-in for UIKit.UIImpactFeedbackGenerator (iOS SDK): there is no haptic engine here; it counts the impacts asked for.
using Foundation;

namespace UIKit {
	public class UIImpactFeedbackGenerator : NSObject {
		public UIImpactFeedbackGenerator (UIImpactFeedbackStyle style) { Style = style; }

		public UIImpactFeedbackStyle Style { get; }
		public int Impacts { get; private set; }

		public virtual void Prepare () { }
		public virtual void ImpactOccurred () => Impacts++;
	}
}
