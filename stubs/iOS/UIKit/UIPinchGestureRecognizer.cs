// Stand-in for UIKit.UIPinchGestureRecognizer (iOS SDK).
using Foundation;
using ObjCRuntime;

namespace UIKit {
	/// <summary>
	/// Pinch whose Scale is stored and Velocity always zero.
	/// </summary>
	[Register ("UIPinchGestureRecognizer", true)]
	public class UIPinchGestureRecognizer : UIGestureRecognizer {
		public UIPinchGestureRecognizer () { }
		public UIPinchGestureRecognizer (Action action) : base (action) { }
		public UIPinchGestureRecognizer (Action<UIPinchGestureRecognizer> action) { AddTarget (action); }
		protected UIPinchGestureRecognizer (NSObjectFlag t) : base (t) { }
		protected internal UIPinchGestureRecognizer (NativeHandle handle) : base (handle) { }

		public virtual nfloat Scale { get; set; } = 1;
		public virtual nfloat Velocity => 0;
	}
}
