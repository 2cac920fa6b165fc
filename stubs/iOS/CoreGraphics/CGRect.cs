// Stand-in for CoreGraphics.CGRect (iOS SDK): a rectangle, with its arithmetic (origin at the top left
// in UIKit; a negative size is standardized by the operations, as CoreGraphics does).
namespace CoreGraphics {
	public struct CGRect : IEquatable<CGRect> {
		nfloat x, y, width, height;

		public static readonly CGRect Empty;
		public static readonly CGRect Null = new CGRect (nfloat.PositiveInfinity, nfloat.PositiveInfinity, 0, 0);
		public static readonly CGRect Infinite = new CGRect (-8.9884656743115785E+307, -8.9884656743115785E+307, 1.7976931348623157E+308, 1.7976931348623157E+308);

		public CGRect (nfloat x, nfloat y, nfloat width, nfloat height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public CGRect (double x, double y, double width, double height) { this.x = (nfloat) x; this.y = (nfloat) y; this.width = (nfloat) width; this.height = (nfloat) height; }
		public CGRect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public CGRect (int x, int y, int width, int height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public CGRect (CGPoint location, CGSize size) { x = location.X; y = location.Y; width = size.Width; height = size.Height; }

		public static CGRect FromLTRB (nfloat left, nfloat top, nfloat right, nfloat bottom) => new CGRect (left, top, right - left, bottom - top);

		public nfloat X { readonly get => x; set => x = value; }
		public nfloat Y { readonly get => y; set => y = value; }
		public nfloat Width { readonly get => width; set => width = value; }
		public nfloat Height { readonly get => height; set => height = value; }

		public CGPoint Location { readonly get => new CGPoint (x, y); set { x = value.X; y = value.Y; } }
		public CGSize Size { readonly get => new CGSize (width, height); set { width = value.Width; height = value.Height; } }

		public readonly nfloat Left => x;
		public readonly nfloat Top => y;
		public readonly nfloat Right => x + width;
		public readonly nfloat Bottom => y + height;

		public readonly bool IsEmpty => width == 0 || height == 0 || IsNull ();
		public readonly bool IsNull () => nfloat.IsInfinity (x) && x > 0;
		public readonly bool IsInfinite () => this == Infinite;

		public readonly CGRect Standardize ()
		{
			var r = this;
			if (r.width < 0) { r.x += r.width; r.width = -r.width; }
			if (r.height < 0) { r.y += r.height; r.height = -r.height; }
			return r;
		}

		public readonly nfloat GetMinX () => Standardize ().x;
		public readonly nfloat GetMinY () => Standardize ().y;
		public readonly nfloat GetMaxX () { var r = Standardize (); return r.x + r.width; }
		public readonly nfloat GetMaxY () { var r = Standardize (); return r.y + r.height; }
		public readonly nfloat GetMidX () { var r = Standardize (); return r.x + r.width / 2; }
		public readonly nfloat GetMidY () { var r = Standardize (); return r.y + r.height / 2; }

		public readonly bool Contains (nfloat px, nfloat py)
		{
			var r = Standardize ();
			return px >= r.x && px < r.x + r.width && py >= r.y && py < r.y + r.height;
		}
		public readonly bool Contains (CGPoint pt) => Contains (pt.X, pt.Y);
		public readonly bool Contains (CGRect rect)
		{
			var a = Standardize ();
			var b = rect.Standardize ();
			return a.x <= b.x && b.x + b.width <= a.x + a.width && a.y <= b.y && b.y + b.height <= a.y + a.height;
		}

		public readonly bool IntersectsWith (CGRect rect)
		{
			var a = Standardize ();
			var b = rect.Standardize ();
			return b.x < a.x + a.width && a.x < b.x + b.width && b.y < a.y + a.height && a.y < b.y + b.height;
		}

		public static CGRect Intersect (CGRect a, CGRect b)
		{
			if (!a.IntersectsWith (b))
				return Null;
			a = a.Standardize ();
			b = b.Standardize ();
			var left = (nfloat) Math.Max ((double) a.x, (double) b.x);
			var top = (nfloat) Math.Max ((double) a.y, (double) b.y);
			var right = (nfloat) Math.Min ((double) (a.x + a.width), (double) (b.x + b.width));
			var bottom = (nfloat) Math.Min ((double) (a.y + a.height), (double) (b.y + b.height));
			return FromLTRB (left, top, right, bottom);
		}

		public void Intersect (CGRect rect) => this = Intersect (this, rect);

		public static CGRect Union (CGRect a, CGRect b)
		{
			if (a.IsNull ()) return b;
			if (b.IsNull ()) return a;
			a = a.Standardize ();
			b = b.Standardize ();
			var left = (nfloat) Math.Min ((double) a.x, (double) b.x);
			var top = (nfloat) Math.Min ((double) a.y, (double) b.y);
			var right = (nfloat) Math.Max ((double) (a.x + a.width), (double) (b.x + b.width));
			var bottom = (nfloat) Math.Max ((double) (a.y + a.height), (double) (b.y + b.height));
			return FromLTRB (left, top, right, bottom);
		}

		public readonly CGRect UnionWith (CGRect rect) => Union (this, rect);

		public static CGRect Inflate (CGRect rect, nfloat x, nfloat y)
		{
			rect.Inflate (x, y);
			return rect;
		}

		public void Inflate (nfloat x, nfloat y)
		{
			this.x -= x;
			this.y -= y;
			width += x * 2;
			height += y * 2;
		}

		public void Inflate (CGSize size) => Inflate (size.Width, size.Height);

		public readonly CGRect Inset (nfloat dx, nfloat dy)
		{
			var r = Standardize ();
			r.x += dx;
			r.y += dy;
			r.width -= dx * 2;
			r.height -= dy * 2;
			return r.width < 0 || r.height < 0 ? Null : r;
		}

		public void Offset (nfloat dx, nfloat dy) { x += dx; y += dy; }
		public void Offset (CGPoint pos) => Offset (pos.X, pos.Y);

		public static bool operator == (CGRect l, CGRect r) => l.x == r.x && l.y == r.y && l.width == r.width && l.height == r.height;
		public static bool operator != (CGRect l, CGRect r) => !(l == r);

		public void Deconstruct (out CGPoint location, out CGSize size) { location = Location; size = Size; }
		public void Deconstruct (out nfloat x, out nfloat y, out nfloat width, out nfloat height) { x = this.x; y = this.y; width = this.width; height = this.height; }

		public readonly bool Equals (CGRect rect) => this == rect;
		public override readonly bool Equals (object obj) => obj is CGRect r && this == r;
		public override readonly int GetHashCode () => HashCode.Combine (x, y, width, height);
		public override readonly string ToString () => $"{{X={x},Y={y},Width={width},Height={height}}}";
	}
}
