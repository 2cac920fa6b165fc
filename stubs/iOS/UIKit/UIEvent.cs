// Stand-in for UIKit.UIEvent (iOS SDK): a touch event.
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UIEvent", true)]
	public class UIEvent : NSObject {
		public UIEvent () : base (NSObjectFlag.Empty) { InitializeHandle (NativeHandle.Zero, "init"); }
		protected UIEvent (NSObjectFlag t) : base (t) { }
		protected internal UIEvent (NativeHandle handle) : base (handle) { }

		public virtual double Timestamp { get; } = Environment.TickCount64 / 1000.0;
	}
}
