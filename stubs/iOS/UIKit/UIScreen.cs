// Stand-in for UIKit.UIScreen (iOS SDK): the device screen, sized as a common iPhone (390x844 points, scale 3).
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UIScreen", true)]
	public class UIScreen : NSObject {
		public static UIScreen MainScreen { get; } = new UIScreen ();

		UIScreen () : base (NSObjectFlag.Empty) { InitializeHandle (NativeHandle.Zero, "mainScreen"); }
		protected internal UIScreen (NativeHandle handle) : base (handle) { }

		public virtual CGRect Bounds => new CGRect (0, 0, 390, 844);
		public virtual CGRect NativeBounds => new CGRect (0, 0, Bounds.Width * Scale, Bounds.Height * Scale);
		public virtual nfloat Scale => 3;
		public virtual nfloat NativeScale => Scale;
		public virtual nfloat Brightness { get; set; } = (nfloat) 0.5;
		public virtual nint MaximumFramesPerSecond => 60;
	}
}
