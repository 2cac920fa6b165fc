// Stand-in for UIKit.UIPress (iOS SDK): a press of a physical button.
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UIPress", true)]
	public class UIPress : NSObject {
		public UIPress () : base (NSObjectFlag.Empty) { InitializeHandle (NativeHandle.Zero, "init"); }
		protected internal UIPress (NativeHandle handle) : base (handle) { }

		public virtual double Timestamp { get; } = Environment.TickCount64 / 1000.0;
	}
}
