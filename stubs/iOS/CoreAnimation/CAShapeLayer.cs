// Stand-in for CoreAnimation.CAShapeLayer (iOS SDK): a layer that draws a path.
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace CoreAnimation {
	[Register ("CAShapeLayer", true)]
	public class CAShapeLayer : CALayer {
		public CAShapeLayer () { }
		protected CAShapeLayer (NSObjectFlag t) : base (t) { }
		protected internal CAShapeLayer (NativeHandle handle) : base (handle) { }

		public static NSString FillRuleNonZero { get; } = new NSString ("non-zero");
		public static NSString FillRuleEvenOdd { get; } = new NSString ("even-odd");

		public virtual string FillRule { get; set; } = "non-zero";

		public new static CAShapeLayer Create () => new CAShapeLayer ();

		public virtual CGPath Path { get; set; }
		/// <summary>
		/// Starts null here, while a CAShapeLayer's fill color starts as opaque black, so an unset
		/// fill draws nothing.
		/// </summary>
		public virtual CGColor FillColor { get; set; }
		public virtual CGColor StrokeColor { get; set; }
		public virtual nfloat LineWidth { get; set; } = 1;
		public virtual nfloat StrokeStart { get; set; }
		public virtual nfloat StrokeEnd { get; set; } = 1;
		public virtual NSNumber [] LineDashPattern { get; set; }
	}
}
