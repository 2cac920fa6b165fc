// Stand-in for CoreAnimation.CAGradientLayer (iOS SDK): a layer filled with a color gradient.
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace CoreAnimation {
	/// <summary>
	/// Only stores the gradient's colours, stops and points; unlike iOS, nothing is drawn from
	/// them.
	/// </summary>
	[Register ("CAGradientLayer", true)]
	public class CAGradientLayer : CALayer {
		public CAGradientLayer () { }
		protected CAGradientLayer (NSObjectFlag t) : base (t) { }
		protected internal CAGradientLayer (NativeHandle handle) : base (handle) { }

		public virtual CGColor [] Colors { get; set; }
		public virtual NSNumber [] Locations { get; set; }
		public virtual CGPoint StartPoint { get; set; } = new CGPoint (0.5, 0);
		public virtual CGPoint EndPoint { get; set; } = new CGPoint (0.5, 1);
	}
}
