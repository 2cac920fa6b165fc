// Stand-in for CoreGraphics.CGContext (iOS SDK): a drawing context that keeps its state stack
// (transform, colors, line width) and the area drawn into; no pixels are produced here.
using ObjCRuntime;

namespace CoreGraphics {
	public class CGContext : INativeObject, IDisposable {
		readonly NativeHandle handle = Runtime.AllocateFakeHandleForNative ();
		readonly Stack<State> saved = new ();
		State state = new State { Ctm = CGAffineTransform.MakeIdentity (), LineWidth = 1, Alpha = 1 };
		CGRect drawn = CGRect.Null;

		struct State {
			public CGAffineTransform Ctm;
			public CGColor FillColor, StrokeColor;
			public nfloat LineWidth, Alpha;
		}

		public NativeHandle Handle => handle;

		/// <summary>The area that fills and strokes have covered, in device coordinates.</summary>
		public CGRect DrawnBounds => drawn;

		public CGAffineTransform GetCTM () => state.Ctm;
		public void SaveState () => saved.Push (state);
		public void RestoreState () { if (saved.Count > 0) state = saved.Pop (); }
		public void TranslateCTM (nfloat tx, nfloat ty) => state.Ctm = CGAffineTransform.Multiply (CGAffineTransform.MakeTranslation (tx, ty), state.Ctm);
		public void ScaleCTM (nfloat sx, nfloat sy) => state.Ctm = CGAffineTransform.Multiply (CGAffineTransform.MakeScale (sx, sy), state.Ctm);
		public void RotateCTM (nfloat angle) => state.Ctm = CGAffineTransform.Multiply (CGAffineTransform.MakeRotation (angle), state.Ctm);
		public void ConcatCTM (CGAffineTransform transform) => state.Ctm = CGAffineTransform.Multiply (transform, state.Ctm);

		public void SetFillColor (CGColor color) => state.FillColor = color;
		public void SetStrokeColor (CGColor color) => state.StrokeColor = color;
		public void SetLineWidth (nfloat w) => state.LineWidth = w;
		public void SetAlpha (nfloat alpha) => state.Alpha = alpha;

		public void BeginTransparencyLayer () => SaveState ();
		public void BeginTransparencyLayer (Foundation.NSDictionary auxiliaryInfo) => SaveState ();
		public void EndTransparencyLayer () => RestoreState ();

		void Mark (CGRect r)
		{
			if (!r.IsNull ())
				drawn = CGRect.Union (drawn, state.Ctm.TransformRect (r));
		}

		public void FillPath (CGPath path) { if (path is not null && !path.IsEmpty) Mark (path.BoundingBox); }
		public void StrokePath (CGPath path) { if (path is not null && !path.IsEmpty) Mark (path.BoundingBox.Inset (-state.LineWidth / 2, -state.LineWidth / 2)); }
		public void FillRect (CGRect rect) => Mark (rect);
		public void FillEllipseInRect (CGRect rect) => Mark (rect);
		public void StrokeRect (CGRect rect) => Mark (rect);
		public void ClearRect (CGRect rect) { }
		/// <summary>
		/// ClipTo and ClipToRect keep no clip, so later fills count in full toward DrawnBounds,
		/// where CoreGraphics would limit drawing to the clip.
		/// </summary>
		public void ClipTo (CGPath path) { }
		public void ClipToRect (CGRect rect) { }

		public void Dispose () { }
	}
}
