// Stand-in for CoreGraphics.CGPath (iOS SDK): a path, known by its bounding box.
using ObjCRuntime;

namespace CoreGraphics {
	public class CGPath : INativeObject, IDisposable {
		readonly NativeHandle handle = Runtime.AllocateFakeHandleForNative ();
		CGRect box = CGRect.Null;

		public CGPath () { }

		public NativeHandle Handle => handle;

		public CGRect BoundingBox => box.IsNull () ? CGRect.Null : box;
		public bool IsEmpty => box.IsNull ();

		public static CGPath FromRect (CGRect rectangle) { var p = new CGPath (); p.AddRect (rectangle); return p; }
		public static CGPath FromRoundedRect (CGRect rectangle, nfloat cornerWidth, nfloat cornerHeight) => FromRect (rectangle);

		public void AddRect (CGRect rect) => box = CGRect.Union (box, rect);
		public void MoveToPoint (nfloat x, nfloat y) => Include (x, y);
		public void AddLineToPoint (nfloat x, nfloat y) => Include (x, y);
		public void CloseSubpath () { }

		CGPoint current;

		public CGPoint CurrentPoint => current;

		void Include (nfloat x, nfloat y)
		{
			box = CGRect.Union (box, new CGRect (x, y, 0, 0));
			current = new CGPoint (x, y);
		}

		public void MoveToPoint (CGPoint point) => Include (point.X, point.Y);
		public void AddLineToPoint (CGPoint point) => Include (point.X, point.Y);
		public void AddLines (CGPoint [] points) { foreach (var p in points ?? Array.Empty<CGPoint> ()) Include (p.X, p.Y); }
		/// <summary>
		/// Here and in the quad curve below, control points stay out of the box, though CGPath's
		/// BoundingBox includes them.
		/// </summary>
		public void AddCurveToPoint (nfloat cp1x, nfloat cp1y, nfloat cp2x, nfloat cp2y, nfloat x, nfloat y) => Include (x, y);
		public void AddQuadCurveToPoint (nfloat cpx, nfloat cpy, nfloat x, nfloat y) => Include (x, y);
		public void AddEllipseInRect (CGRect rect) => AddRect (rect);
		public void AddRoundedRect (CGRect rect, nfloat cornerWidth, nfloat cornerHeight) => AddRect (rect);
		public void AddPath (CGPath path) { if (path is not null && !path.IsEmpty) AddRect (path.BoundingBox); }

		/// <summary>Adds a circular arc; the box grows by the arc's whole circle (a bound, not the tight box).</summary>
		public void AddArc (nfloat x, nfloat y, nfloat radius, nfloat startAngle, nfloat endAngle, bool clockwise) =>
			AddRect (new CGRect (x - radius, y - radius, radius * 2, radius * 2));

		public void AddArc (CGAffineTransform m, nfloat x, nfloat y, nfloat radius, nfloat startAngle, nfloat endAngle, bool clockwise) =>
			AddRect (m.TransformRect (new CGRect (x - radius, y - radius, radius * 2, radius * 2)));

		public void AddArcToPoint (nfloat x1, nfloat y1, nfloat x2, nfloat y2, nfloat radius)
		{
			box = CGRect.Union (box, new CGRect (x1, y1, 0, 0));
			Include (x2, y2);
		}

		/// <summary>
		/// Tests the bounding box only and ignores eoFill; CoreGraphics tests the path's filled
		/// area under the given rule.
		/// </summary>
		public bool ContainsPoint (CGPoint point, bool eoFill) => !box.IsNull () && box.Contains (point);

		public CGPath Copy () => new CGPath { box = box, current = current };

		public void Dispose () { }
	}
}
