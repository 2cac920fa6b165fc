/*
 * Draws a calendar-style glyph into the current UIKit graphics context. The glyph is defined in a
 * fixed 40 by 40 design space and scaled into a caller-supplied frame. The drawing method saves
 * the context state and asks ResizingBehaviorApply for a destination rectangle. It then applies a
 * translate-then-scale transform so the hard-coded coordinates land inside that rectangle. One
 * UIBezierPath collects eight small rounded bars in a grid and a rounded square ring, is filled
 * once with a single color, and the context is restored. The parameterless method only forwards
 * fixed arguments to a two-argument overload.
 */
using System.Collections.Concurrent;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;

using Foundation;

using UIKit;
namespace Schedule.iOS.Schedule.Calendar.Utils
{
	public partial class ScheduleImageUtil : NSObject
	{
		//// Drawing Methods

		public static void DrawSchedule_day_dark (CoreGraphics.CGRect targetFrame, ScheduleImageUtil.ResizingBehavior resizing)
		{
			//// General Declarations
			var ctx = UIGraphics.GetCurrentContext();

			//// Resize to Target Frame
			ctx.SaveState();
			// ctx comes from UIGraphics.GetCurrentContext, which returns null when no UIKit
			// context is current, so the SaveState call just above would throw; callers must
			// invoke this from drawing code such as a view's Draw override or an image-renderer
			// block. ResizingBehaviorApply receives the design bounds (0,0,40,40) and targetFrame,
			// and everything after this uses only the rectangle it returns, never targetFrame
			// directly.
			var resizedFrame = ResizingBehaviorApply (resizing, new CoreGraphics.CGRect (0.0f, 0.0f, 40.0f, 40.0f), targetFrame);
			// Translating before scaling means each design point p ends up at resizedFrame origin
			// plus p times the scale factor; with the two calls swapped the origin offset itself
			// would be multiplied by the scale. Example: a returned frame at (10,10) sized 80 by
			// 80 gives a factor of 2, so design point (4,5) lands at (18,20).
			ctx.TranslateCTM (resizedFrame.X, resizedFrame.Y);
			// Width and height are divided separately, so a returned rectangle that is not square
			// stretches the glyph unevenly; an 80 by 40 rectangle gives factors of 2 horizontally
			// and 1 vertically. A zero-sized rectangle gives a zero scale and nothing visible.
			ctx.ScaleCTM (resizedFrame.Width / 40.0f, resizedFrame.Height / 40.0f);

			// A single opaque color (alpha 1.0) is used for every contour, because the whole glyph
			// is one path with one Fill call.
			var color = UIColor.FromRGBA (0.345f, 0.714f, 0.859f, 1.000f);

			// All ten contours go into this one path so that they are filled together. Whether a
			// region is filled depends on how the contours' winding directions combine, which
			// matters for the frame below.
			var bezier = new UIBezierPath ();
			// First bar of the grid: a pill spanning x 11 to 15 and y 12.25 to 14.75, so 4 units
			// wide and 2.5 tall, with both ends curving through the midline y 13.5. It is traced
			// clockwise on screen: right along the top, down the right end, left along the bottom,
			// then up the left end. Every later bar repeats this outline shifted by whole offsets.
			bezier.MoveTo (new CoreGraphics.CGPoint (12.64f, 12.25f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (13.47f, 12.25f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (14.19f, 12.33f), new CoreGraphics.CGPoint (13.66f, 12.25f), new CoreGraphics.CGPoint (13.94f, 12.25f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (14.23f, 12.34f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (15f, 13.44f), new CoreGraphics.CGPoint (14.69f, 12.51f), new CoreGraphics.CGPoint (15f, 12.95f));
			// This curve and the three line segments after it stay at or within 0.06 of the
			// right-end midpoint (15, 13.5), so they add no visible length; every bar has the same
			// pattern at both ends.
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (15f, 13.5f), new CoreGraphics.CGPoint (15f, 13.5f), new CoreGraphics.CGPoint (15f, 13.5f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (15f, 13.5f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (15f, 13.5f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (15f, 13.56f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (14.23f, 14.66f), new CoreGraphics.CGPoint (15f, 14.05f), new CoreGraphics.CGPoint (14.69f, 14.49f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (13.11f, 14.75f), new CoreGraphics.CGPoint (13.94f, 14.75f), new CoreGraphics.CGPoint (13.66f, 14.75f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (12.53f, 14.75f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (11.81f, 14.67f), new CoreGraphics.CGPoint (12.34f, 14.75f), new CoreGraphics.CGPoint (12.06f, 14.75f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (11.77f, 14.66f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (11f, 13.56f), new CoreGraphics.CGPoint (11.31f, 14.49f), new CoreGraphics.CGPoint (11f, 14.05f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (11f, 13.5f), new CoreGraphics.CGPoint (11f, 13.5f), new CoreGraphics.CGPoint (11f, 13.5f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (11f, 13.5f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (11f, 13.5f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (11f, 13.44f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (11.77f, 12.34f), new CoreGraphics.CGPoint (11f, 12.95f), new CoreGraphics.CGPoint (11.31f, 12.51f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (12.89f, 12.25f), new CoreGraphics.CGPoint (12.06f, 12.25f), new CoreGraphics.CGPoint (12.34f, 12.25f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (12.53f, 12.25f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (12.64f, 12.25f));
			// ClosePath returns this contour to its start at (12.64, 12.25), and the MoveTo that
			// follows begins a separate contour, so each bar is an independent closed shape within
			// the shared path.
			bezier.ClosePath ();
			// Second bar of the top row: the same outline shifted right by 7 units, spanning x 18
			// to 22.
			bezier.MoveTo (new CoreGraphics.CGPoint (19.64f, 12.25f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (20.47f, 12.25f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (21.19f, 12.33f), new CoreGraphics.CGPoint (20.66f, 12.25f), new CoreGraphics.CGPoint (20.94f, 12.25f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (21.23f, 12.34f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (22f, 13.44f), new CoreGraphics.CGPoint (21.69f, 12.51f), new CoreGraphics.CGPoint (22f, 12.95f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (22f, 13.5f), new CoreGraphics.CGPoint (22f, 13.5f), new CoreGraphics.CGPoint (22f, 13.5f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (22f, 13.5f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (22f, 13.5f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (22f, 13.56f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (21.23f, 14.66f), new CoreGraphics.CGPoint (22f, 14.05f), new CoreGraphics.CGPoint (21.69f, 14.49f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (20.11f, 14.75f), new CoreGraphics.CGPoint (20.94f, 14.75f), new CoreGraphics.CGPoint (20.66f, 14.75f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (19.53f, 14.75f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (18.81f, 14.67f), new CoreGraphics.CGPoint (19.34f, 14.75f), new CoreGraphics.CGPoint (19.06f, 14.75f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (18.77f, 14.66f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (18f, 13.56f), new CoreGraphics.CGPoint (18.31f, 14.49f), new CoreGraphics.CGPoint (18f, 14.05f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (18f, 13.5f), new CoreGraphics.CGPoint (18f, 13.5f), new CoreGraphics.CGPoint (18f, 13.5f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (18f, 13.5f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (18f, 13.5f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (18f, 13.44f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (18.77f, 12.34f), new CoreGraphics.CGPoint (18f, 12.95f), new CoreGraphics.CGPoint (18.31f, 12.51f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (19.89f, 12.25f), new CoreGraphics.CGPoint (19.06f, 12.25f), new CoreGraphics.CGPoint (19.34f, 12.25f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (19.53f, 12.25f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (19.64f, 12.25f));
			bezier.ClosePath ();
			// Third bar of the top row, shifted a further 7 units to x 25 to 29; the column pitch
			// of 7 with 4-unit-wide bars leaves 3-unit gaps between columns.
			bezier.MoveTo (new CoreGraphics.CGPoint (26.64f, 12.25f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (27.47f, 12.25f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (28.19f, 12.33f), new CoreGraphics.CGPoint (27.66f, 12.25f), new CoreGraphics.CGPoint (27.94f, 12.25f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (28.23f, 12.34f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (29f, 13.44f), new CoreGraphics.CGPoint (28.69f, 12.51f), new CoreGraphics.CGPoint (29f, 12.95f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (29f, 13.5f), new CoreGraphics.CGPoint (29f, 13.5f), new CoreGraphics.CGPoint (29f, 13.5f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (29f, 13.5f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (29f, 13.5f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (29f, 13.56f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (28.23f, 14.66f), new CoreGraphics.CGPoint (29f, 14.05f), new CoreGraphics.CGPoint (28.69f, 14.49f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (27.11f, 14.75f), new CoreGraphics.CGPoint (27.94f, 14.75f), new CoreGraphics.CGPoint (27.66f, 14.75f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (26.53f, 14.75f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (25.81f, 14.67f), new CoreGraphics.CGPoint (26.34f, 14.75f), new CoreGraphics.CGPoint (26.06f, 14.75f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (25.77f, 14.66f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (25f, 13.56f), new CoreGraphics.CGPoint (25.31f, 14.49f), new CoreGraphics.CGPoint (25f, 14.05f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (25f, 13.5f), new CoreGraphics.CGPoint (25f, 13.5f), new CoreGraphics.CGPoint (25f, 13.5f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (25f, 13.5f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (25f, 13.5f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (25f, 13.44f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (25.77f, 12.34f), new CoreGraphics.CGPoint (25f, 12.95f), new CoreGraphics.CGPoint (25.31f, 12.51f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (26.89f, 12.25f), new CoreGraphics.CGPoint (26.06f, 12.25f), new CoreGraphics.CGPoint (26.34f, 12.25f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (26.53f, 12.25f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (26.64f, 12.25f));
			bezier.ClosePath ();
			// Second row begins: the first-column bar moved down by 6.5 units, so it spans y 18.75
			// to 21.25 with its midline at 20.
			bezier.MoveTo (new CoreGraphics.CGPoint (12.64f, 18.75f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (13.47f, 18.75f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (14.19f, 18.83f), new CoreGraphics.CGPoint (13.66f, 18.75f), new CoreGraphics.CGPoint (13.94f, 18.75f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (14.23f, 18.84f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (15f, 19.94f), new CoreGraphics.CGPoint (14.69f, 19.01f), new CoreGraphics.CGPoint (15f, 19.45f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (15f, 20f), new CoreGraphics.CGPoint (15f, 20f), new CoreGraphics.CGPoint (15f, 20f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (15f, 20f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (15f, 20f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (15f, 20.06f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (14.23f, 21.16f), new CoreGraphics.CGPoint (15f, 20.55f), new CoreGraphics.CGPoint (14.69f, 20.99f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (13.11f, 21.25f), new CoreGraphics.CGPoint (13.94f, 21.25f), new CoreGraphics.CGPoint (13.66f, 21.25f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (12.53f, 21.25f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (11.81f, 21.17f), new CoreGraphics.CGPoint (12.34f, 21.25f), new CoreGraphics.CGPoint (12.06f, 21.25f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (11.77f, 21.16f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (11f, 20.06f), new CoreGraphics.CGPoint (11.31f, 20.99f), new CoreGraphics.CGPoint (11f, 20.55f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (11f, 20f), new CoreGraphics.CGPoint (11f, 20f), new CoreGraphics.CGPoint (11f, 20f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (11f, 20f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (11f, 20f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (11f, 19.94f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (11.77f, 18.84f), new CoreGraphics.CGPoint (11f, 19.45f), new CoreGraphics.CGPoint (11.31f, 19.01f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (12.89f, 18.75f), new CoreGraphics.CGPoint (12.06f, 18.75f), new CoreGraphics.CGPoint (12.34f, 18.75f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (12.53f, 18.75f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (12.64f, 18.75f));
			bezier.ClosePath ();
			// Second row, middle column: x 18 to 22 at y 18.75 to 21.25.
			bezier.MoveTo (new CoreGraphics.CGPoint (19.64f, 18.75f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (20.47f, 18.75f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (21.19f, 18.83f), new CoreGraphics.CGPoint (20.66f, 18.75f), new CoreGraphics.CGPoint (20.94f, 18.75f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (21.23f, 18.84f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (22f, 19.94f), new CoreGraphics.CGPoint (21.69f, 19.01f), new CoreGraphics.CGPoint (22f, 19.45f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (22f, 20f), new CoreGraphics.CGPoint (22f, 20f), new CoreGraphics.CGPoint (22f, 20f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (22f, 20f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (22f, 20f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (22f, 20.06f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (21.23f, 21.16f), new CoreGraphics.CGPoint (22f, 20.55f), new CoreGraphics.CGPoint (21.69f, 20.99f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (20.11f, 21.25f), new CoreGraphics.CGPoint (20.94f, 21.25f), new CoreGraphics.CGPoint (20.66f, 21.25f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (19.53f, 21.25f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (18.81f, 21.17f), new CoreGraphics.CGPoint (19.34f, 21.25f), new CoreGraphics.CGPoint (19.06f, 21.25f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (18.77f, 21.16f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (18f, 20.06f), new CoreGraphics.CGPoint (18.31f, 20.99f), new CoreGraphics.CGPoint (18f, 20.55f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (18f, 20f), new CoreGraphics.CGPoint (18f, 20f), new CoreGraphics.CGPoint (18f, 20f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (18f, 20f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (18f, 20f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (18f, 19.94f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (18.77f, 18.84f), new CoreGraphics.CGPoint (18f, 19.45f), new CoreGraphics.CGPoint (18.31f, 19.01f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (19.89f, 18.75f), new CoreGraphics.CGPoint (19.06f, 18.75f), new CoreGraphics.CGPoint (19.34f, 18.75f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (19.53f, 18.75f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (19.64f, 18.75f));
			bezier.ClosePath ();
			// Second row, right column: x 25 to 29, completing a full row of three bars.
			bezier.MoveTo (new CoreGraphics.CGPoint (26.64f, 18.75f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (27.47f, 18.75f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (28.19f, 18.83f), new CoreGraphics.CGPoint (27.66f, 18.75f), new CoreGraphics.CGPoint (27.94f, 18.75f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (28.23f, 18.84f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (29f, 19.94f), new CoreGraphics.CGPoint (28.69f, 19.01f), new CoreGraphics.CGPoint (29f, 19.45f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (29f, 20f), new CoreGraphics.CGPoint (29f, 20f), new CoreGraphics.CGPoint (29f, 20f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (29f, 20f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (29f, 20f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (29f, 20.06f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (28.23f, 21.16f), new CoreGraphics.CGPoint (29f, 20.55f), new CoreGraphics.CGPoint (28.69f, 20.99f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (27.11f, 21.25f), new CoreGraphics.CGPoint (27.94f, 21.25f), new CoreGraphics.CGPoint (27.66f, 21.25f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (26.53f, 21.25f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (25.81f, 21.17f), new CoreGraphics.CGPoint (26.34f, 21.25f), new CoreGraphics.CGPoint (26.06f, 21.25f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (25.77f, 21.16f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (25f, 20.06f), new CoreGraphics.CGPoint (25.31f, 20.99f), new CoreGraphics.CGPoint (25f, 20.55f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (25f, 20f), new CoreGraphics.CGPoint (25f, 20f), new CoreGraphics.CGPoint (25f, 20f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (25f, 20f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (25f, 20f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (25f, 19.94f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (25.77f, 18.84f), new CoreGraphics.CGPoint (25f, 19.45f), new CoreGraphics.CGPoint (25.31f, 19.01f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (26.89f, 18.75f), new CoreGraphics.CGPoint (26.06f, 18.75f), new CoreGraphics.CGPoint (26.34f, 18.75f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (26.53f, 18.75f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (26.64f, 18.75f));
			bezier.ClosePath ();
			// Third row, moved down another 6.5 units to y 25.25 through 27.75. It holds only a
			// left and a middle bar, so the grid has eight bars in total with the bottom-right
			// slot left empty.
			bezier.MoveTo (new CoreGraphics.CGPoint (12.64f, 25.25f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (13.47f, 25.25f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (14.19f, 25.33f), new CoreGraphics.CGPoint (13.66f, 25.25f), new CoreGraphics.CGPoint (13.94f, 25.25f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (14.23f, 25.34f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (15f, 26.44f), new CoreGraphics.CGPoint (14.69f, 25.51f), new CoreGraphics.CGPoint (15f, 25.95f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (15f, 26.5f), new CoreGraphics.CGPoint (15f, 26.5f), new CoreGraphics.CGPoint (15f, 26.5f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (15f, 26.5f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (15f, 26.5f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (15f, 26.56f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (14.23f, 27.66f), new CoreGraphics.CGPoint (15f, 27.05f), new CoreGraphics.CGPoint (14.69f, 27.49f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (13.11f, 27.75f), new CoreGraphics.CGPoint (13.94f, 27.75f), new CoreGraphics.CGPoint (13.66f, 27.75f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (12.53f, 27.75f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (11.81f, 27.67f), new CoreGraphics.CGPoint (12.34f, 27.75f), new CoreGraphics.CGPoint (12.06f, 27.75f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (11.77f, 27.66f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (11f, 26.56f), new CoreGraphics.CGPoint (11.31f, 27.49f), new CoreGraphics.CGPoint (11f, 27.05f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (11f, 26.5f), new CoreGraphics.CGPoint (11f, 26.5f), new CoreGraphics.CGPoint (11f, 26.5f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (11f, 26.5f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (11f, 26.5f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (11f, 26.44f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (11.77f, 25.34f), new CoreGraphics.CGPoint (11f, 25.95f), new CoreGraphics.CGPoint (11.31f, 25.51f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (12.89f, 25.25f), new CoreGraphics.CGPoint (12.06f, 25.25f), new CoreGraphics.CGPoint (12.34f, 25.25f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (12.53f, 25.25f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (12.64f, 25.25f));
			bezier.ClosePath ();
			// Last bar: the middle column of the third row, x 18 to 22. After its ClosePath the
			// path moves on to the surrounding frame.
			bezier.MoveTo (new CoreGraphics.CGPoint (19.64f, 25.25f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (20.47f, 25.25f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (21.19f, 25.33f), new CoreGraphics.CGPoint (20.66f, 25.25f), new CoreGraphics.CGPoint (20.94f, 25.25f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (21.23f, 25.34f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (22f, 26.44f), new CoreGraphics.CGPoint (21.69f, 25.51f), new CoreGraphics.CGPoint (22f, 25.95f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (22f, 26.5f), new CoreGraphics.CGPoint (22f, 26.5f), new CoreGraphics.CGPoint (22f, 26.5f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (22f, 26.5f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (22f, 26.5f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (22f, 26.56f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (21.23f, 27.66f), new CoreGraphics.CGPoint (22f, 27.05f), new CoreGraphics.CGPoint (21.69f, 27.49f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (20.11f, 27.75f), new CoreGraphics.CGPoint (20.94f, 27.75f), new CoreGraphics.CGPoint (20.66f, 27.75f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (19.53f, 27.75f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (18.81f, 27.67f), new CoreGraphics.CGPoint (19.34f, 27.75f), new CoreGraphics.CGPoint (19.06f, 27.75f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (18.77f, 27.66f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (18f, 26.56f), new CoreGraphics.CGPoint (18.31f, 27.49f), new CoreGraphics.CGPoint (18f, 27.05f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (18f, 26.5f), new CoreGraphics.CGPoint (18f, 26.5f), new CoreGraphics.CGPoint (18f, 26.5f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (18f, 26.5f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (18f, 26.5f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (18f, 26.44f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (18.77f, 25.34f), new CoreGraphics.CGPoint (18f, 25.95f), new CoreGraphics.CGPoint (18.31f, 25.51f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (19.89f, 25.25f), new CoreGraphics.CGPoint (19.06f, 25.25f), new CoreGraphics.CGPoint (19.34f, 25.25f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (19.53f, 25.25f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (19.64f, 25.25f));
			bezier.ClosePath ();
			// Inner edge of the frame: a rounded rectangle from x 6.29 to 33.71 and y 7.31 to
			// 32.69. It is traced counterclockwise on screen, starting leftward along the top.
			// This is the opposite direction to the bars and to the outer edge.
			bezier.MoveTo (new CoreGraphics.CGPoint (31.43f, 7.31f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (8.57f, 7.31f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (6.29f, 9.62f), new CoreGraphics.CGPoint (7.31f, 7.31f), new CoreGraphics.CGPoint (6.29f, 8.34f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (6.29f, 30.38f));
			// Inner corners have a radius of about 2.3; this bottom-left one runs from (6.29,
			// 30.38) to (8.57, 32.69).
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (8.57f, 32.69f), new CoreGraphics.CGPoint (6.29f, 31.66f), new CoreGraphics.CGPoint (7.31f, 32.69f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (31.43f, 32.69f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (33.71f, 30.38f), new CoreGraphics.CGPoint (32.69f, 32.69f), new CoreGraphics.CGPoint (33.71f, 31.66f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (33.71f, 9.62f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (31.43f, 7.31f), new CoreGraphics.CGPoint (33.71f, 8.34f), new CoreGraphics.CGPoint (32.69f, 7.31f));
			bezier.ClosePath ();
			// Outer edge of the frame: x 4 to 36 and y 5 to 35, traced clockwise on screen,
			// starting down the right side. Under the default nonzero winding rule, this contour
			// and the counterclockwise inner one cancel inside the inner edge, leaving a ring
			// about 2.3 units thick (6.29 minus 4, 7.31 minus 5). Each clockwise bar inside that
			// cancelled area adds a winding count of one, so it is still filled.
			bezier.MoveTo (new CoreGraphics.CGPoint (36.0f, 9.62f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (36f, 30.38f));
			// Outer corners have a radius of about 4.6; this bottom-right corner runs from (36,
			// 30.38) to (31.43, 35).
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (31.43f, 35f), new CoreGraphics.CGPoint (36f, 32.93f), new CoreGraphics.CGPoint (33.95f, 35f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (8.57f, 35f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (4f, 30.38f), new CoreGraphics.CGPoint (6.05f, 35f), new CoreGraphics.CGPoint (4f, 32.93f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (4f, 9.62f));
			// The top-left outer corner is split into two curves meeting at (5.37, 6.32), while
			// each of the other three outer corners uses a single curve. Both halves still join
			// (4, 9.62) to (8.57, 5).
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (5.37f, 6.32f), new CoreGraphics.CGPoint (4f, 8.32f), new CoreGraphics.CGPoint (4.53f, 7.15f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (8.57f, 5f), new CoreGraphics.CGPoint (6.2f, 5.5f), new CoreGraphics.CGPoint (7.33f, 5f));
			bezier.AddLineTo (new CoreGraphics.CGPoint (31.43f, 5f));
			bezier.AddCurveToPoint (new CoreGraphics.CGPoint (36f, 9.62f), new CoreGraphics.CGPoint (33.95f, 5f), new CoreGraphics.CGPoint (36f, 7.07f));
			bezier.ClosePath ();
			// SetFill sets the fill color of the current context. Because this happens between
			// SaveState and RestoreState, the caller's own fill color is back in place once
			// drawing ends.
			color.SetFill ();
			// Fill applies the path's fill rule, nonzero by default for UIBezierPath. That rule
			// produces the hollow frame and the solid bars described above.
			bezier.Fill ();

			// RestoreState undoes the translation, the scale and the fill color in one step.
			// Without it, or without the matching SaveState, later drawing in the caller's context
			// would stay scaled into resizedFrame and keep this color.
			ctx.RestoreState ();

		}

		/// <summary>
		/// Entry point with no arguments. It passes a 40 by 40 rectangle at the origin, the same
		/// size as the design space, together with AspectFit, to the two-argument
		/// DrawSchedule_day_light overload, and adds no logic of its own.
		/// </summary>
		public static void DrawSchedule_day_light ()
		{
			DrawSchedule_day_light (new CoreGraphics.CGRect (0, 0, 40, 40), ScheduleImageUtil.ResizingBehavior.AspectFit);
		}

	}
}
