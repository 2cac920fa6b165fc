// Stand-in for CoreGraphics.CGPoint (iOS SDK): a point, with its arithmetic.
namespace CoreGraphics {
	public struct CGPoint : IEquatable<CGPoint> {
		nfloat x, y;

		public static readonly CGPoint Empty;

		public CGPoint (nfloat x, nfloat y) { this.x = x; this.y = y; }
		public CGPoint (double x, double y) { this.x = (nfloat) x; this.y = (nfloat) y; }
		public CGPoint (float x, float y) { this.x = x; this.y = y; }
		public CGPoint (int x, int y) { this.x = x; this.y = y; }
		public CGPoint (CGPoint point) { x = point.x; y = point.y; }

		public nfloat X { readonly get => x; set => x = value; }
		public nfloat Y { readonly get => y; set => y = value; }
		public readonly bool IsEmpty => x == 0 && y == 0;

		public static CGPoint Add (CGPoint pt, CGSize sz) => new CGPoint (pt.x + sz.Width, pt.y + sz.Height);
		public static CGPoint Subtract (CGPoint pt, CGSize sz) => new CGPoint (pt.x - sz.Width, pt.y - sz.Height);
		public static CGPoint operator + (CGPoint l, CGSize r) => Add (l, r);
		public static CGPoint operator - (CGPoint l, CGSize r) => Subtract (l, r);
		public static bool operator == (CGPoint l, CGPoint r) => l.x == r.x && l.y == r.y;
		public static bool operator != (CGPoint l, CGPoint r) => !(l == r);

		public void Deconstruct (out nfloat x, out nfloat y) { x = this.x; y = this.y; }

		public readonly bool Equals (CGPoint point) => this == point;
		public override readonly bool Equals (object obj) => obj is CGPoint p && this == p;
		public override readonly int GetHashCode () => HashCode.Combine (x, y);
		public override readonly string ToString () => $"{{X={x}, Y={y}}}";
	}
}
