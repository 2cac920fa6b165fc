/*
 * Draws a vector glyph into the current UIKit graphics context, scaled to a caller-supplied frame,
 * as part of the partial ScheduleImageUtil class. Each drawing overload follows the same steps: it
 * saves the context state, maps a fixed 40×40 design space onto the frame returned by
 * ResizingBehaviorApply, opens a transparency layer, clips, builds one multi-subpath UIBezierPath,
 * fills it with a single color, and then unwinds the layer and both saved states in reverse order.
 * The Off and On horizontal variants build identical geometry and differ only in the fill color.
 * The parameterless overloads forward to the framed overloads with a 40×40 frame at the origin and
 * AspectFit.
 */
using System;
using UIKit;
using Foundation;
using CoreGraphics;
namespace Schedule.iOS.Schedule.Calendar.Utils {
	public partial class ScheduleImageUtil : NSObject {
		/// <summary>
		/// Fills the glyph in the lighter of the two colors used in this class. The caller must
		/// have a current graphics context, such as inside a view's Draw override or between
		/// UIGraphics.BeginImageContext and EndImageContext. Without one, GetCurrentContext returns
		/// null and the first SaveState call throws. All coordinates below are in the 40×40 design
		/// space and are turned into the caller's space only through the transform set up here.
		/// </summary>
		public static void DrawSwipe_Horizontal_Off_Light (CGRect targetFrame, ResizingBehavior resizing)
		{
			//// General Declarations
			var context = UIGraphics.GetCurrentContext ();
			//// Resize to Target Frame
			context.SaveState ();
			// The 40×40 rectangle is the design canvas that every path coordinate assumes.
			// ResizingBehaviorApply receives that canvas, the target frame and the resizing mode,
			// and returns the frame the canvas should occupy. The translate and scale below are
			// computed only from that returned frame.
			var resizedFrame = ResizingBehaviorApply (resizing, new CGRect ((nfloat)0.0f, (nfloat)0.0f, (nfloat)40.0f, (nfloat)40.0f), targetFrame);
			// Translating first moves the design origin to the resized frame's corner. Because the
			// scale that follows is applied in this already translated space, the translation is
			// not multiplied by it.
			context.TranslateCTM (resizedFrame.X, resizedFrame.Y);
			// The x and y factors are computed independently, so a non-square result stretches the
			// glyph. For example, a resized frame of 80×40 at (10,10) gives a scale of (2,1), and
			// the path's first point (20.26,34.5) lands at (50.52,44.5). A zero width or height
			// gives a zero scale, and nothing visible is drawn.
			context.ScaleCTM (resizedFrame.Width / (nfloat)40.0f, resizedFrame.Height / (nfloat)40.0f);


			//// Color Declarations
			var color0 = UIColor.FromRGBA ((nfloat)0.345f, (nfloat)0.714f, (nfloat)0.859f, (nfloat)1.0f);

			//// Canvas Drawing
			context.SaveState ();
			// Everything drawn until EndTransparencyLayer goes into an offscreen layer that is
			// composited onto the context in one step. The clip added next is set while the layer
			// is open, and the inner SaveState/RestoreState pair around the layer discards it
			// again.
			context.BeginTransparencyLayer (null);
			// The clip keeps a 1-unit margin inside the 40×40 canvas. The path as written spans
			// roughly x 7 to 34 and y 6.5 to 34.5, so the clip trims nothing now. It only takes
			// effect if the coordinates are moved toward the canvas edge.
			UIBezierPath.FromRect (new CGRect ((nfloat)1.0f, (nfloat)1.0f, (nfloat)38.0f, (nfloat)38.0f)).AddClip ();
			// All four closed subpaths go into this one path and are filled with a single Fill
			// call. With UIBezierPath's default non-zero winding rule, regions where subpaths
			// overlap stay filled rather than cancelling out.
			var combinedShape = new UIBezierPath ();
			// First subpath: a closed outline in the lower part of the canvas (about x 10.5 to
			// 31.3, y 13.2 to 34.5), traced from its bottom edge. It runs through a diagonal
			// segment on the left and two rounded-top vertical runs at x 16.45–19.15 and x
			// 28.6–31.3, and it returns to this same point before ClosePath.
			combinedShape.MoveTo (new CGPoint ((nfloat)20.26f, (nfloat)34.5f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)18.71f, (nfloat)34.2f), new CGPoint ((nfloat)19.72f, (nfloat)34.5f), new CGPoint ((nfloat)19.21f, (nfloat)34.4f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)17.39f, (nfloat)33.33f), new CGPoint ((nfloat)18.22f, (nfloat)34f), new CGPoint ((nfloat)17.78f, (nfloat)33.71f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)10.51f, (nfloat)26.5f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)11.52f, (nfloat)25.47f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)12.79f, (nfloat)24.75f), new CGPoint ((nfloat)11.88f, (nfloat)25.11f), new CGPoint ((nfloat)12.3f, (nfloat)24.87f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)14.22f, (nfloat)24.77f), new CGPoint ((nfloat)13.27f, (nfloat)24.63f), new CGPoint ((nfloat)13.75f, (nfloat)24.63f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)16.45f, (nfloat)25.4f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)16.45f, (nfloat)14.5f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)16.84f, (nfloat)13.55f), new CGPoint ((nfloat)16.45f, (nfloat)14.12f), new CGPoint ((nfloat)16.58f, (nfloat)13.81f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)17.8f, (nfloat)13.17f), new CGPoint ((nfloat)17.1f, (nfloat)13.29f), new CGPoint ((nfloat)17.42f, (nfloat)13.17f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)18.76f, (nfloat)13.55f), new CGPoint ((nfloat)18.18f, (nfloat)13.17f), new CGPoint ((nfloat)18.5f, (nfloat)13.29f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)19.15f, (nfloat)14.5f), new CGPoint ((nfloat)19.02f, (nfloat)13.81f), new CGPoint ((nfloat)19.15f, (nfloat)14.12f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)19.15f, (nfloat)28.93f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)15.88f, (nfloat)28.03f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)19.32f, (nfloat)31.43f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)19.74f, (nfloat)31.72f), new CGPoint ((nfloat)19.43f, (nfloat)31.54f), new CGPoint ((nfloat)19.57f, (nfloat)31.64f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)20.26f, (nfloat)31.83f), new CGPoint ((nfloat)19.91f, (nfloat)31.79f), new CGPoint ((nfloat)20.08f, (nfloat)31.83f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)25.9f, (nfloat)31.83f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)27.81f, (nfloat)31.05f), new CGPoint ((nfloat)26.64f, (nfloat)31.83f), new CGPoint ((nfloat)27.28f, (nfloat)31.57f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)28.6f, (nfloat)29.17f), new CGPoint ((nfloat)28.34f, (nfloat)30.53f), new CGPoint ((nfloat)28.6f, (nfloat)29.9f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)28.6f, (nfloat)23.83f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)28.99f, (nfloat)22.88f), new CGPoint ((nfloat)28.6f, (nfloat)23.46f), new CGPoint ((nfloat)28.73f, (nfloat)23.14f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)29.95f, (nfloat)22.5f), new CGPoint ((nfloat)29.25f, (nfloat)22.63f), new CGPoint ((nfloat)29.57f, (nfloat)22.5f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)30.91f, (nfloat)22.88f), new CGPoint ((nfloat)30.33f, (nfloat)22.5f), new CGPoint ((nfloat)30.65f, (nfloat)22.63f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)31.3f, (nfloat)23.83f), new CGPoint ((nfloat)31.17f, (nfloat)23.14f), new CGPoint ((nfloat)31.3f, (nfloat)23.46f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)31.3f, (nfloat)29.17f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)29.71f, (nfloat)32.93f), new CGPoint ((nfloat)31.3f, (nfloat)30.63f), new CGPoint ((nfloat)30.77f, (nfloat)31.89f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)25.9f, (nfloat)34.5f), new CGPoint ((nfloat)28.66f, (nfloat)33.98f), new CGPoint ((nfloat)27.39f, (nfloat)34.5f));
			// Returning explicitly to the start point makes the last edge a straight line.
			// ClosePath then adds no extra segment of its own.
			combinedShape.AddLineTo (new CGPoint ((nfloat)20.26f, (nfloat)34.5f));
			combinedShape.ClosePath ();
			// Second subpath: a bar from x 20.5 to 23.2 with a rounded top near y 18.5 and a flat
			// bottom at y 25.17. It is drawn as a separate closed shape inside the first outline's
			// interior.
			combinedShape.MoveTo (new CGPoint ((nfloat)20.5f, (nfloat)25.17f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)20.5f, (nfloat)19.83f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)20.89f, (nfloat)18.88f), new CGPoint ((nfloat)20.5f, (nfloat)19.46f), new CGPoint ((nfloat)20.63f, (nfloat)19.14f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)21.85f, (nfloat)18.5f), new CGPoint ((nfloat)21.15f, (nfloat)18.63f), new CGPoint ((nfloat)21.47f, (nfloat)18.5f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)22.81f, (nfloat)18.88f), new CGPoint ((nfloat)22.23f, (nfloat)18.5f), new CGPoint ((nfloat)22.55f, (nfloat)18.63f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)23.2f, (nfloat)19.83f), new CGPoint ((nfloat)23.07f, (nfloat)19.14f), new CGPoint ((nfloat)23.2f, (nfloat)19.46f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)23.2f, (nfloat)25.17f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)20.5f, (nfloat)25.17f));
			combinedShape.ClosePath ();
			// Third subpath: the same bar shape as the previous one, moved right to x 24.55–27.25,
			// with its rounded top lower at about y 19.83. Its flat bottom is also at y 25.17.
			combinedShape.MoveTo (new CGPoint ((nfloat)24.55f, (nfloat)25.17f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)24.55f, (nfloat)21.17f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)24.94f, (nfloat)20.22f), new CGPoint ((nfloat)24.55f, (nfloat)20.79f), new CGPoint ((nfloat)24.68f, (nfloat)20.47f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)25.9f, (nfloat)19.83f), new CGPoint ((nfloat)25.2f, (nfloat)19.96f), new CGPoint ((nfloat)25.52f, (nfloat)19.83f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)26.86f, (nfloat)20.22f), new CGPoint ((nfloat)26.28f, (nfloat)19.83f), new CGPoint ((nfloat)26.6f, (nfloat)19.96f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)27.25f, (nfloat)21.17f), new CGPoint ((nfloat)27.12f, (nfloat)20.47f), new CGPoint ((nfloat)27.25f, (nfloat)20.79f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)27.25f, (nfloat)25.17f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)24.55f, (nfloat)25.17f));
			combinedShape.ClosePath ();
			// Fourth subpath: a band in the upper part of the canvas (x 7 to 34, y 6.5 to 14.5).
			// An inner arc peaks at y 8.5 and an outer arc peaks at y 6.5, both centered on x
			// 20.5. Short vertical and horizontal runs at each end join the two arcs, and the band
			// closes back at (34,14.5).
			combinedShape.MoveTo (new CGPoint ((nfloat)34f, (nfloat)14.5f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)27.25f, (nfloat)14.5f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)27.25f, (nfloat)12.5f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)31.16f, (nfloat)12.5f));
			// The inner arc runs right to left from (31.16,12.5) up to (20.5,8.5) and back down to
			// (9.84,12.5). Its control points mirror about x 20.5; for example, 28.03 and 12.97
			// are each 7.53 away from it. That keeps the band symmetric.
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)26.2f, (nfloat)9.53f), new CGPoint ((nfloat)29.68f, (nfloat)11.21f), new CGPoint ((nfloat)28.03f, (nfloat)10.22f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)20.5f, (nfloat)8.5f), new CGPoint ((nfloat)24.38f, (nfloat)8.84f), new CGPoint ((nfloat)22.48f, (nfloat)8.5f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)14.8f, (nfloat)9.53f), new CGPoint ((nfloat)18.52f, (nfloat)8.5f), new CGPoint ((nfloat)16.62f, (nfloat)8.84f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)9.84f, (nfloat)12.5f), new CGPoint ((nfloat)12.97f, (nfloat)10.22f), new CGPoint ((nfloat)11.32f, (nfloat)11.21f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)13.75f, (nfloat)12.5f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)13.75f, (nfloat)14.5f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)7f, (nfloat)14.5f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)7f, (nfloat)7.83f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)9.03f, (nfloat)7.83f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)9.03f, (nfloat)10.53f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)14.39f, (nfloat)7.53f), new CGPoint ((nfloat)10.64f, (nfloat)9.22f), new CGPoint ((nfloat)12.43f, (nfloat)8.22f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)20.5f, (nfloat)6.5f), new CGPoint ((nfloat)16.35f, (nfloat)6.84f), new CGPoint ((nfloat)18.39f, (nfloat)6.5f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)26.61f, (nfloat)7.53f), new CGPoint ((nfloat)22.61f, (nfloat)6.5f), new CGPoint ((nfloat)24.65f, (nfloat)6.84f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)31.98f, (nfloat)10.53f), new CGPoint ((nfloat)28.57f, (nfloat)8.22f), new CGPoint ((nfloat)30.36f, (nfloat)9.22f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)31.98f, (nfloat)7.83f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)34f, (nfloat)7.83f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)34f, (nfloat)14.5f));
			combinedShape.ClosePath ();
			// SetFill changes the fill color of the current context, which is inside the saved
			// state. The restores below reset it, so the color does not leak into the caller's
			// later drawing.
			color0.SetFill ();
			// Only the fill is drawn; no stroke is applied, so the glyph's outline is exactly the
			// path edge after the scale transform.
			combinedShape.Fill ();
			// The layer must be ended before the matching RestoreState. Ending it composites the
			// filled path onto the context, and the restore then removes the clip that was set
			// while the layer was open.
			context.EndTransparencyLayer ();
			// Pops the state saved just before the transparency layer, which discards the clip and
			// the fill color.
			context.RestoreState ();
			// Pops the first save and removes the translate and scale. The caller's context is
			// left with the transform it had on entry, as long as each SaveState above is matched
			// by exactly one of these restores.
			context.RestoreState ();
		}
		/// <summary>
		/// Convenience overload that draws at the glyph's native 40×40 size at the current origin.
		/// </summary>
		public static void DrawSwipe_Horizontal_On_Light ()
		{
			// With a target frame equal to the 40×40 design canvas, the frame
			// ResizingBehaviorApply returns is passed to a translate and scale computed from it.
			// When that frame matches the canvas, this becomes a translate of (0,0) and a scale of
			// 1, so the glyph is drawn unchanged.
			DrawSwipe_Horizontal_On_Light (new CGRect ((nfloat)0.0f, (nfloat)0.0f, (nfloat)40.0f, (nfloat)40.0f), ResizingBehavior.AspectFit);
		}
		/// <summary>
		/// Same steps as the Off variant above, with the same geometry and the same current-context
		/// requirement. Only the fill color differs. Each of its components (0.035, 0.361, 0.584)
		/// is lower than the Off variant's (0.345, 0.714, 0.859), so this glyph renders darker. Any
		/// change to the path in one method has to be copied to the other for the two states to
		/// line up.
		/// </summary>
		public static void DrawSwipe_Horizontal_On_Light (CGRect targetFrame, ResizingBehavior resizing)
		{
			//// General Declarations
			var context = UIGraphics.GetCurrentContext ();
			//// Resize to Target Frame
			context.SaveState ();
			// Uses the same 40×40 design canvas as the Off variant. Both glyphs therefore occupy
			// identical positions for a given target frame and resizing mode, and callers can swap
			// one for the other in place.
			var resizedFrame = ResizingBehaviorApply (resizing, new CGRect ((nfloat)0.0f, (nfloat)0.0f, (nfloat)40.0f, (nfloat)40.0f), targetFrame);
			context.TranslateCTM (resizedFrame.X, resizedFrame.Y);
			// The x and y factors are independent here too. Targeting a 120×120 resized frame
			// gives a scale of 3, so the band's top point (20.5,6.5) maps to (61.5,19.5) after the
			// frame's translation.
			context.ScaleCTM (resizedFrame.Width / (nfloat)40.0f, resizedFrame.Height / (nfloat)40.0f);


			//// Color Declarations
			var color0 = UIColor.FromRGBA ((nfloat)0.035f, (nfloat)0.361f, (nfloat)0.584f, (nfloat)1.0f);

			//// Canvas Drawing
			context.SaveState ();
			// Opens the offscreen layer that the clip and fill below render into. It must be
			// closed by EndTransparencyLayer before the inner RestoreState.
			context.BeginTransparencyLayer (null);
			UIBezierPath.FromRect (new CGRect ((nfloat)1.0f, (nfloat)1.0f, (nfloat)38.0f, (nfloat)38.0f)).AddClip ();
			// Every coordinate in this path matches the Off variant point for point, so the Off
			// and On glyphs cover exactly the same area.
			var combinedShape = new UIBezierPath ();
			combinedShape.MoveTo (new CGPoint ((nfloat)20.26f, (nfloat)34.5f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)18.71f, (nfloat)34.2f), new CGPoint ((nfloat)19.72f, (nfloat)34.5f), new CGPoint ((nfloat)19.21f, (nfloat)34.4f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)17.39f, (nfloat)33.33f), new CGPoint ((nfloat)18.22f, (nfloat)34f), new CGPoint ((nfloat)17.78f, (nfloat)33.71f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)10.51f, (nfloat)26.5f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)11.52f, (nfloat)25.47f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)12.79f, (nfloat)24.75f), new CGPoint ((nfloat)11.88f, (nfloat)25.11f), new CGPoint ((nfloat)12.3f, (nfloat)24.87f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)14.22f, (nfloat)24.77f), new CGPoint ((nfloat)13.27f, (nfloat)24.63f), new CGPoint ((nfloat)13.75f, (nfloat)24.63f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)16.45f, (nfloat)25.4f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)16.45f, (nfloat)14.5f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)16.84f, (nfloat)13.55f), new CGPoint ((nfloat)16.45f, (nfloat)14.12f), new CGPoint ((nfloat)16.58f, (nfloat)13.81f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)17.8f, (nfloat)13.17f), new CGPoint ((nfloat)17.1f, (nfloat)13.29f), new CGPoint ((nfloat)17.42f, (nfloat)13.17f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)18.76f, (nfloat)13.55f), new CGPoint ((nfloat)18.18f, (nfloat)13.17f), new CGPoint ((nfloat)18.5f, (nfloat)13.29f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)19.15f, (nfloat)14.5f), new CGPoint ((nfloat)19.02f, (nfloat)13.81f), new CGPoint ((nfloat)19.15f, (nfloat)14.12f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)19.15f, (nfloat)28.93f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)15.88f, (nfloat)28.03f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)19.32f, (nfloat)31.43f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)19.74f, (nfloat)31.72f), new CGPoint ((nfloat)19.43f, (nfloat)31.54f), new CGPoint ((nfloat)19.57f, (nfloat)31.64f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)20.26f, (nfloat)31.83f), new CGPoint ((nfloat)19.91f, (nfloat)31.79f), new CGPoint ((nfloat)20.08f, (nfloat)31.83f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)25.9f, (nfloat)31.83f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)27.81f, (nfloat)31.05f), new CGPoint ((nfloat)26.64f, (nfloat)31.83f), new CGPoint ((nfloat)27.28f, (nfloat)31.57f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)28.6f, (nfloat)29.17f), new CGPoint ((nfloat)28.34f, (nfloat)30.53f), new CGPoint ((nfloat)28.6f, (nfloat)29.9f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)28.6f, (nfloat)23.83f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)28.99f, (nfloat)22.88f), new CGPoint ((nfloat)28.6f, (nfloat)23.46f), new CGPoint ((nfloat)28.73f, (nfloat)23.14f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)29.95f, (nfloat)22.5f), new CGPoint ((nfloat)29.25f, (nfloat)22.63f), new CGPoint ((nfloat)29.57f, (nfloat)22.5f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)30.91f, (nfloat)22.88f), new CGPoint ((nfloat)30.33f, (nfloat)22.5f), new CGPoint ((nfloat)30.65f, (nfloat)22.63f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)31.3f, (nfloat)23.83f), new CGPoint ((nfloat)31.17f, (nfloat)23.14f), new CGPoint ((nfloat)31.3f, (nfloat)23.46f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)31.3f, (nfloat)29.17f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)29.71f, (nfloat)32.93f), new CGPoint ((nfloat)31.3f, (nfloat)30.63f), new CGPoint ((nfloat)30.77f, (nfloat)31.89f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)25.9f, (nfloat)34.5f), new CGPoint ((nfloat)28.66f, (nfloat)33.98f), new CGPoint ((nfloat)27.39f, (nfloat)34.5f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)20.26f, (nfloat)34.5f));
			combinedShape.ClosePath ();
			combinedShape.MoveTo (new CGPoint ((nfloat)20.5f, (nfloat)25.17f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)20.5f, (nfloat)19.83f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)20.89f, (nfloat)18.88f), new CGPoint ((nfloat)20.5f, (nfloat)19.46f), new CGPoint ((nfloat)20.63f, (nfloat)19.14f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)21.85f, (nfloat)18.5f), new CGPoint ((nfloat)21.15f, (nfloat)18.63f), new CGPoint ((nfloat)21.47f, (nfloat)18.5f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)22.81f, (nfloat)18.88f), new CGPoint ((nfloat)22.23f, (nfloat)18.5f), new CGPoint ((nfloat)22.55f, (nfloat)18.63f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)23.2f, (nfloat)19.83f), new CGPoint ((nfloat)23.07f, (nfloat)19.14f), new CGPoint ((nfloat)23.2f, (nfloat)19.46f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)23.2f, (nfloat)25.17f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)20.5f, (nfloat)25.17f));
			combinedShape.ClosePath ();
			combinedShape.MoveTo (new CGPoint ((nfloat)24.55f, (nfloat)25.17f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)24.55f, (nfloat)21.17f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)24.94f, (nfloat)20.22f), new CGPoint ((nfloat)24.55f, (nfloat)20.79f), new CGPoint ((nfloat)24.68f, (nfloat)20.47f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)25.9f, (nfloat)19.83f), new CGPoint ((nfloat)25.2f, (nfloat)19.96f), new CGPoint ((nfloat)25.52f, (nfloat)19.83f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)26.86f, (nfloat)20.22f), new CGPoint ((nfloat)26.28f, (nfloat)19.83f), new CGPoint ((nfloat)26.6f, (nfloat)19.96f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)27.25f, (nfloat)21.17f), new CGPoint ((nfloat)27.12f, (nfloat)20.47f), new CGPoint ((nfloat)27.25f, (nfloat)20.79f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)27.25f, (nfloat)25.17f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)24.55f, (nfloat)25.17f));
			combinedShape.ClosePath ();
			// The band built here is the same two-arc shape, centered on x 20.5, as in the Off
			// variant.
			combinedShape.MoveTo (new CGPoint ((nfloat)34f, (nfloat)14.5f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)27.25f, (nfloat)14.5f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)27.25f, (nfloat)12.5f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)31.16f, (nfloat)12.5f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)26.2f, (nfloat)9.53f), new CGPoint ((nfloat)29.68f, (nfloat)11.21f), new CGPoint ((nfloat)28.03f, (nfloat)10.22f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)20.5f, (nfloat)8.5f), new CGPoint ((nfloat)24.38f, (nfloat)8.84f), new CGPoint ((nfloat)22.48f, (nfloat)8.5f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)14.8f, (nfloat)9.53f), new CGPoint ((nfloat)18.52f, (nfloat)8.5f), new CGPoint ((nfloat)16.62f, (nfloat)8.84f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)9.84f, (nfloat)12.5f), new CGPoint ((nfloat)12.97f, (nfloat)10.22f), new CGPoint ((nfloat)11.32f, (nfloat)11.21f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)13.75f, (nfloat)12.5f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)13.75f, (nfloat)14.5f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)7f, (nfloat)14.5f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)7f, (nfloat)7.83f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)9.03f, (nfloat)7.83f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)9.03f, (nfloat)10.53f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)14.39f, (nfloat)7.53f), new CGPoint ((nfloat)10.64f, (nfloat)9.22f), new CGPoint ((nfloat)12.43f, (nfloat)8.22f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)20.5f, (nfloat)6.5f), new CGPoint ((nfloat)16.35f, (nfloat)6.84f), new CGPoint ((nfloat)18.39f, (nfloat)6.5f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)26.61f, (nfloat)7.53f), new CGPoint ((nfloat)22.61f, (nfloat)6.5f), new CGPoint ((nfloat)24.65f, (nfloat)6.84f));
			combinedShape.AddCurveToPoint (new CGPoint ((nfloat)31.98f, (nfloat)10.53f), new CGPoint ((nfloat)28.57f, (nfloat)8.22f), new CGPoint ((nfloat)30.36f, (nfloat)9.22f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)31.98f, (nfloat)7.83f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)34f, (nfloat)7.83f));
			combinedShape.AddLineTo (new CGPoint ((nfloat)34f, (nfloat)14.5f));
			combinedShape.ClosePath ();
			// The darker color is applied to the saved context state and is discarded by the
			// restores that follow.
			color0.SetFill ();
			combinedShape.Fill ();
			// Composites the layer and then restores twice. The order must match the Off variant:
			// layer end, then the inner restore, then the outer restore.
			context.EndTransparencyLayer ();
			context.RestoreState ();
			// Final restore, which returns the caller's context to its state on entry.
			context.RestoreState ();
		}
		/// <summary>
		/// Convenience overload that draws the vertical off glyph at its native 40×40 size at the
		/// current origin.
		/// </summary>
		public static void DrawSwipe_Vertical_Off_Light ()
		{
			// Passes the same 40×40 origin frame and AspectFit mode as the horizontal convenience
			// overload. The framed overload receives the same default sizing.
			DrawSwipe_Vertical_Off_Light (new CGRect ((nfloat)0.0f, (nfloat)0.0f, (nfloat)40.0f, (nfloat)40.0f), ResizingBehavior.AspectFit);
		}
	}
}
