// Stand-in for CoreGraphics.CGAffineTransform (iOS SDK): a 2-D affine transform, with its arithmetic.
namespace CoreGraphics {
	public struct CGAffineTransform : IEquatable<CGAffineTransform> {
		public nfloat A, B, C, D, Tx, Ty;

		public CGAffineTransform (nfloat xx, nfloat yx, nfloat xy, nfloat yy, nfloat x0, nfloat y0)
		{
			A = xx; B = yx; C = xy; D = yy; Tx = x0; Ty = y0;
		}

		public static CGAffineTransform MakeIdentity () => new CGAffineTransform (1, 0, 0, 1, 0, 0);
		public static CGAffineTransform MakeScale (nfloat sx, nfloat sy) => new CGAffineTransform (sx, 0, 0, sy, 0, 0);
		public static CGAffineTransform MakeTranslation (nfloat tx, nfloat ty) => new CGAffineTransform (1, 0, 0, 1, tx, ty);
		public static CGAffineTransform MakeRotation (nfloat angle)
		{
			var c = (nfloat) Math.Cos ((double) angle);
			var s = (nfloat) Math.Sin ((double) angle);
			return new CGAffineTransform (c, s, -s, c, 0, 0);
		}

		public readonly bool IsIdentity => A == 1 && B == 0 && C == 0 && D == 1 && Tx == 0 && Ty == 0;

		/// <summary>The transform that applies <paramref name="a"/> then <paramref name="b"/>.</summary>
		public static CGAffineTransform Multiply (CGAffineTransform a, CGAffineTransform b) => new CGAffineTransform (
			a.A * b.A + a.B * b.C, a.A * b.B + a.B * b.D,
			a.C * b.A + a.D * b.C, a.C * b.B + a.D * b.D,
			a.Tx * b.A + a.Ty * b.C + b.Tx, a.Tx * b.B + a.Ty * b.D + b.Ty);

		public static CGAffineTransform operator * (CGAffineTransform a, CGAffineTransform b) => Multiply (a, b);

		public void Multiply (CGAffineTransform b) => this = Multiply (this, b);
		public void Scale (nfloat sx, nfloat sy) => this = Multiply (MakeScale (sx, sy), this);
		public void Translate (nfloat tx, nfloat ty) => this = Multiply (MakeTranslation (tx, ty), this);
		public void Rotate (nfloat angle) => this = Multiply (MakeRotation (angle), this);

		public readonly CGAffineTransform Invert ()
		{
			var det = A * D - B * C;
			if (det == 0)
				return this;
			return new CGAffineTransform (D / det, -B / det, -C / det, A / det, (C * Ty - D * Tx) / det, (B * Tx - A * Ty) / det);
		}

		public readonly CGPoint TransformPoint (CGPoint point) => new CGPoint (A * point.X + C * point.Y + Tx, B * point.X + D * point.Y + Ty);

		public readonly CGRect TransformRect (CGRect rect)
		{
			var p1 = TransformPoint (rect.Location);
			var p2 = TransformPoint (new CGPoint (rect.Right, rect.Y));
			var p3 = TransformPoint (new CGPoint (rect.X, rect.Bottom));
			var p4 = TransformPoint (new CGPoint (rect.Right, rect.Bottom));
			var minX = Math.Min (Math.Min ((double) p1.X, (double) p2.X), Math.Min ((double) p3.X, (double) p4.X));
			var minY = Math.Min (Math.Min ((double) p1.Y, (double) p2.Y), Math.Min ((double) p3.Y, (double) p4.Y));
			var maxX = Math.Max (Math.Max ((double) p1.X, (double) p2.X), Math.Max ((double) p3.X, (double) p4.X));
			var maxY = Math.Max (Math.Max ((double) p1.Y, (double) p2.Y), Math.Max ((double) p3.Y, (double) p4.Y));
			return new CGRect (minX, minY, maxX - minX, maxY - minY);
		}

		public static bool operator == (CGAffineTransform a, CGAffineTransform b) => a.Equals (b);
		public static bool operator != (CGAffineTransform a, CGAffineTransform b) => !a.Equals (b);
		public readonly bool Equals (CGAffineTransform o) => A == o.A && B == o.B && C == o.C && D == o.D && Tx == o.Tx && Ty == o.Ty;
		public override readonly bool Equals (object obj) => obj is CGAffineTransform t && Equals (t);
		public override readonly int GetHashCode () => HashCode.Combine (A, B, C, D, Tx, Ty);
		public override readonly string ToString () => $"[{A}, {B}, {C}, {D}, {Tx}, {Ty}]";
	}
}
