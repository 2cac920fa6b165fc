// Stand-in for UIKit.UIBezierPath (iOS SDK): a path over a CGPath. Filling or stroking draws into the
// current graphics context, which records what was drawn (nothing reaches a screen here).
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UIBezierPath", true)]
	public class UIBezierPath : NSObject {
		CGPath path = new CGPath ();

		public UIBezierPath () : base (NSObjectFlag.Empty) { InitializeHandle (NativeHandle.Zero, "init"); }
		protected internal UIBezierPath (NativeHandle handle) : base (handle) { }

		public static UIBezierPath FromPath (CGPath path) => new UIBezierPath { path = path?.Copy () ?? new CGPath () };
		public static UIBezierPath FromRect (CGRect rect) { var p = new UIBezierPath (); p.path.AddRect (rect); return p; }
		public static UIBezierPath FromOval (CGRect inRect) { var p = new UIBezierPath (); p.path.AddEllipseInRect (inRect); return p; }
		public static UIBezierPath FromRoundedRect (CGRect rect, nfloat cornerRadius) { var p = new UIBezierPath (); p.path.AddRoundedRect (rect, cornerRadius, cornerRadius); return p; }
		/// <summary>
		/// Here corners is ignored and every corner gets radii.Width; UIKit rounds only the given
		/// corners, using both radii.
		/// </summary>
		public static UIBezierPath FromRoundedRect (CGRect rect, UIRectCorner corners, CGSize radii) => FromRoundedRect (rect, radii.Width);

		public static UIBezierPath FromArc (CGPoint center, nfloat radius, nfloat startAngle, nfloat endAngle, bool clockwise)
		{
			var p = new UIBezierPath ();
			p.path.AddArc (center.X, center.Y, radius, startAngle, endAngle, clockwise);
			return p;
		}

		public virtual CGPath CGPath { get => path; set => path = value ?? new CGPath (); }
		public virtual CGRect Bounds => path.BoundingBox;
		public virtual bool Empty => path.IsEmpty;
		public virtual CGPoint CurrentPoint => path.CurrentPoint;
		public virtual nfloat LineWidth { get; set; } = 1;
		public virtual bool UsesEvenOddFillRule { get; set; }
		public virtual CGLineCap LineCapStyle { get; set; }
		public virtual CGLineJoin LineJoinStyle { get; set; }
		public virtual nfloat MiterLimit { get; set; } = 10;

		public virtual void MoveTo (CGPoint point) => path.MoveToPoint (point);
		public virtual void AddLineTo (CGPoint point) => path.AddLineToPoint (point);
		public virtual void AddCurveToPoint (CGPoint endPoint, CGPoint controlPoint1, CGPoint controlPoint2) => path.AddCurveToPoint (controlPoint1.X, controlPoint1.Y, controlPoint2.X, controlPoint2.Y, endPoint.X, endPoint.Y);
		public virtual void AddQuadCurveToPoint (CGPoint endPoint, CGPoint controlPoint) => path.AddQuadCurveToPoint (controlPoint.X, controlPoint.Y, endPoint.X, endPoint.Y);
		public virtual void AddArc (CGPoint center, nfloat radius, nfloat startAngle, nfloat endAngle, bool clockWise) => path.AddArc (center.X, center.Y, radius, startAngle, endAngle, clockWise);
		public virtual void ClosePath () => path.CloseSubpath ();
		public virtual void AppendPath (UIBezierPath bezierPath) => path.AddPath (bezierPath?.path);
		public virtual void RemoveAllPoints () => path = new CGPath ();
		public virtual bool ContainsPoint (CGPoint point) => path.ContainsPoint (point, UsesEvenOddFillRule);

		public virtual void ApplyTransform (CGAffineTransform transform)
		{
			if (path.IsEmpty)
				return;
			var p = new CGPath ();
			// Here the path becomes the rectangle around its transformed bounds; UIKit transforms
			// each point and keeps the shape.
			p.AddRect (transform.TransformRect (path.BoundingBox));
			path = p;
		}

		public virtual void Fill () => UIGraphics.GetCurrentContext ()?.FillPath (path);
		/// <summary>
		/// Line width, cap, join and miter limit are not applied here; UIKit strokes with the
		/// path's own settings.
		/// </summary>
		public virtual void Stroke () => UIGraphics.GetCurrentContext ()?.StrokePath (path);
		public virtual void AddClip () => UIGraphics.GetCurrentContext ()?.ClipTo (path);
	}

	[Flags]
	public enum UIRectCorner : ulong {
		TopLeft = 1 << 0,
		TopRight = 1 << 1,
		BottomLeft = 1 << 2,
		BottomRight = 1 << 3,
		AllCorners = ~(ulong) 0,
	}
}
