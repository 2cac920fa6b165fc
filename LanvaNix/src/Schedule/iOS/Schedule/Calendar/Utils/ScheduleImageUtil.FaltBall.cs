/*
 * Paints one fixed vector picture, laid out in a 130 by 130 design space, into the current UIKit
 * graphics context. The picture is moved and scaled so that the design box lands on the rectangle
 * that ResizingBehaviorApply derives from the caller's target frame and resizing mode.
 * DrawFalt_ball saves the context state, sets the transform, and then fills a circle and a long
 * series of Bezier paths in painter's order, so later fills are painted over earlier ones. All
 * fills happen inside one transparency layer under a clip to the design box. The three closing
 * calls undo the layer, the clip and the transform in reverse order, so the caller's context is
 * left as it was. Nothing is kept between calls: the colors and paths are rebuilt on every call.
 */
using CoreGraphics;
using CoreText;
using Foundation;
using UIKit;

namespace Schedule.iOS.Schedule.Calendar.Utils
{
  public partial class ScheduleImageUtil : NSObject {
		//// Drawing Methods

		public static void DrawFalt_ball(CoreGraphics.CGRect targetFrame, ResizingBehavior resizing)
		{
			//// General Declarations
			var context = UIKit.UIGraphics.GetCurrentContext();
	
			//// Resize To Target Frame
			context.SaveState ();
			// The result is the rectangle that the 130 by 130 design box is mapped onto. Only its
			// origin and size are used, by the translate and scale that follow. The design
			// rectangle passed here must match the divisor 130 in the scale and the clip rectangle
			// below, or shapes will be offset or cut off.
			var resizedFrame = ResizingBehaviorApply(resizing, new CGRect (0, 0, 130, 130), targetFrame);
			// The translation is applied before the scale, so the offset is in target units rather
			// than design units. Example: for a resizedFrame of (10, 20, 65, 65), the context is
			// translated by (10, 20) and then scaled by 0.5. Design point (130, 130) therefore
			// lands at (10 + 65, 20 + 65) = (75, 85). Swapping the two calls would halve the
			// offset as well.
			context.TranslateCTM(resizedFrame.X, resizedFrame.Y);
			// Width and height are scaled separately, so a resizedFrame that is not square
			// stretches the picture unevenly. A zero width or height gives a zero scale, and
			// nothing is visible. The divisor 130 must stay equal to the design rectangle size
			// handed to ResizingBehaviorApply and to the clip rectangle.
			context.ScaleCTM(resizedFrame.Width / 130, resizedFrame.Height / 130);
			
			
			//// Color Declarations
			var color = UIColor.FromRGBA(1.000f, 1.000f, 1.000f, 1.000f);
			// color2 fills only the background circle.
			var color2 = UIColor.FromRGBA(0.780f, 0.906f, 0.953f, 1.000f);
			// color3 fills every path in this method that sets UsesEvenOddFillRule, and otherwise
			// only rectangle3.
			var color3 = UIColor.FromRGBA(0.000f, 0.278f, 0.486f, 1.000f);
			// color4 fills the base shapes bezier20, rectangle4, bezier5 and bezier10 in the first
			// group, and bezier15 in the second group.
			var color4 = UIColor.FromRGBA(0.976f, 0.773f, 0.659f, 1.000f);
			// color5 fills the strips painted after and over a color4 base: bezier21, bezier6,
			// bezier7 and bezier11 in the first group, and bezier16 in the second.
			var color5 = UIColor.FromRGBA(0.969f, 0.663f, 0.490f, 1.000f);
			// color6 is the only color with alpha below 1 (0.667). The first group's bezier16
			// therefore blends with the white rectangle beneath it instead of hiding it, and that
			// blending happens inside the transparency layer. The plain white `color` fills
			// rectangle2, rectangle and bezierPath.
			var color6 = UIColor.FromRGBA(0.878f, 0.945f, 0.980f, 0.667f);
			
	
			{
				// This second save records the state after the transform but before the clip. The
				// RestoreState right after EndTransparencyLayer can then drop the clip, while the
				// outer save keeps the transform until the final RestoreState. Saves and restores
				// must stay paired in this nested order.
				context.SaveState();
				// Everything filled until EndTransparencyLayer goes into an offscreen layer, which
				// is composited onto the context as one image at the end. Passing null supplies no
				// auxiliary info dictionary. Inside the layer, color6's partial alpha mixes only
				// with shapes drawn earlier in the layer.
				context.BeginTransparencyLayer(null);
	
				//// Clip Clip
				{
					// The clip rectangle equals the whole design box, so after the transform it
					// coincides with resizedFrame. Control points near the edges, such as x 126.12
					// in the second group, stay inside it, and nothing painted can spill outside
					// the box.
					var clipPath = UIBezierPath.FromRect(new CGRect (0.0f, 0.0f, 130.0f, 130.0f));
					// AddClip intersects the current clip with this path. The clip lives in the
					// graphics state, not in the C# block, so the second braced group below is
					// clipped too, until the RestoreState that follows EndTransparencyLayer.
					clipPath.AddClip();
	
					//// Oval 2 Drawing
					var oval2Path = UIBezierPath.FromOval(new CGRect (13.35f, 13.35f, 104.0f, 104.0f));
					// The circle is 104 units across, placed at (13.35, 13.35), so its centre is
					// (65.35, 65.35) rather than the box centre of (65, 65). That leaves a margin
					// of 130 − 117.35 = 12.65 on the right and bottom. It is filled first, so
					// every other shape sits on top of it.
					color2.SetFill();
					// SetFill changes the context's fill color, and that color stays in force for
					// every later Fill until the next SetFill. Each shape here sets its own color
					// just before filling. Moving a SetFill/Fill pair therefore keeps its color
					// but changes which shapes it covers or is covered by.
					oval2Path.Fill();
	
	
					//// Rectangle 2 Drawing
					var rectangle2Path = UIKit.UIBezierPath.FromRect(new CGRect (31.73f, 33.82f, 13.05f, 43.55f));
					// The white rectangle spans x 31.73 to 44.78 and y 33.82 to 77.37 (13.05 by
					// 43.55). The translucent bezier16 and the dark bars drawn next lie on it or
					// along its edges.
					color.SetFill();
					rectangle2Path.Fill();
	
	
					//// Bezier 15 Drawing
					var bezier15Path = new UIBezierPath();
					// This is a capsule 2.6 wide (x 43.49 to 46.09) running from y 47.25 to 74.87.
					// Each end is made of two curves meeting on the centre line x 44.79, which
					// gives round caps of radius 1.3. bezier17, bezier2 and the other small
					// capsules are built the same way.
					bezier15Path.MoveTo(new CGPoint (44.79f, 47.25f));
					// AddCurveToPoint takes the end point first and then the two control points.
					// Here each control point sits 0.72 from its own end, for example 45.51 −
					// 44.79. 0.72 is about 0.55 of the 1.3 radius, the usual ratio for making one
					// cubic curve approximate a quarter circle.
					bezier15Path.AddCurveToPoint(new CGPoint (46.09f, 48.55f), new CGPoint (45.51f, 47.25f), new CGPoint (46.09f, 47.83f));
					bezier15Path.AddLineTo(new CGPoint (46.09f, 73.57f));
					bezier15Path.AddCurveToPoint(new CGPoint (44.79f, 74.87f), new CGPoint (46.09f, 74.29f), new CGPoint (45.51f, 74.87f));
					bezier15Path.AddCurveToPoint(new CGPoint (43.49f, 73.57f), new CGPoint (44.08f, 74.87f), new CGPoint (43.49f, 74.29f));
					bezier15Path.AddLineTo(new CGPoint (43.49f, 48.55f));
					bezier15Path.AddCurveToPoint(new CGPoint (44.79f, 47.25f), new CGPoint (43.49f, 47.83f), new CGPoint (44.08f, 47.25f));
					bezier15Path.ClosePath();
					// The path is a single contour that does not cross itself, so even-odd filling
					// paints the same area as non-zero filling would.
					bezier15Path.UsesEvenOddFillRule = true;
					color3.SetFill();
					bezier15Path.Fill();
	
	
					//// Bezier 16 Drawing
					var bezier16Path = new UIBezierPath();
					// This closed shape covers the left part of the white rectangle. Its straight
					// edges run at x 31.81 and along the bottom at y 77.48. Its right side goes
					// from (39.81, 77.48) at the bottom, through x 36.63 between y 67.26 and
					// 42.14, to the corner (33.89, 33.84) at the top.
					bezier16Path.MoveTo(new CGPoint (33.89f, 33.84f));
					bezier16Path.AddLineTo(new CGPoint (31.81f, 33.84f));
					bezier16Path.AddLineTo(new CGPoint (31.81f, 77.48f));
					bezier16Path.AddLineTo(new CGPoint (39.81f, 77.48f));
					bezier16Path.AddCurveToPoint(new CGPoint (36.63f, 67.26f), new CGPoint (39.59f, 74.98f), new CGPoint (38.05f, 69.81f));
					bezier16Path.AddCurveToPoint(new CGPoint (36.63f, 42.14f), new CGPoint (34.93f, 64.21f), new CGPoint (35.35f, 49.32f));
					bezier16Path.AddCurveToPoint(new CGPoint (33.89f, 33.84f), new CGPoint (37.65f, 36.4f), new CGPoint (35.23f, 34.22f));
					bezier16Path.ClosePath();
					color6.SetFill();
					// Because color6 is translucent, the white rectangle under this shape still
					// shows through where the two overlap.
					bezier16Path.Fill();
	
	
					//// Bezier 17 Drawing
					var bezier17Path = new UIBezierPath();
					// This capsule has the same x range and construction as the first group's
					// bezier15 but spans y 33.96 to 42.39. That leaves a gap of about 4.9 units
					// before bezier15 starts at y 47.25.
					bezier17Path.MoveTo(new CGPoint (44.79f, 33.96f));
					bezier17Path.AddCurveToPoint(new CGPoint (46.09f, 35.26f), new CGPoint (45.51f, 33.96f), new CGPoint (46.09f, 34.54f));
					bezier17Path.AddLineTo(new CGPoint (46.09f, 41.09f));
					bezier17Path.AddCurveToPoint(new CGPoint (44.79f, 42.39f), new CGPoint (46.09f, 41.81f), new CGPoint (45.51f, 42.39f));
					bezier17Path.AddCurveToPoint(new CGPoint (43.49f, 41.09f), new CGPoint (44.08f, 42.39f), new CGPoint (43.49f, 41.81f));
					bezier17Path.AddLineTo(new CGPoint (43.49f, 35.26f));
					bezier17Path.AddCurveToPoint(new CGPoint (44.79f, 33.96f), new CGPoint (43.49f, 34.54f), new CGPoint (44.08f, 33.96f));
					bezier17Path.ClosePath();
					bezier17Path.UsesEvenOddFillRule = true;
					color3.SetFill();
					bezier17Path.Fill();
	
	
					//// Bezier 18 Drawing
					var bezier18Path = new UIBezierPath();
					// This small closed dark shape lies within x 37.74 to 42.96 and y 40.92 to
					// 48.47. That puts it just left of the gap between the two capsules, whose
					// left edge is at x 43.49.
					bezier18Path.MoveTo(new CGPoint (42.92f, 42.23f));
					bezier18Path.AddCurveToPoint(new CGPoint (41.61f, 43.52f), new CGPoint (42.91f, 42.95f), new CGPoint (42.32f, 43.53f));
					bezier18Path.AddCurveToPoint(new CGPoint (40.63f, 43.87f), new CGPoint (41.08f, 43.52f), new CGPoint (40.8f, 43.69f));
					bezier18Path.AddCurveToPoint(new CGPoint (40.34f, 44.68f), new CGPoint (40.45f, 44.06f), new CGPoint (40.34f, 44.35f));
					bezier18Path.AddCurveToPoint(new CGPoint (40.64f, 45.49f), new CGPoint (40.34f, 45.0f), new CGPoint (40.45f, 45.29f));
					bezier18Path.AddCurveToPoint(new CGPoint (41.67f, 45.87f), new CGPoint (40.81f, 45.68f), new CGPoint (41.11f, 45.86f));
					bezier18Path.AddCurveToPoint(new CGPoint (42.96f, 47.18f), new CGPoint (42.38f, 45.87f), new CGPoint (42.96f, 46.46f));
					bezier18Path.AddCurveToPoint(new CGPoint (41.65f, 48.47f), new CGPoint (42.95f, 47.9f), new CGPoint (42.36f, 48.47f));
					bezier18Path.AddCurveToPoint(new CGPoint (38.74f, 47.27f), new CGPoint (40.44f, 48.46f), new CGPoint (39.44f, 48.02f));
					bezier18Path.AddCurveToPoint(new CGPoint (37.74f, 44.67f), new CGPoint (38.05f, 46.53f), new CGPoint (37.74f, 45.59f));
					bezier18Path.AddCurveToPoint(new CGPoint (38.74f, 42.09f), new CGPoint (37.74f, 43.76f), new CGPoint (38.06f, 42.82f));
					bezier18Path.AddCurveToPoint(new CGPoint (41.63f, 40.92f), new CGPoint (39.43f, 41.35f), new CGPoint (40.44f, 40.91f));
					bezier18Path.AddCurveToPoint(new CGPoint (42.92f, 42.23f), new CGPoint (42.34f, 40.93f), new CGPoint (42.92f, 41.52f));
					bezier18Path.ClosePath();
					bezier18Path.UsesEvenOddFillRule = true;
					color3.SetFill();
					bezier18Path.Fill();
	
	
					//// Bezier 19 Drawing
					var bezier19Path = new UIBezierPath();
					// A dark bar 2.6 wide (x 30.33 to 32.93) running from y 33.92 to 77.32. It is
					// painted after rectangle2 and bezier16, so it covers the left edge of both.
					// The last AddLineTo already returns to the start point, so ClosePath adds a
					// zero-length segment.
					bezier19Path.MoveTo(new CGPoint (30.33f, 77.32f));
					bezier19Path.AddLineTo(new CGPoint (30.33f, 33.92f));
					bezier19Path.AddLineTo(new CGPoint (32.93f, 33.92f));
					bezier19Path.AddLineTo(new CGPoint (32.93f, 77.32f));
					bezier19Path.AddLineTo(new CGPoint (30.33f, 77.32f));
					bezier19Path.ClosePath();
					bezier19Path.UsesEvenOddFillRule = true;
					color3.SetFill();
					bezier19Path.Fill();
	
	
					//// Bezier 20 Drawing
					var bezier20Path = new UIBezierPath();
					// A color4 band between y 77.28 and 83.82, running from about x 19.5 to 55.66.
					// Its left end is rounded by a single curve whose control points reach x
					// 19.52. Its right end curves from (53.34, 83.82) up to (55.66, 77.28).
					bezier20Path.MoveTo(new CGPoint (24.15f, 83.82f));
					bezier20Path.AddLineTo(new CGPoint (53.34f, 83.82f));
					bezier20Path.AddCurveToPoint(new CGPoint (55.66f, 77.28f), new CGPoint (53.94f, 81.68f), new CGPoint (55.17f, 78.76f));
					bezier20Path.AddLineTo(new CGPoint (24.15f, 77.28f));
					bezier20Path.AddCurveToPoint(new CGPoint (24.15f, 83.82f), new CGPoint (19.75f, 77.28f), new CGPoint (19.52f, 83.82f));
					bezier20Path.ClosePath();
					color4.SetFill();
					bezier20Path.Fill();
	
	
					//// Bezier 21 Drawing
					var bezier21Path = new UIBezierPath();
					// A color5 strip over the lower part of bezier20, from about y 78.27 down to
					// 83.82 and across x 21.8 to 54.17. Its upper edge is the final curve back to
					// (25.98, 81.4).
					bezier21Path.MoveTo(new CGPoint (25.98f, 81.4f));
					bezier21Path.AddCurveToPoint(new CGPoint (24.15f, 78.57f), new CGPoint (23.47f, 81.35f), new CGPoint (23.72f, 79.49f));
					bezier21Path.AddLineTo(new CGPoint (21.8f, 78.27f));
					bezier21Path.AddLineTo(new CGPoint (22.32f, 83.82f));
					bezier21Path.AddLineTo(new CGPoint (53.26f, 83.82f));
					bezier21Path.AddLineTo(new CGPoint (54.17f, 81.4f));
					bezier21Path.AddCurveToPoint(new CGPoint (25.98f, 81.4f), new CGPoint (46.11f, 81.37f), new CGPoint (28.48f, 81.45f));
					bezier21Path.ClosePath();
					color5.SetFill();
					bezier21Path.Fill();
	
	
					//// Bezier 22 Drawing
					var bezier22Path = new UIBezierPath();
					// One contour traced out and back, forming a C-shaped outline 2.6 thick. It
					// has a bottom bar between y 82.72 and 85.32, a rounded left end near x 19.5,
					// and a top bar between y 76.18 and 78.78. The bars end in round caps on the
					// right at x 53.8 and 55.91, and the right side stays open. It is painted
					// after bezier20 and bezier21, so it lies over both.
					bezier22Path.MoveTo(new CGPoint (22.54f, 82.12f));
					bezier22Path.AddCurveToPoint(new CGPoint (24.15f, 82.72f), new CGPoint (22.83f, 82.44f), new CGPoint (23.32f, 82.72f));
					bezier22Path.AddLineTo(new CGPoint (52.5f, 82.72f));
					bezier22Path.AddCurveToPoint(new CGPoint (53.8f, 84.02f), new CGPoint (53.22f, 82.72f), new CGPoint (53.8f, 83.3f));
					bezier22Path.AddCurveToPoint(new CGPoint (52.5f, 85.32f), new CGPoint (53.8f, 84.74f), new CGPoint (53.22f, 85.32f));
					bezier22Path.AddLineTo(new CGPoint (24.15f, 85.32f));
					bezier22Path.AddCurveToPoint(new CGPoint (20.62f, 83.88f), new CGPoint (22.67f, 85.32f), new CGPoint (21.45f, 84.78f));
					bezier22Path.AddCurveToPoint(new CGPoint (19.47f, 80.73f), new CGPoint (19.81f, 82.99f), new CGPoint (19.45f, 81.83f));
					bezier22Path.AddCurveToPoint(new CGPoint (24.15f, 76.18f), new CGPoint (19.5f, 78.5f), new CGPoint (21.13f, 76.18f));
					bezier22Path.AddLineTo(new CGPoint (54.61f, 76.18f));
					bezier22Path.AddCurveToPoint(new CGPoint (55.91f, 77.48f), new CGPoint (55.33f, 76.18f), new CGPoint (55.91f, 76.76f));
					bezier22Path.AddCurveToPoint(new CGPoint (54.61f, 78.78f), new CGPoint (55.91f, 78.2f), new CGPoint (55.33f, 78.78f));
					bezier22Path.AddLineTo(new CGPoint (24.15f, 78.78f));
					bezier22Path.AddCurveToPoint(new CGPoint (22.07f, 80.77f), new CGPoint (22.77f, 78.78f), new CGPoint (22.08f, 79.73f));
					bezier22Path.AddCurveToPoint(new CGPoint (22.54f, 82.12f), new CGPoint (22.06f, 81.3f), new CGPoint (22.23f, 81.78f));
					bezier22Path.ClosePath();
					bezier22Path.UsesEvenOddFillRule = true;
					color3.SetFill();
					bezier22Path.Fill();
	
	
					//// Rectangle Drawing
					var rectanglePath = UIKit.UIBezierPath.FromRoundedRect(new CGRect (35.55f, 12.6f, 5.3f, 17.05f), 1.2f);
					// A white rectangle 5.3 by 17.05 at (35.55, 12.6) with corner radius 1.2. The
					// dark rectangle3 and bezier2 painted later lie over it.
					color.SetFill();
					rectanglePath.Fill();
	
	
					//// Bezier Drawing
					var bezierPath = new UIBezierPath();
					// A white rounded rectangle from x 23.4 to 53.03 and y 10.95 to 14.86, with
					// corners of radius 1.3 made from curves. The dark capsules bezier3 (y 9.65 to
					// 12.25) and bezier4 (y 13.79 to 16.39) that follow straddle its top and
					// bottom edges.
					bezierPath.MoveTo(new CGPoint (51.73f, 10.95f));
					bezierPath.AddCurveToPoint(new CGPoint (53.03f, 12.25f), new CGPoint (52.45f, 10.95f), new CGPoint (53.03f, 11.53f));
					bezierPath.AddLineTo(new CGPoint (53.03f, 13.56f));
					bezierPath.AddCurveToPoint(new CGPoint (51.73f, 14.86f), new CGPoint (53.03f, 14.28f), new CGPoint (52.45f, 14.86f));
					bezierPath.AddLineTo(new CGPoint (24.7f, 14.86f));
					bezierPath.AddCurveToPoint(new CGPoint (23.4f, 13.56f), new CGPoint (23.98f, 14.86f), new CGPoint (23.4f, 14.28f));
					bezierPath.AddLineTo(new CGPoint (23.4f, 12.25f));
					bezierPath.AddCurveToPoint(new CGPoint (24.7f, 10.95f), new CGPoint (23.4f, 11.53f), new CGPoint (23.98f, 10.95f));
					bezierPath.AddLineTo(new CGPoint (51.73f, 10.95f));
					bezierPath.ClosePath();
					color.SetFill();
					bezierPath.Fill();
	
	
					//// Bezier 2 Drawing
					var bezier2Path = new UIBezierPath();
					// A vertical capsule 2.6 wide at x 39.63 to 42.23, running from y 15.38 to
					// 22.77. It partly overlaps the white rectangle at x 35.55 to 40.85.
					bezier2Path.MoveTo(new CGPoint (40.93f, 15.38f));
					bezier2Path.AddCurveToPoint(new CGPoint (42.23f, 16.68f), new CGPoint (41.64f, 15.38f), new CGPoint (42.23f, 15.96f));
					bezier2Path.AddLineTo(new CGPoint (42.23f, 21.47f));
					bezier2Path.AddCurveToPoint(new CGPoint (40.93f, 22.77f), new CGPoint (42.23f, 22.19f), new CGPoint (41.64f, 22.77f));
					bezier2Path.AddCurveToPoint(new CGPoint (39.63f, 21.47f), new CGPoint (40.21f, 22.77f), new CGPoint (39.63f, 22.19f));
					bezier2Path.AddLineTo(new CGPoint (39.63f, 16.68f));
					bezier2Path.AddCurveToPoint(new CGPoint (40.93f, 15.38f), new CGPoint (39.63f, 15.96f), new CGPoint (40.21f, 15.38f));
					bezier2Path.ClosePath();
					bezier2Path.UsesEvenOddFillRule = true;
					color3.SetFill();
					bezier2Path.Fill();
	
	
					//// Bezier 3 Drawing
					var bezier3Path = new UIBezierPath();
					// A horizontal capsule spanning y 9.65 to 12.25 and x 26.38 to 47.61. Its
					// round caps of radius 1.3 are built like the vertical ones with x and y
					// swapped.
					bezier3Path.MoveTo(new CGPoint (47.61f, 10.95f));
					bezier3Path.AddCurveToPoint(new CGPoint (46.31f, 12.25f), new CGPoint (47.61f, 11.67f), new CGPoint (47.03f, 12.25f));
					bezier3Path.AddLineTo(new CGPoint (27.68f, 12.25f));
					bezier3Path.AddCurveToPoint(new CGPoint (26.38f, 10.95f), new CGPoint (26.96f, 12.25f), new CGPoint (26.38f, 11.67f));
					bezier3Path.AddCurveToPoint(new CGPoint (27.68f, 9.65f), new CGPoint (26.38f, 10.23f), new CGPoint (26.96f, 9.65f));
					bezier3Path.AddLineTo(new CGPoint (46.31f, 9.65f));
					bezier3Path.AddCurveToPoint(new CGPoint (47.61f, 10.95f), new CGPoint (47.03f, 9.65f), new CGPoint (47.61f, 10.23f));
					bezier3Path.ClosePath();
					bezier3Path.UsesEvenOddFillRule = true;
					color3.SetFill();
					bezier3Path.Fill();
	
	
					//// Bezier 4 Drawing
					var bezier4Path = new UIBezierPath();
					// A shorter horizontal capsule, x 26.38 to 45.06 and y 13.79 to 16.39. Its
					// right end stops 2.55 units left of bezier3's.
					bezier4Path.MoveTo(new CGPoint (45.06f, 15.09f));
					bezier4Path.AddCurveToPoint(new CGPoint (43.76f, 16.39f), new CGPoint (45.06f, 15.8f), new CGPoint (44.48f, 16.39f));
					bezier4Path.AddLineTo(new CGPoint (27.68f, 16.39f));
					bezier4Path.AddCurveToPoint(new CGPoint (26.38f, 15.09f), new CGPoint (26.96f, 16.39f), new CGPoint (26.38f, 15.8f));
					bezier4Path.AddCurveToPoint(new CGPoint (27.68f, 13.79f), new CGPoint (26.38f, 14.37f), new CGPoint (26.96f, 13.79f));
					bezier4Path.AddLineTo(new CGPoint (43.76f, 13.79f));
					bezier4Path.AddCurveToPoint(new CGPoint (45.06f, 15.09f), new CGPoint (44.48f, 13.79f), new CGPoint (45.06f, 14.37f));
					bezier4Path.ClosePath();
					bezier4Path.UsesEvenOddFillRule = true;
					color3.SetFill();
					bezier4Path.Fill();
	
	
					//// Rectangle 3 Drawing
					var rectangle3Path = UIKit.UIBezierPath.FromRoundedRect(new CGRect (34.3f, 14.35f, 2.6f, 10.7f), 1.2f);
					// Its width of 2.6 matches the capsule thickness, but it is built with
					// FromRoundedRect and corner radius 1.2 rather than from explicit curves.
					color3.SetFill();
					rectangle3Path.Fill();
	
	
					//// Rectangle 4 Drawing
					var rectangle4Path = UIKit.UIBezierPath.FromRoundedRect(new CGRect (47.1f, 8.72f, 19.0f, 8.0f), 1.2f);
					// Spans x 47.1 to 66.1 and y 8.72 to 16.72. This lies inside bezier8's outer
					// edge (x 45.5 to 67.82, y 7.06 to 17.69), and the ring's 2.6-wide frame is
					// later painted over this rectangle's edges.
					color4.SetFill();
					rectangle4Path.Fill();
	
	
					//// Bezier 5 Drawing
					var bezier5Path = new UIBezierPath();
					// A color4 rounded rectangle at x 7.9 to 26.89 and y 9.06 to 17.04. It is the
					// base under bezier6 and lies inside bezier9's outer edge (x 6.3 to 28.61, y
					// 7.42 to 18.05).
					bezier5Path.MoveTo(new CGPoint (25.59f, 9.06f));
					bezier5Path.AddCurveToPoint(new CGPoint (26.89f, 10.36f), new CGPoint (26.3f, 9.06f), new CGPoint (26.89f, 9.65f));
					bezier5Path.AddLineTo(new CGPoint (26.89f, 15.74f));
					bezier5Path.AddCurveToPoint(new CGPoint (25.59f, 17.04f), new CGPoint (26.89f, 16.46f), new CGPoint (26.3f, 17.04f));
					bezier5Path.AddLineTo(new CGPoint (9.2f, 17.04f));
					bezier5Path.AddCurveToPoint(new CGPoint (7.9f, 15.74f), new CGPoint (8.48f, 17.04f), new CGPoint (7.9f, 16.46f));
					bezier5Path.AddLineTo(new CGPoint (7.9f, 10.36f));
					bezier5Path.AddCurveToPoint(new CGPoint (9.2f, 9.06f), new CGPoint (7.9f, 9.65f), new CGPoint (8.48f, 9.06f));
					bezier5Path.AddLineTo(new CGPoint (25.59f, 9.06f));
					bezier5Path.ClosePath();
					color4.SetFill();
					bezier5Path.Fill();
	
	
					//// Bezier 6 Drawing
					var bezier6Path = new UIBezierPath();
					// A color5 strip over the lower part of bezier5, from about y 13.37 down to
					// 16.24. Its outline is bezier7's shifted left by about 39.9 units and down by
					// 0.33 units, for example 50.18 − 10.29 and 13.37 − 13.04.
					bezier6Path.MoveTo(new CGPoint (10.29f, 13.37f));
					bezier6Path.AddCurveToPoint(new CGPoint (9.18f, 10.02f), new CGPoint (8.76f, 13.31f), new CGPoint (8.91f, 11.11f));
					bezier6Path.AddLineTo(new CGPoint (7.74f, 9.66f));
					bezier6Path.AddLineTo(new CGPoint (8.06f, 16.24f));
					bezier6Path.AddLineTo(new CGPoint (26.73f, 16.24f));
					bezier6Path.AddLineTo(new CGPoint (27.01f, 13.57f));
					bezier6Path.AddCurveToPoint(new CGPoint (10.29f, 13.37f), new CGPoint (22.07f, 13.53f), new CGPoint (11.82f, 13.44f));
					bezier6Path.ClosePath();
					color5.SetFill();
					bezier6Path.Fill();
	
	
					//// Bezier 7 Drawing
					var bezier7Path = new UIBezierPath();
					// A strip of the same shape as bezier6, placed over the lower part of
					// rectangle4.
					bezier7Path.MoveTo(new CGPoint (50.18f, 13.04f));
					bezier7Path.AddCurveToPoint(new CGPoint (49.06f, 9.69f), new CGPoint (48.65f, 12.98f), new CGPoint (48.8f, 10.78f));
					bezier7Path.AddLineTo(new CGPoint (47.63f, 9.33f));
					bezier7Path.AddLineTo(new CGPoint (47.95f, 15.91f));
					bezier7Path.AddLineTo(new CGPoint (66.61f, 15.91f));
					bezier7Path.AddLineTo(new CGPoint (66.89f, 13.24f));
					bezier7Path.AddCurveToPoint(new CGPoint (50.18f, 13.04f), new CGPoint (61.96f, 13.2f), new CGPoint (51.71f, 13.11f));
					bezier7Path.ClosePath();
					color5.SetFill();
					bezier7Path.Fill();
	
	
					//// Bezier 8 Drawing
					var bezier8Path = new UIBezierPath();
					// Two contours in one path. The outer one is a rounded rectangle at x 45.5 to
					// 67.82 and y 7.06 to 17.69 with corner radius 3.9 (for example 49.4 − 45.5).
					// The inner one spans x 48.1 to 65.22 and y 9.66 to 15.09 with radius 1.3.
					bezier8Path.MoveTo(new CGPoint (67.82f, 10.96f));
					bezier8Path.AddLineTo(new CGPoint (67.82f, 13.79f));
					bezier8Path.AddCurveToPoint(new CGPoint (63.92f, 17.69f), new CGPoint (67.82f, 15.94f), new CGPoint (66.07f, 17.69f));
					bezier8Path.AddLineTo(new CGPoint (49.4f, 17.69f));
					bezier8Path.AddCurveToPoint(new CGPoint (45.5f, 13.79f), new CGPoint (47.25f, 17.69f), new CGPoint (45.5f, 15.94f));
					bezier8Path.AddLineTo(new CGPoint (45.5f, 10.96f));
					bezier8Path.AddCurveToPoint(new CGPoint (49.4f, 7.06f), new CGPoint (45.5f, 8.81f), new CGPoint (47.25f, 7.06f));
					bezier8Path.AddLineTo(new CGPoint (63.92f, 7.06f));
					bezier8Path.AddCurveToPoint(new CGPoint (67.82f, 10.96f), new CGPoint (66.07f, 7.06f), new CGPoint (67.82f, 8.81f));
					bezier8Path.ClosePath();
					bezier8Path.MoveTo(new CGPoint (65.22f, 10.96f));
					bezier8Path.AddCurveToPoint(new CGPoint (63.92f, 9.66f), new CGPoint (65.22f, 10.24f), new CGPoint (64.63f, 9.66f));
					bezier8Path.AddLineTo(new CGPoint (49.4f, 9.66f));
					bezier8Path.AddCurveToPoint(new CGPoint (48.1f, 10.96f), new CGPoint (48.69f, 9.66f), new CGPoint (48.1f, 10.24f));
					bezier8Path.AddLineTo(new CGPoint (48.1f, 13.79f));
					bezier8Path.AddCurveToPoint(new CGPoint (49.4f, 15.09f), new CGPoint (48.1f, 14.5f), new CGPoint (48.69f, 15.09f));
					bezier8Path.AddLineTo(new CGPoint (63.92f, 15.09f));
					bezier8Path.AddCurveToPoint(new CGPoint (65.22f, 13.79f), new CGPoint (64.63f, 15.09f), new CGPoint (65.22f, 14.5f));
					bezier8Path.AddLineTo(new CGPoint (65.22f, 10.96f));
					bezier8Path.ClosePath();
					// With the even-odd rule, the area inside the inner contour is crossed twice
					// and stays unfilled. Only a 2.6-wide frame is painted, and rectangle4 and
					// bezier7 show through the middle.
					bezier8Path.UsesEvenOddFillRule = true;
					color3.SetFill();
					bezier8Path.Fill();
	
	
					//// Bezier 9 Drawing
					var bezier9Path = new UIBezierPath();
					// The same ring construction placed around bezier5. The outer contour spans x
					// 6.3 to 28.61 and y 7.42 to 18.05, and the inner one x 8.9 to 26.01 and y
					// 10.02 to 15.45, so the frame is 2.6 thick on every side.
					bezier9Path.MoveTo(new CGPoint (28.61f, 11.32f));
					bezier9Path.AddLineTo(new CGPoint (28.61f, 14.15f));
					bezier9Path.AddCurveToPoint(new CGPoint (24.71f, 18.05f), new CGPoint (28.61f, 16.3f), new CGPoint (26.86f, 18.05f));
					bezier9Path.AddLineTo(new CGPoint (10.2f, 18.05f));
					bezier9Path.AddCurveToPoint(new CGPoint (6.3f, 14.15f), new CGPoint (8.04f, 18.05f), new CGPoint (6.3f, 16.3f));
					bezier9Path.AddLineTo(new CGPoint (6.3f, 11.32f));
					bezier9Path.AddCurveToPoint(new CGPoint (10.2f, 7.42f), new CGPoint (6.3f, 9.17f), new CGPoint (8.04f, 7.42f));
					bezier9Path.AddLineTo(new CGPoint (24.71f, 7.42f));
					bezier9Path.AddCurveToPoint(new CGPoint (28.61f, 11.32f), new CGPoint (26.86f, 7.42f), new CGPoint (28.61f, 9.17f));
					bezier9Path.ClosePath();
					bezier9Path.MoveTo(new CGPoint (26.01f, 11.32f));
					bezier9Path.AddCurveToPoint(new CGPoint (24.71f, 10.02f), new CGPoint (26.01f, 10.6f), new CGPoint (25.43f, 10.02f));
					bezier9Path.AddLineTo(new CGPoint (10.2f, 10.02f));
					bezier9Path.AddCurveToPoint(new CGPoint (8.9f, 11.32f), new CGPoint (9.48f, 10.02f), new CGPoint (8.9f, 10.6f));
					bezier9Path.AddLineTo(new CGPoint (8.9f, 14.15f));
					bezier9Path.AddCurveToPoint(new CGPoint (10.2f, 15.45f), new CGPoint (8.9f, 14.86f), new CGPoint (9.48f, 15.45f));
					bezier9Path.AddLineTo(new CGPoint (24.71f, 15.45f));
					bezier9Path.AddCurveToPoint(new CGPoint (26.01f, 14.15f), new CGPoint (25.43f, 15.45f), new CGPoint (26.01f, 14.86f));
					bezier9Path.AddLineTo(new CGPoint (26.01f, 11.32f));
					bezier9Path.ClosePath();
					bezier9Path.UsesEvenOddFillRule = true;
					color3.SetFill();
					bezier9Path.Fill();
	
	
					//// Bezier 10 Drawing
					var bezier10Path = new UIBezierPath();
					// A color4 rounded rectangle at x 26.73 to 48.34 and y 24.9 to 33.72. It is
					// the base for bezier11 and sits inside bezier12's ring.
					bezier10Path.MoveTo(new CGPoint (47.04f, 24.9f));
					bezier10Path.AddCurveToPoint(new CGPoint (48.34f, 26.2f), new CGPoint (47.76f, 24.9f), new CGPoint (48.34f, 25.48f));
					bezier10Path.AddLineTo(new CGPoint (48.34f, 32.42f));
					bezier10Path.AddCurveToPoint(new CGPoint (47.04f, 33.72f), new CGPoint (48.34f, 33.14f), new CGPoint (47.76f, 33.72f));
					bezier10Path.AddLineTo(new CGPoint (28.03f, 33.72f));
					bezier10Path.AddCurveToPoint(new CGPoint (26.73f, 32.42f), new CGPoint (27.31f, 33.72f), new CGPoint (26.73f, 33.14f));
					bezier10Path.AddLineTo(new CGPoint (26.73f, 26.2f));
					bezier10Path.AddCurveToPoint(new CGPoint (28.03f, 24.9f), new CGPoint (26.73f, 25.48f), new CGPoint (27.31f, 24.9f));
					bezier10Path.AddLineTo(new CGPoint (47.04f, 24.9f));
					bezier10Path.ClosePath();
					color4.SetFill();
					bezier10Path.Fill();
	
	
					//// Bezier 11 Drawing
					var bezier11Path = new UIBezierPath();
					// A color5 strip inside bezier10, from about y 29.77 down to 33.2.
					bezier11Path.MoveTo(new CGPoint (30.14f, 29.77f));
					bezier11Path.AddCurveToPoint(new CGPoint (28.93f, 25.77f), new CGPoint (28.48f, 29.69f), new CGPoint (28.64f, 27.07f));
					bezier11Path.AddLineTo(new CGPoint (27.36f, 25.34f));
					bezier11Path.AddLineTo(new CGPoint (27.71f, 33.2f));
					bezier11Path.AddLineTo(new CGPoint (48.04f, 33.2f));
					bezier11Path.AddLineTo(new CGPoint (48.34f, 30.0f));
					bezier11Path.AddCurveToPoint(new CGPoint (30.14f, 29.77f), new CGPoint (42.97f, 29.96f), new CGPoint (31.81f, 29.84f));
					bezier11Path.ClosePath();
					color5.SetFill();
					bezier11Path.Fill();
	
	
					//// Bezier 12 Drawing
					var bezier12Path = new UIBezierPath();
					// The outer contour is rounded with radius 2.6 (for example 49.64 − 47.04) and
					// spans x 25.43 to 49.64 and y 23.6 to 35.02. The inner contour spans x 28.03
					// to 47.04 and y 26.2 to 32.42 with square corners. Even-odd filling leaves
					// the inner rectangle unpainted, so bezier10 and bezier11 show through. The
					// ring's bottom edge at y 35.02 overlaps the top of rectangle2, which starts
					// at y 33.82.
					bezier12Path.MoveTo(new CGPoint (47.04f, 23.6f));
					bezier12Path.AddCurveToPoint(new CGPoint (49.64f, 26.2f), new CGPoint (48.48f, 23.6f), new CGPoint (49.64f, 24.76f));
					bezier12Path.AddLineTo(new CGPoint (49.64f, 32.42f));
					bezier12Path.AddCurveToPoint(new CGPoint (47.04f, 35.02f), new CGPoint (49.64f, 33.86f), new CGPoint (48.48f, 35.02f));
					bezier12Path.AddLineTo(new CGPoint (28.03f, 35.02f));
					bezier12Path.AddCurveToPoint(new CGPoint (25.43f, 32.42f), new CGPoint (26.59f, 35.02f), new CGPoint (25.43f, 33.86f));
					bezier12Path.AddLineTo(new CGPoint (25.43f, 26.2f));
					bezier12Path.AddCurveToPoint(new CGPoint (28.03f, 23.6f), new CGPoint (25.43f, 24.76f), new CGPoint (26.59f, 23.6f));
					bezier12Path.AddLineTo(new CGPoint (47.04f, 23.6f));
					bezier12Path.ClosePath();
					bezier12Path.MoveTo(new CGPoint (47.04f, 32.42f));
					bezier12Path.AddLineTo(new CGPoint (47.04f, 26.2f));
					bezier12Path.AddLineTo(new CGPoint (28.03f, 26.2f));
					bezier12Path.AddLineTo(new CGPoint (28.03f, 32.42f));
					bezier12Path.AddLineTo(new CGPoint (47.04f, 32.42f));
					bezier12Path.ClosePath();
					bezier12Path.UsesEvenOddFillRule = true;
					color3.SetFill();
					bezier12Path.Fill();
				}
	
				{
					//// Bezier 15 Drawing
					var bezier15Path = new UIKit.UIBezierPath();
					// The second braced group only limits the scope of its variables. It has no
					// SaveState of its own, so it is still drawn under the same transform, in the
					// same transparency layer and with the same clip. Its first shape is a large
					// color4 area whose anchor points range over x 48.56 to 120.68 and y 66.4 to
					// 110.81, over the lower right part of the circle.
					bezier15Path.MoveTo(new CGPoint (80.61f, 66.4f));
					bezier15Path.AddCurveToPoint(new CGPoint (55.14f, 91.84f), new CGPoint (60.49f, 68.5f), new CGPoint (55.24f, 84.24f));
					bezier15Path.AddCurveToPoint(new CGPoint (48.56f, 103.56f), new CGPoint (55.14f, 100.48f), new CGPoint (53.37f, 98.63f));
					bezier15Path.AddCurveToPoint(new CGPoint (53.37f, 110.81f), new CGPoint (43.76f, 108.5f), new CGPoint (51.6f, 110.44f));
					bezier15Path.AddCurveToPoint(new CGPoint (69.72f, 109.57f), new CGPoint (58.5f, 111.89f), new CGPoint (65.23f, 109.57f));
					bezier15Path.AddCurveToPoint(new CGPoint (91.83f, 110.81f), new CGPoint (75.97f, 109.57f), new CGPoint (87.79f, 113.17f));
					bezier15Path.AddCurveToPoint(new CGPoint (112.66f, 110.35f), new CGPoint (96.32f, 108.19f), new CGPoint (109.3f, 109.73f));
					bezier15Path.AddCurveToPoint(new CGPoint (120.68f, 101.4f), new CGPoint (116.03f, 110.96f), new CGPoint (126.12f, 108.19f));
					bezier15Path.AddCurveToPoint(new CGPoint (116.21f, 97.26f), new CGPoint (119.83f, 100.35f), new CGPoint (114.95f, 101.29f));
					bezier15Path.AddCurveToPoint(new CGPoint (104.67f, 73.52f), new CGPoint (120.18f, 84.56f), new CGPoint (105.95f, 73.52f));
					bezier15Path.AddCurveToPoint(new CGPoint (90.41f, 67.51f), new CGPoint (96.34f, 68.12f), new CGPoint (94.28f, 68.47f));
					bezier15Path.AddCurveToPoint(new CGPoint (80.61f, 66.4f), new CGPoint (87.12f, 66.69f), new CGPoint (83.18f, 66.45f));
					bezier15Path.ClosePath();
					color4.SetFill();
					bezier15Path.Fill();
	
	
					//// Bezier 16 Drawing
					var bezier16Path = new UIKit.UIBezierPath();
					// A color5 area over the lower part of bezier15. Its polyline runs along the
					// bottom at y 107.94 to 112.03 and out to x 116.91. It then curves back up
					// through (93.76, 104.63) and (67.23, 102.31) to its start at (67.23, 83.43).
					bezier16Path.MoveTo(new CGPoint (67.23f, 83.43f));
					bezier16Path.AddCurveToPoint(new CGPoint (73.24f, 68.63f), new CGPoint (66.08f, 79.6f), new CGPoint (66.75f, 74.18f));
					bezier16Path.AddLineTo(new CGPoint (62.67f, 74.18f));
					bezier16Path.AddLineTo(new CGPoint (55.86f, 85.12f));
					bezier16Path.AddLineTo(new CGPoint (54.49f, 98.07f));
					bezier16Path.AddLineTo(new CGPoint (48.4f, 103.47f));
					bezier16Path.AddLineTo(new CGPoint (47.52f, 107.94f));
					bezier16Path.AddLineTo(new CGPoint (55.86f, 111.18f));
					bezier16Path.AddLineTo(new CGPoint (67.23f, 109.72f));
					bezier16Path.AddLineTo(new CGPoint (75.25f, 110.18f));
					bezier16Path.AddLineTo(new CGPoint (86.7f, 112.03f));
					bezier16Path.AddLineTo(new CGPoint (93.76f, 110.18f));
					bezier16Path.AddLineTo(new CGPoint (103.77f, 109.72f));
					bezier16Path.AddLineTo(new CGPoint (116.91f, 110.18f));
					bezier16Path.AddCurveToPoint(new CGPoint (93.76f, 104.63f), new CGPoint (116.91f, 105.71f), new CGPoint (104.2f, 101.91f));
					bezier16Path.AddCurveToPoint(new CGPoint (67.23f, 102.31f), new CGPoint (80.69f, 108.02f), new CGPoint (75.17f, 101.7f));
					bezier16Path.AddCurveToPoint(new CGPoint (67.23f, 83.43f), new CGPoint (59.3f, 102.93f), new CGPoint (68.68f, 88.21f));
					bezier16Path.ClosePath();
					color5.SetFill();
					bezier16Path.Fill();
	
	
					//// Bezier 17 Drawing
					var bezier17Path = new UIKit.UIBezierPath();
					// A single contour traced out and back, painting a narrow band along the edge
					// of bezier15. From (79.61, 65.13) it runs right to a round cap near (95.27,
					// 66.84). It returns along the inner edge, down the left side and across the
					// bottom, to a second cap between (100.63, 70.46) and (102.39, 69.91). It then
					// follows the outer edge back to the start. The two caps leave the band open
					// at the upper right, between x 96 and 100.6.
					bezier17Path.MoveTo(new CGPoint (79.61f, 65.13f));
					bezier17Path.AddLineTo(new CGPoint (79.67f, 65.13f));
					bezier17Path.AddCurveToPoint(new CGPoint (95.27f, 66.84f), new CGPoint (86.27f, 65.13f), new CGPoint (90.58f, 65.33f));
					bezier17Path.AddCurveToPoint(new CGPoint (96.11f, 68.47f), new CGPoint (95.96f, 67.06f), new CGPoint (96.33f, 67.79f));
					bezier17Path.AddCurveToPoint(new CGPoint (94.48f, 69.31f), new CGPoint (95.89f, 69.16f), new CGPoint (95.16f, 69.53f));
					bezier17Path.AddCurveToPoint(new CGPoint (79.74f, 67.73f), new CGPoint (90.22f, 67.94f), new CGPoint (86.28f, 67.73f));
					bezier17Path.AddCurveToPoint(new CGPoint (60.96f, 77.82f), new CGPoint (70.09f, 68.75f), new CGPoint (64.34f, 73.0f));
					bezier17Path.AddCurveToPoint(new CGPoint (56.44f, 91.86f), new CGPoint (57.54f, 82.69f), new CGPoint (56.49f, 88.25f));
					bezier17Path.AddCurveToPoint(new CGPoint (54.65f, 99.93f), new CGPoint (56.43f, 96.17f), new CGPoint (56.02f, 98.31f));
					bezier17Path.AddCurveToPoint(new CGPoint (52.65f, 101.72f), new CGPoint (54.08f, 100.61f), new CGPoint (53.36f, 101.16f));
					bezier17Path.AddCurveToPoint(new CGPoint (52.42f, 101.89f), new CGPoint (52.57f, 101.78f), new CGPoint (52.49f, 101.84f));
					bezier17Path.AddCurveToPoint(new CGPoint (49.5f, 104.47f), new CGPoint (51.6f, 102.54f), new CGPoint (50.64f, 103.3f));
					bezier17Path.AddCurveToPoint(new CGPoint (48.33f, 106.6f), new CGPoint (48.42f, 105.58f), new CGPoint (48.3f, 106.26f));
					bezier17Path.AddCurveToPoint(new CGPoint (49.27f, 107.85f), new CGPoint (48.37f, 106.95f), new CGPoint (48.61f, 107.38f));
					bezier17Path.AddCurveToPoint(new CGPoint (53.64f, 109.54f), new CGPoint (50.6f, 108.82f), new CGPoint (52.75f, 109.36f));
					bezier17Path.AddCurveToPoint(new CGPoint (61.59f, 109.32f), new CGPoint (55.95f, 110.03f), new CGPoint (58.71f, 109.76f));
					bezier17Path.AddCurveToPoint(new CGPoint (63.5f, 109.01f), new CGPoint (62.22f, 109.22f), new CGPoint (62.86f, 109.11f));
					bezier17Path.AddCurveToPoint(new CGPoint (69.72f, 108.28f), new CGPoint (65.68f, 108.65f), new CGPoint (67.88f, 108.28f));
					bezier17Path.AddCurveToPoint(new CGPoint (75.06f, 108.92f), new CGPoint (71.41f, 108.28f), new CGPoint (73.23f, 108.56f));
					bezier17Path.AddCurveToPoint(new CGPoint (77.35f, 109.38f), new CGPoint (75.83f, 109.06f), new CGPoint (76.59f, 109.22f));
					bezier17Path.AddCurveToPoint(new CGPoint (80.7f, 110.03f), new CGPoint (78.45f, 109.6f), new CGPoint (79.55f, 109.83f));
					bezier17Path.AddCurveToPoint(new CGPoint (91.33f, 109.62f), new CGPoint (84.53f, 110.71f), new CGPoint (88.17f, 110.95f));
					bezier17Path.AddCurveToPoint(new CGPoint (96.52f, 108.5f), new CGPoint (92.71f, 109.03f), new CGPoint (94.56f, 108.69f));
					bezier17Path.AddCurveToPoint(new CGPoint (102.81f, 108.29f), new CGPoint (98.49f, 108.31f), new CGPoint (100.69f, 108.26f));
					bezier17Path.AddCurveToPoint(new CGPoint (112.9f, 109.07f), new CGPoint (107.04f, 108.35f), new CGPoint (111.12f, 108.75f));
					bezier17Path.AddCurveToPoint(new CGPoint (116.46f, 108.86f), new CGPoint (113.9f, 109.26f), new CGPoint (115.18f, 109.18f));
					bezier17Path.AddCurveToPoint(new CGPoint (119.66f, 107.36f), new CGPoint (117.73f, 108.54f), new CGPoint (118.89f, 108.0f));
					bezier17Path.AddCurveToPoint(new CGPoint (120.64f, 105.64f), new CGPoint (120.45f, 106.72f), new CGPoint (120.69f, 106.12f));
					bezier17Path.AddCurveToPoint(new CGPoint (118.51f, 103.08f), new CGPoint (120.59f, 105.11f), new CGPoint (120.17f, 104.22f));
					bezier17Path.AddCurveToPoint(new CGPoint (118.17f, 102.91f), new CGPoint (118.45f, 103.04f), new CGPoint (118.36f, 102.98f));
					bezier17Path.AddCurveToPoint(new CGPoint (117.91f, 102.79f), new CGPoint (118.09f, 102.87f), new CGPoint (118.01f, 102.83f));
					bezier17Path.AddLineTo(new CGPoint (117.88f, 102.78f));
					bezier17Path.AddCurveToPoint(new CGPoint (117.52f, 102.63f), new CGPoint (117.77f, 102.74f), new CGPoint (117.65f, 102.69f));
					bezier17Path.AddCurveToPoint(new CGPoint (115.77f, 101.44f), new CGPoint (117.01f, 102.4f), new CGPoint (116.35f, 102.06f));
					bezier17Path.AddCurveToPoint(new CGPoint (114.6f, 94.61f), new CGPoint (114.57f, 100.14f), new CGPoint (114.1f, 98.06f));
					bezier17Path.AddCurveToPoint(new CGPoint (101.18f, 72.22f), new CGPoint (115.22f, 90.34f), new CGPoint (113.48f, 78.67f));
					bezier17Path.AddCurveToPoint(new CGPoint (100.63f, 70.46f), new CGPoint (100.54f, 71.88f), new CGPoint (100.3f, 71.1f));
					bezier17Path.AddCurveToPoint(new CGPoint (102.39f, 69.91f), new CGPoint (100.97f, 69.83f), new CGPoint (101.75f, 69.58f));
					bezier17Path.AddCurveToPoint(new CGPoint (117.18f, 94.98f), new CGPoint (115.86f, 76.98f), new CGPoint (117.92f, 89.86f));
					bezier17Path.AddCurveToPoint(new CGPoint (117.68f, 99.67f), new CGPoint (116.72f, 98.16f), new CGPoint (117.28f, 99.25f));
					bezier17Path.AddCurveToPoint(new CGPoint (118.57f, 100.25f), new CGPoint (117.9f, 99.91f), new CGPoint (118.18f, 100.08f));
					bezier17Path.AddCurveToPoint(new CGPoint (118.88f, 100.38f), new CGPoint (118.67f, 100.29f), new CGPoint (118.77f, 100.33f));
					bezier17Path.AddLineTo(new CGPoint (118.91f, 100.39f));
					bezier17Path.AddCurveToPoint(new CGPoint (119.21f, 100.52f), new CGPoint (119.0f, 100.43f), new CGPoint (119.11f, 100.48f));
					bezier17Path.AddCurveToPoint(new CGPoint (119.98f, 100.93f), new CGPoint (119.44f, 100.62f), new CGPoint (119.72f, 100.75f));
					bezier17Path.AddCurveToPoint(new CGPoint (123.23f, 105.39f), new CGPoint (121.91f, 102.26f), new CGPoint (123.07f, 103.75f));
					bezier17Path.AddCurveToPoint(new CGPoint (121.31f, 109.37f), new CGPoint (123.39f, 107.07f), new CGPoint (122.46f, 108.43f));
					bezier17Path.AddCurveToPoint(new CGPoint (117.09f, 111.38f), new CGPoint (120.17f, 110.31f), new CGPoint (118.63f, 110.99f));
					bezier17Path.AddCurveToPoint(new CGPoint (112.43f, 111.63f), new CGPoint (115.55f, 111.77f), new CGPoint (113.89f, 111.9f));
					bezier17Path.AddCurveToPoint(new CGPoint (102.77f, 110.89f), new CGPoint (110.84f, 111.34f), new CGPoint (106.91f, 110.95f));
					bezier17Path.AddCurveToPoint(new CGPoint (96.77f, 111.09f), new CGPoint (100.71f, 110.86f), new CGPoint (98.62f, 110.91f));
					bezier17Path.AddCurveToPoint(new CGPoint (92.34f, 112.01f), new CGPoint (94.89f, 111.28f), new CGPoint (93.36f, 111.58f));
					bezier17Path.AddCurveToPoint(new CGPoint (80.25f, 112.59f), new CGPoint (88.44f, 113.66f), new CGPoint (84.15f, 113.28f));
					bezier17Path.AddCurveToPoint(new CGPoint (76.74f, 111.91f), new CGPoint (79.09f, 112.39f), new CGPoint (77.89f, 112.14f));
					bezier17Path.AddCurveToPoint(new CGPoint (74.57f, 111.47f), new CGPoint (75.99f, 111.75f), new CGPoint (75.26f, 111.6f));
					bezier17Path.AddCurveToPoint(new CGPoint (69.72f, 110.88f), new CGPoint (72.77f, 111.12f), new CGPoint (71.15f, 110.88f));
					bezier17Path.AddCurveToPoint(new CGPoint (64.09f, 111.55f), new CGPoint (68.12f, 110.88f), new CGPoint (66.22f, 111.19f));
					bezier17Path.AddCurveToPoint(new CGPoint (61.98f, 111.89f), new CGPoint (63.41f, 111.66f), new CGPoint (62.71f, 111.78f));
					bezier17Path.AddCurveToPoint(new CGPoint (53.1f, 112.09f), new CGPoint (59.1f, 112.33f), new CGPoint (55.92f, 112.68f));
					bezier17Path.AddCurveToPoint(new CGPoint (47.74f, 109.95f), new CGPoint (52.22f, 111.9f), new CGPoint (49.57f, 111.28f));
					bezier17Path.AddCurveToPoint(new CGPoint (45.75f, 106.86f), new CGPoint (46.81f, 109.28f), new CGPoint (45.88f, 108.27f));
					bezier17Path.AddCurveToPoint(new CGPoint (47.63f, 102.66f), new CGPoint (45.6f, 105.43f), new CGPoint (46.3f, 104.03f));
					bezier17Path.AddCurveToPoint(new CGPoint (50.82f, 99.84f), new CGPoint (48.9f, 101.36f), new CGPoint (49.96f, 100.51f));
					bezier17Path.AddCurveToPoint(new CGPoint (51.0f, 99.7f), new CGPoint (50.88f, 99.8f), new CGPoint (50.94f, 99.75f));
					bezier17Path.AddCurveToPoint(new CGPoint (52.66f, 98.26f), new CGPoint (51.78f, 99.09f), new CGPoint (52.28f, 98.71f));
					bezier17Path.AddCurveToPoint(new CGPoint (53.84f, 91.85f), new CGPoint (53.37f, 97.42f), new CGPoint (53.84f, 96.16f));
					bezier17Path.AddLineTo(new CGPoint (53.84f, 91.83f));
					bezier17Path.AddLineTo(new CGPoint (53.84f, 91.83f));
					bezier17Path.AddCurveToPoint(new CGPoint (58.83f, 76.33f), new CGPoint (53.89f, 87.84f), new CGPoint (55.04f, 81.73f));
					bezier17Path.AddCurveToPoint(new CGPoint (79.54f, 65.13f), new CGPoint (62.66f, 70.87f), new CGPoint (69.11f, 66.22f));
					bezier17Path.AddLineTo(new CGPoint (79.61f, 65.13f));
					bezier17Path.ClosePath();
					bezier17Path.UsesEvenOddFillRule = true;
					color3.SetFill();
					bezier17Path.Fill();
	
	
					//// Bezier 18 Drawing
					var bezier18Path = new UIKit.UIBezierPath();
					// A small closed dark shape within about x 93.2 to 100.9 and y 70.25 to 76.9.
					// It lies beside the two open ends of the bezier17 band.
					bezier18Path.MoveTo(new CGPoint (95.45f, 70.54f));
					bezier18Path.AddCurveToPoint(new CGPoint (96.12f, 72.25f), new CGPoint (96.11f, 70.83f), new CGPoint (96.41f, 71.59f));
					bezier18Path.AddCurveToPoint(new CGPoint (96.02f, 73.3f), new CGPoint (95.89f, 72.78f), new CGPoint (95.94f, 73.11f));
					bezier18Path.AddCurveToPoint(new CGPoint (96.55f, 73.81f), new CGPoint (96.1f, 73.5f), new CGPoint (96.28f, 73.69f));
					bezier18Path.AddCurveToPoint(new CGPoint (98.28f, 73.16f), new CGPoint (97.09f, 74.04f), new CGPoint (97.83f, 73.92f));
					bezier18Path.AddCurveToPoint(new CGPoint (100.06f, 72.7f), new CGPoint (98.64f, 72.54f), new CGPoint (99.44f, 72.33f));
					bezier18Path.AddCurveToPoint(new CGPoint (100.52f, 74.47f), new CGPoint (100.67f, 73.06f), new CGPoint (100.88f, 73.85f));
					bezier18Path.AddCurveToPoint(new CGPoint (95.52f, 76.2f), new CGPoint (99.36f, 76.47f), new CGPoint (97.16f, 76.9f));
					bezier18Path.AddCurveToPoint(new CGPoint (93.61f, 74.28f), new CGPoint (94.7f, 75.84f), new CGPoint (93.98f, 75.19f));
					bezier18Path.AddCurveToPoint(new CGPoint (93.74f, 71.21f), new CGPoint (93.23f, 73.35f), new CGPoint (93.27f, 72.28f));
					bezier18Path.AddCurveToPoint(new CGPoint (95.45f, 70.54f), new CGPoint (94.03f, 70.55f), new CGPoint (94.79f, 70.25f));
					bezier18Path.ClosePath();
					bezier18Path.UsesEvenOddFillRule = true;
					color3.SetFill();
					bezier18Path.Fill();
	
	
					//// Bezier 19 Drawing
					var bezier19Path = new UIKit.UIBezierPath();
					// A narrow curved band running from a round end near (85.26, 65.62) at the top
					// down to (87.76, 112.69) at the bottom, within x 77.2 to 88.9. It crosses
					// bezier15 from its top edge to its bottom edge.
					bezier19Path.MoveTo(new CGPoint (87.76f, 112.69f));
					bezier19Path.AddCurveToPoint(new CGPoint (86.21f, 111.69f), new CGPoint (87.06f, 112.84f), new CGPoint (86.36f, 112.39f));
					bezier19Path.AddCurveToPoint(new CGPoint (84.94f, 107.77f), new CGPoint (85.79f, 109.84f), new CGPoint (85.44f, 108.77f));
					bezier19Path.AddCurveToPoint(new CGPoint (82.84f, 104.39f), new CGPoint (84.47f, 106.82f), new CGPoint (83.85f, 105.9f));
					bezier19Path.AddCurveToPoint(new CGPoint (82.57f, 103.98f), new CGPoint (82.75f, 104.26f), new CGPoint (82.66f, 104.12f));
					bezier19Path.AddCurveToPoint(new CGPoint (77.69f, 89.79f), new CGPoint (80.53f, 100.94f), new CGPoint (78.21f, 96.17f));
					bezier19Path.AddCurveToPoint(new CGPoint (83.5f, 66.14f), new CGPoint (77.17f, 83.4f), new CGPoint (78.45f, 75.47f));
					bezier19Path.AddCurveToPoint(new CGPoint (85.26f, 65.62f), new CGPoint (83.84f, 65.51f), new CGPoint (84.63f, 65.28f));
					bezier19Path.AddCurveToPoint(new CGPoint (85.79f, 67.39f), new CGPoint (85.89f, 65.97f), new CGPoint (86.13f, 66.76f));
					bezier19Path.AddCurveToPoint(new CGPoint (80.28f, 89.59f), new CGPoint (80.96f, 76.32f), new CGPoint (79.81f, 83.75f));
					bezier19Path.AddCurveToPoint(new CGPoint (84.73f, 102.55f), new CGPoint (80.76f, 95.44f), new CGPoint (82.88f, 99.79f));
					bezier19Path.AddCurveToPoint(new CGPoint (85.03f, 103.0f), new CGPoint (84.83f, 102.7f), new CGPoint (84.93f, 102.85f));
					bezier19Path.AddCurveToPoint(new CGPoint (87.27f, 106.62f), new CGPoint (86.0f, 104.45f), new CGPoint (86.71f, 105.51f));
					bezier19Path.AddCurveToPoint(new CGPoint (88.75f, 111.14f), new CGPoint (87.9f, 107.89f), new CGPoint (88.31f, 109.18f));
					bezier19Path.AddCurveToPoint(new CGPoint (87.76f, 112.69f), new CGPoint (88.9f, 111.84f), new CGPoint (88.46f, 112.53f));
					bezier19Path.ClosePath();
					bezier19Path.UsesEvenOddFillRule = true;
					color3.SetFill();
					bezier19Path.Fill();
	
	
					//// Bezier 20 Drawing
					var bezier20Path = new UIKit.UIBezierPath();
					// A narrow curved band across bezier15. It has round ends at (63.94,
					// 72.27)–(65.75, 72.61) on the left and (107.46, 81.08)–(109.27, 81.42) on the
					// right, and sags to y 87.34 between them.
					bezier20Path.MoveTo(new CGPoint (109.27f, 81.42f));
					bezier20Path.AddCurveToPoint(new CGPoint (108.94f, 83.23f), new CGPoint (109.67f, 82.01f), new CGPoint (109.53f, 82.82f));
					bezier20Path.AddCurveToPoint(new CGPoint (86.0f, 87.34f), new CGPoint (103.23f, 87.16f), new CGPoint (94.51f, 88.66f));
					bezier20Path.AddCurveToPoint(new CGPoint (63.6f, 74.07f), new CGPoint (77.46f, 86.02f), new CGPoint (68.9f, 81.82f));
					bezier20Path.AddCurveToPoint(new CGPoint (63.94f, 72.27f), new CGPoint (63.2f, 73.48f), new CGPoint (63.35f, 72.67f));
					bezier20Path.AddCurveToPoint(new CGPoint (65.75f, 72.61f), new CGPoint (64.53f, 71.86f), new CGPoint (65.34f, 72.02f));
					bezier20Path.AddCurveToPoint(new CGPoint (86.39f, 84.77f), new CGPoint (70.54f, 79.62f), new CGPoint (78.37f, 83.53f));
					bezier20Path.AddCurveToPoint(new CGPoint (107.46f, 81.08f), new CGPoint (94.43f, 86.02f), new CGPoint (102.43f, 84.55f));
					bezier20Path.AddCurveToPoint(new CGPoint (109.27f, 81.42f), new CGPoint (108.05f, 80.68f), new CGPoint (108.86f, 80.83f));
					bezier20Path.ClosePath();
					bezier20Path.UsesEvenOddFillRule = true;
					color3.SetFill();
					bezier20Path.Fill();
	
	
					//// Bezier 21 Drawing
					var bezier21Path = new UIKit.UIBezierPath();
					// A band of the same kind lower down, with round ends near (56.04, 82.28) and
					// (112.77, 93.64), dipping to y 100.5. Like the bands before it, it is painted
					// after the color4 and color5 fills and so lies over them.
					bezier21Path.MoveTo(new CGPoint (112.77f, 93.64f));
					bezier21Path.AddCurveToPoint(new CGPoint (112.51f, 95.45f), new CGPoint (113.2f, 94.21f), new CGPoint (113.08f, 95.03f));
					bezier21Path.AddCurveToPoint(new CGPoint (84.66f, 100.5f), new CGPoint (106.61f, 99.84f), new CGPoint (95.63f, 101.89f));
					bezier21Path.AddCurveToPoint(new CGPoint (55.67f, 84.08f), new CGPoint (73.65f, 99.09f), new CGPoint (62.25f, 94.15f));
					bezier21Path.AddCurveToPoint(new CGPoint (56.04f, 82.28f), new CGPoint (55.27f, 83.47f), new CGPoint (55.44f, 82.67f));
					bezier21Path.AddCurveToPoint(new CGPoint (57.84f, 82.66f), new CGPoint (56.64f, 81.89f), new CGPoint (57.45f, 82.06f));
					bezier21Path.AddCurveToPoint(new CGPoint (84.98f, 97.92f), new CGPoint (63.87f, 91.88f), new CGPoint (74.43f, 96.57f));
					bezier21Path.AddCurveToPoint(new CGPoint (110.95f, 93.36f), new CGPoint (95.58f, 99.27f), new CGPoint (105.79f, 97.2f));
					bezier21Path.AddCurveToPoint(new CGPoint (112.77f, 93.64f), new CGPoint (111.52f, 92.94f), new CGPoint (112.34f, 93.06f));
					bezier21Path.ClosePath();
					bezier21Path.UsesEvenOddFillRule = true;
					color3.SetFill();
					bezier21Path.Fill();
	
	
					//// Bezier 22 Drawing
					var bezier22Path = new UIKit.UIBezierPath();
					// A narrow winding band. It starts at a round end between (42.68, 44.18) and
					// (44.41, 43.55), rises to about y 35.26, and swings right to about x 102.66.
					// It ends at a round end near (97.21, 71.84) and (96.92, 70.02). Its left end
					// lies over the first group's white rectangle around x 42.4 to 44.8 and, being
					// painted later, covers it there.
					bezier22Path.MoveTo(new CGPoint (82.16f, 37.83f));
					bezier22Path.AddCurveToPoint(new CGPoint (63.87f, 41.43f), new CGPoint (76.29f, 36.91f), new CGPoint (69.23f, 37.62f));
					bezier22Path.AddCurveToPoint(new CGPoint (51.42f, 46.36f), new CGPoint (59.64f, 44.45f), new CGPoint (55.14f, 45.84f));
					bezier22Path.AddCurveToPoint(new CGPoint (46.52f, 46.56f), new CGPoint (49.56f, 46.61f), new CGPoint (47.89f, 46.65f));
					bezier22Path.AddCurveToPoint(new CGPoint (43.31f, 45.91f), new CGPoint (45.2f, 46.47f), new CGPoint (44.05f, 46.25f));
					bezier22Path.AddCurveToPoint(new CGPoint (42.68f, 44.18f), new CGPoint (42.66f, 45.6f), new CGPoint (42.38f, 44.83f));
					bezier22Path.AddCurveToPoint(new CGPoint (44.41f, 43.55f), new CGPoint (42.99f, 43.53f), new CGPoint (43.76f, 43.25f));
					bezier22Path.AddCurveToPoint(new CGPoint (46.7f, 43.97f), new CGPoint (44.71f, 43.69f), new CGPoint (45.48f, 43.88f));
					bezier22Path.AddCurveToPoint(new CGPoint (51.06f, 43.78f), new CGPoint (47.88f, 44.05f), new CGPoint (49.38f, 44.01f));
					bezier22Path.AddCurveToPoint(new CGPoint (62.36f, 39.32f), new CGPoint (54.44f, 43.31f), new CGPoint (58.53f, 42.05f));
					bezier22Path.AddCurveToPoint(new CGPoint (82.56f, 35.26f), new CGPoint (68.45f, 34.98f), new CGPoint (76.28f, 34.27f));
					bezier22Path.AddCurveToPoint(new CGPoint (90.69f, 37.89f), new CGPoint (85.72f, 35.76f), new CGPoint (88.56f, 36.7f));
					bezier22Path.AddCurveToPoint(new CGPoint (93.37f, 39.93f), new CGPoint (91.75f, 38.48f), new CGPoint (92.68f, 39.17f));
					bezier22Path.AddCurveToPoint(new CGPoint (94.67f, 42.6f), new CGPoint (94.06f, 40.68f), new CGPoint (94.58f, 41.58f));
					bezier22Path.AddCurveToPoint(new CGPoint (90.05f, 49.59f), new CGPoint (94.98f, 45.99f), new CGPoint (92.7f, 48.17f));
					bezier22Path.AddCurveToPoint(new CGPoint (80.98f, 52.72f), new CGPoint (87.39f, 51.01f), new CGPoint (83.93f, 51.94f));
					bezier22Path.AddCurveToPoint(new CGPoint (78.16f, 54.14f), new CGPoint (79.29f, 53.17f), new CGPoint (78.49f, 53.73f));
					bezier22Path.AddCurveToPoint(new CGPoint (78.03f, 55.01f), new CGPoint (77.9f, 54.45f), new CGPoint (77.9f, 54.71f));
					bezier22Path.AddCurveToPoint(new CGPoint (79.46f, 56.3f), new CGPoint (78.21f, 55.39f), new CGPoint (78.67f, 55.88f));
					bezier22Path.AddCurveToPoint(new CGPoint (82.27f, 57.01f), new CGPoint (80.23f, 56.7f), new CGPoint (81.21f, 56.98f));
					bezier22Path.AddCurveToPoint(new CGPoint (84.77f, 56.89f), new CGPoint (82.83f, 57.02f), new CGPoint (83.67f, 56.97f));
					bezier22Path.AddCurveToPoint(new CGPoint (85.49f, 56.84f), new CGPoint (85.0f, 56.87f), new CGPoint (85.24f, 56.85f));
					bezier22Path.AddCurveToPoint(new CGPoint (88.47f, 56.63f), new CGPoint (86.4f, 56.77f), new CGPoint (87.42f, 56.69f));
					bezier22Path.AddCurveToPoint(new CGPoint (96.86f, 56.97f), new CGPoint (91.16f, 56.49f), new CGPoint (94.26f, 56.44f));
					bezier22Path.AddCurveToPoint(new CGPoint (102.66f, 61.38f), new CGPoint (99.38f, 57.48f), new CGPoint (101.95f, 58.66f));
					bezier22Path.AddCurveToPoint(new CGPoint (99.02f, 71.55f), new CGPoint (103.33f, 63.95f), new CGPoint (102.11f, 67.28f));
					bezier22Path.AddCurveToPoint(new CGPoint (97.21f, 71.84f), new CGPoint (98.6f, 72.13f), new CGPoint (97.79f, 72.26f));
					bezier22Path.AddCurveToPoint(new CGPoint (96.92f, 70.02f), new CGPoint (96.62f, 71.42f), new CGPoint (96.5f, 70.61f));
					bezier22Path.AddCurveToPoint(new CGPoint (100.14f, 62.03f), new CGPoint (99.97f, 65.82f), new CGPoint (100.49f, 63.37f));
					bezier22Path.AddCurveToPoint(new CGPoint (96.34f, 59.52f), new CGPoint (99.84f, 60.85f), new CGPoint (98.65f, 59.99f));
					bezier22Path.AddCurveToPoint(new CGPoint (88.62f, 59.23f), new CGPoint (94.09f, 59.06f), new CGPoint (91.28f, 59.08f));
					bezier22Path.AddCurveToPoint(new CGPoint (85.7f, 59.43f), new CGPoint (87.59f, 59.29f), new CGPoint (86.6f, 59.36f));
					bezier22Path.AddCurveToPoint(new CGPoint (84.96f, 59.48f), new CGPoint (85.44f, 59.45f), new CGPoint (85.2f, 59.47f));
					bezier22Path.AddCurveToPoint(new CGPoint (82.2f, 59.6f), new CGPoint (83.89f, 59.56f), new CGPoint (82.91f, 59.62f));
					bezier22Path.AddCurveToPoint(new CGPoint (78.25f, 58.6f), new CGPoint (80.75f, 59.57f), new CGPoint (79.38f, 59.19f));
					bezier22Path.AddCurveToPoint(new CGPoint (75.67f, 56.09f), new CGPoint (77.14f, 58.02f), new CGPoint (76.17f, 57.16f));
					bezier22Path.AddCurveToPoint(new CGPoint (76.13f, 52.5f), new CGPoint (75.14f, 54.94f), new CGPoint (75.23f, 53.63f));
					bezier22Path.AddCurveToPoint(new CGPoint (80.31f, 50.21f), new CGPoint (76.97f, 51.47f), new CGPoint (78.39f, 50.72f));
					bezier22Path.AddCurveToPoint(new CGPoint (88.82f, 47.3f), new CGPoint (83.34f, 49.4f), new CGPoint (86.48f, 48.55f));
					bezier22Path.AddCurveToPoint(new CGPoint (92.08f, 42.84f), new CGPoint (91.16f, 46.04f), new CGPoint (92.25f, 44.64f));
					bezier22Path.AddCurveToPoint(new CGPoint (91.45f, 41.68f), new CGPoint (92.06f, 42.57f), new CGPoint (91.9f, 42.17f));
					bezier22Path.AddCurveToPoint(new CGPoint (89.42f, 40.16f), new CGPoint (91.0f, 41.18f), new CGPoint (90.32f, 40.66f));
					bezier22Path.AddCurveToPoint(new CGPoint (82.16f, 37.83f), new CGPoint (87.62f, 39.15f), new CGPoint (85.08f, 38.29f));
					bezier22Path.ClosePath();
					bezier22Path.UsesEvenOddFillRule = true;
					color3.SetFill();
					bezier22Path.Fill();
				}
			}
	
			
			// Ends the layer begun right after the second save, before that save is restored. This
			// keeps the begin/end pair nested inside the save/restore pair, and the finished layer
			// is composited onto the context here.
			context.EndTransparencyLayer();
			// Pops the state saved just before the layer began, which removes the clip to the
			// design box.
			context.RestoreState();
			// Pops the first save, removing the translate and scale. Drawing that follows this
			// call uses the caller's coordinate space again.
			context.RestoreState();
		}
	}
}
