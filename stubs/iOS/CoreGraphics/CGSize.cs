// Stand-in for CoreGraphics.CGSize (iOS SDK): a size, with its arithmetic.
namespace CoreGraphics {
	public struct CGSize : IEquatable<CGSize> {
		nfloat width, height;

		public static readonly CGSize Empty;

		public CGSize (nfloat width, nfloat height) { this.width = width; this.height = height; }
		public CGSize (double width, double height) { this.width = (nfloat) width; this.height = (nfloat) height; }
		public CGSize (float width, float height) { this.width = width; this.height = height; }
		public CGSize (int width, int height) { this.width = width; this.height = height; }
		public CGSize (CGSize size) { width = size.width; height = size.height; }
		public CGSize (CGPoint pt) { width = pt.X; height = pt.Y; }

		public nfloat Width { readonly get => width; set => width = value; }
		public nfloat Height { readonly get => height; set => height = value; }
		public readonly bool IsEmpty => width == 0 && height == 0;

		public static CGSize Add (CGSize l, CGSize r) => new CGSize (l.width + r.width, l.height + r.height);
		public static CGSize Subtract (CGSize l, CGSize r) => new CGSize (l.width - r.width, l.height - r.height);
		public static CGSize operator + (CGSize l, CGSize r) => Add (l, r);
		public static CGSize operator - (CGSize l, CGSize r) => Subtract (l, r);
		public static bool operator == (CGSize l, CGSize r) => l.width == r.width && l.height == r.height;
		public static bool operator != (CGSize l, CGSize r) => !(l == r);
		public static explicit operator CGPoint (CGSize size) => new CGPoint (size.width, size.height);

		public readonly CGPoint ToPointF () => new CGPoint (width, height);
		public readonly CGSize ToRoundedCGSize () => new CGSize (Math.Round ((double) width), Math.Round ((double) height));

		public void Deconstruct (out nfloat width, out nfloat height) { width = this.width; height = this.height; }

		public readonly bool Equals (CGSize size) => this == size;
		public override readonly bool Equals (object obj) => obj is CGSize s && this == s;
		public override readonly int GetHashCode () => HashCode.Combine (width, height);
		public override readonly string ToString () => $"{{Width={width}, Height={height}}}";
	}
}
