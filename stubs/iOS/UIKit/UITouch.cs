// Stand-in for UIKit.UITouch (iOS SDK): one finger's touch on a view.
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UITouch", true)]
	public class UITouch : NSObject {
		CGPoint location;

		public UITouch () : base (NSObjectFlag.Empty) { InitializeHandle (NativeHandle.Zero, "init"); }
		public UITouch (UIView view, CGPoint location) : this () { View = view; this.location = location; }
		protected internal UITouch (NativeHandle handle) : base (handle) { }

		public virtual UIView View { get; }
		public virtual UITouchPhase Phase { get; set; }
		public virtual nuint TapCount { get; set; } = 1;
		public virtual double Timestamp { get; } = Environment.TickCount64 / 1000.0;

		/// <summary>The touch point in <paramref name="view"/>'s coordinates.</summary>
		public virtual CGPoint LocationInView (UIView view) => View is null || view is null ? location : View.ConvertPointToView (location, view);
	}
}
