/*
 * Draws three vector icons (a calendar outline, a person-like silhouette and a round status badge
 * with an X) into whatever UIKit graphics context is current, as static members of the partial
 * ScheduleImageUtil class. Each framed overload follows the same sequence: fetch the current
 * context, save its state, let ResizingBehaviorApply map the icon's fixed design box into the
 * caller's target frame, translate and scale the CTM so hard-coded design coordinates land inside
 * that frame, build and fill UIBezierPaths, then restore the state. The parameterless overloads
 * pass a box the size of the design rect, at the origin, with AspectFit. A current context must
 * exist when these are called, for example inside a view's Draw or an image renderer block.
 */
using System.Diagnostics.CodeAnalysis;
using CoreGraphics;
using UIKit;
using Foundation;
using ObjCRuntime;

namespace Schedule.iOS.Schedule.Calendar.Utils
{
	public partial class ScheduleImageUtil : NSObject
	{
		//// <summary>
		///Draw a ScheduleImageUtil.Calendar_offset.
		///</summary>
		public static void DrawCalendarOffset (CGRect targetFrame, ScheduleImageUtil.ResizingBehavior resizing)
		{
			//// General Declarations
			CGContext context = UIGraphics.GetCurrentContext ();

			//// Resize to Target Frame
			context.SaveState ();
			// Maps the 40x41 design box into targetFrame using the chosen resizing behavior; every
			// coordinate below is in that 40x41 space, so resizing the artwork means changing this
			// rect and the two divisors on the ScaleCTM line together.
			var resizedFrame = ResizingBehaviorApply (resizing, new CGRect (0, 0, 40, 41), targetFrame);
			// Translating before scaling applies the offset in target units; with the calls
			// swapped, a design point (x, y) would land at scale times (x + X), so the frame's
			// origin would be multiplied by the scale factor.
			context.TranslateCTM (resizedFrame.X, resizedFrame.Y);
			// Width and height are scaled independently; for a resizedFrame of 80x82 both factors
			// are 2, so design point (40, 41) lands on the frame's far corner, while a
			// non-proportional resizedFrame would stretch the icon.
			context.ScaleCTM (resizedFrame.Width / 40, resizedFrame.Height / 41);


			//// Bottom Drawing
			var bottomPath = new UIBezierPath ();
			// Thin band under the calendar body: it starts at (33.01, 38), curves down to the
			// bottom edge at y = 40.5, runs left and curves back up to (7, 38), and the final line
			// along y = 38 seals it.
			bottomPath.MoveTo (new CGPoint (33.01f, 38f));
			bottomPath.AddCurveToPoint (new CGPoint (30.66f, 40.03f), new CGPoint (32.42f, 38.92f), new CGPoint (31.61f, 39.63f));
			bottomPath.AddCurveToPoint (new CGPoint (25.8f, 40.5f), new CGPoint (29.38f, 40.5f), new CGPoint (28.19f, 40.5f));
			bottomPath.AddLineTo (new CGPoint (14.2f, 40.5f));
			bottomPath.AddCurveToPoint (new CGPoint (9.55f, 40.09f), new CGPoint (11.82f, 40.5f), new CGPoint (10.63f, 40.5f));
			bottomPath.AddLineTo (new CGPoint (9.34f, 40.03f));
			bottomPath.AddCurveToPoint (new CGPoint (7f, 38f), new CGPoint (8.4f, 39.63f), new CGPoint (7.58f, 38.92f));
			bottomPath.AddLineTo (new CGPoint (33.01f, 38f));
			bottomPath.ClosePath ();
			// Fill color is part of the graphics state, so this setting is undone by RestoreState
			// at the end instead of leaking into the caller's drawing.
			UIColor.Black.SetFill ();
			bottomPath.Fill ();


			//// Calendar Drawing
			var calendarPath = new UIBezierPath ();
			// Outer outline of the calendar: from (31, 3) it runs along the top at y = 3.5 with
			// 5.5-unit rounded corners, down the right side at x = 38.5, along the bottom at y =
			// 36.5 and up the left side at x = 1.5. It then rises over two bumps that peak at y =
			// 0 around x = 12 and x = 28 and returns to its start.
			calendarPath.MoveTo (new CGPoint (31f, 3f));
			calendarPath.AddCurveToPoint (new CGPoint (31, 3.5f), new CGPoint (31, 3f), new CGPoint (31, 3.2f));
			calendarPath.AddLineTo (new CGPoint (33f, 3.5f));
			calendarPath.AddCurveToPoint (new CGPoint (38.5f, 9f), new CGPoint (36.04f, 3.5f), new CGPoint (38.5f, 5.96f));
			calendarPath.AddLineTo (new CGPoint (38.5f, 31f));
			calendarPath.AddCurveToPoint (new CGPoint (33f, 36.5f), new CGPoint (38.5f, 34.04f), new CGPoint (36.04f, 36.5f));
			calendarPath.AddLineTo (new CGPoint (7f, 36.5f));
			calendarPath.AddCurveToPoint (new CGPoint (1.5f, 31f), new CGPoint (3.96f, 36.5f), new CGPoint (1.5f, 34.04f));
			// These four curves keep every control point on x = 1.5, so together they still draw
			// one straight left edge from y = 31 up to y = 9.
			calendarPath.AddCurveToPoint (new CGPoint (1.5f, 27.56f), new CGPoint (1.5f, 30.31f), new CGPoint (1.5f, 30.31f));
			calendarPath.AddCurveToPoint (new CGPoint (1.5f, 20), new CGPoint (1.5f, 24.12f), new CGPoint (1.5f, 24.12f));
			calendarPath.AddCurveToPoint (new CGPoint (1.5f, 14.56f), new CGPoint (1.5f, 17.17f), new CGPoint (1.5f, 17.17f));
			calendarPath.AddCurveToPoint (new CGPoint (1.5f, 9f), new CGPoint (1.5f, 10.19f), new CGPoint (1.5f, 10.19f));
			calendarPath.AddCurveToPoint (new CGPoint (7f, 3.5f), new CGPoint (1.5f, 5.96f), new CGPoint (3.96f, 3.5f));
			calendarPath.AddLineTo (new CGPoint (9f, 3.5f));
			calendarPath.AddCurveToPoint (new CGPoint (9, 3f), new CGPoint (9, 3.2f), new CGPoint (9, 3f));
			calendarPath.AddCurveToPoint (new CGPoint (9.81f, 0.95f), new CGPoint (9, 2.21f), new CGPoint (9.31f, 1.49f));
			calendarPath.AddCurveToPoint (new CGPoint (12, 0f), new CGPoint (10.36f, 0.37f), new CGPoint (11.14f, 0f));
			calendarPath.AddCurveToPoint (new CGPoint (14.54f, 1.41f), new CGPoint (13.07f, 0f), new CGPoint (14.01f, 0.56f));
			calendarPath.AddCurveToPoint (new CGPoint (15f, 3f), new CGPoint (14.83f, 1.87f), new CGPoint (15f, 2.42f));
			calendarPath.AddCurveToPoint (new CGPoint (15, 3.5f), new CGPoint (15, 3f), new CGPoint (15, 3.2f));
			calendarPath.AddLineTo (new CGPoint (25f, 3.5f));
			calendarPath.AddCurveToPoint (new CGPoint (25, 3f), new CGPoint (25, 3.2f), new CGPoint (25, 3f));
			calendarPath.AddCurveToPoint (new CGPoint (25.05f, 2.43f), new CGPoint (25, 2.8f), new CGPoint (25.02f, 2.61f));
			calendarPath.AddCurveToPoint (new CGPoint (25.15f, 2.06f), new CGPoint (25.08f, 2.3f), new CGPoint (25.11f, 2.18f));
			calendarPath.AddCurveToPoint (new CGPoint (25.33f, 1.64f), new CGPoint (25.2f, 1.91f), new CGPoint (25.26f, 1.77f));
			calendarPath.AddCurveToPoint (new CGPoint (28, 0f), new CGPoint (25.82f, 0.66f), new CGPoint (26.83f, 0f));
			calendarPath.AddCurveToPoint (new CGPoint (31f, 3f), new CGPoint (29.66f, 0f), new CGPoint (31f, 1.34f));
			calendarPath.ClosePath ();
			calendarPath.MoveTo (new CGPoint (2.87f, 6.18f));
			calendarPath.AddCurveToPoint (new CGPoint (2.85f, 6.2f), new CGPoint (2.85f, 6.2f), new CGPoint (2.85f, 6.2f));
			calendarPath.AddLineTo (new CGPoint (2.87f, 6.18f));
			calendarPath.ClosePath ();
			// Slot from x = 27 to 29 and y = 2 to 8 inside the right bump; it runs down its left
			// side and up its right, the opposite direction to the outline, so UIBezierPath's
			// default nonzero fill rule cuts it out as a hole, and reversing its point order would
			// fill it in.
			calendarPath.MoveTo (new CGPoint (28f, 2f));
			calendarPath.AddCurveToPoint (new CGPoint (27.21f, 2.39f), new CGPoint (27.68f, 2f), new CGPoint (27.39f, 2.15f));
			calendarPath.AddCurveToPoint (new CGPoint (27.07f, 2.62f), new CGPoint (27.15f, 2.46f), new CGPoint (27.11f, 2.54f));
			calendarPath.AddCurveToPoint (new CGPoint (27, 3f), new CGPoint (27.03f, 2.74f), new CGPoint (27, 2.87f));
			calendarPath.AddLineTo (new CGPoint (27, 7f));
			calendarPath.AddCurveToPoint (new CGPoint (28f, 8f), new CGPoint (27, 7.55f), new CGPoint (27.45f, 8f));
			calendarPath.AddCurveToPoint (new CGPoint (29f, 7f), new CGPoint (28.55f, 8f), new CGPoint (29f, 7.55f));
			calendarPath.AddLineTo (new CGPoint (29f, 3f));
			calendarPath.AddCurveToPoint (new CGPoint (28.98f, 2.81f), new CGPoint (29f, 2.93f), new CGPoint (28.99f, 2.87f));
			calendarPath.AddCurveToPoint (new CGPoint (28.95f, 2.67f), new CGPoint (28.97f, 2.76f), new CGPoint (28.96f, 2.72f));
			calendarPath.AddCurveToPoint (new CGPoint (28f, 2f), new CGPoint (28.81f, 2.28f), new CGPoint (28.44f, 2f));
			calendarPath.ClosePath ();
			// Matching slot from x = 11 to 13 inside the left bump, wound the same way as the
			// right slot, so it is also cut out of the outline.
			calendarPath.MoveTo (new CGPoint (12f, 2f));
			calendarPath.AddCurveToPoint (new CGPoint (11f, 3f), new CGPoint (11.45f, 2f), new CGPoint (11f, 2.45f));
			calendarPath.AddLineTo (new CGPoint (11f, 7f));
			calendarPath.AddCurveToPoint (new CGPoint (12f, 8f), new CGPoint (11f, 7.55f), new CGPoint (11.45f, 8f));
			calendarPath.AddCurveToPoint (new CGPoint (13f, 7f), new CGPoint (12.55f, 8f), new CGPoint (13f, 7.55f));
			calendarPath.AddLineTo (new CGPoint (13f, 3f));
			calendarPath.AddCurveToPoint (new CGPoint (12f, 2f), new CGPoint (13f, 2.45f), new CGPoint (12.55f, 2f));
			calendarPath.ClosePath ();
			// Band between y = 6 and y = 12, wound against the outline so it becomes a hole. Its
			// top edge dips to y = 10 around x = 25 to 31 and x = 9 to 15, which leaves a 2-unit
			// filled rim around each slot; for example, the right dip spans 25 to 31 around the
			// slot's 27 to 29.
			calendarPath.MoveTo (new CGPoint (33f, 6f));
			calendarPath.AddLineTo (new CGPoint (31f, 6f));
			calendarPath.AddCurveToPoint (new CGPoint (31f, 7f), new CGPoint (31f, 6.57f), new CGPoint (31f, 7f));
			calendarPath.AddCurveToPoint (new CGPoint (28f, 10f), new CGPoint (31f, 8.66f), new CGPoint (29.66f, 10f));
			calendarPath.AddCurveToPoint (new CGPoint (25f, 7f), new CGPoint (26.34f, 10f), new CGPoint (25f, 8.66f));
			calendarPath.AddCurveToPoint (new CGPoint (25f, 6f), new CGPoint (25f, 7f), new CGPoint (25f, 6.57f));
			calendarPath.AddLineTo (new CGPoint (15f, 6f));
			calendarPath.AddCurveToPoint (new CGPoint (15f, 7f), new CGPoint (15f, 6.57f), new CGPoint (15f, 7f));
			calendarPath.AddCurveToPoint (new CGPoint (12f, 10f), new CGPoint (15f, 8.66f), new CGPoint (13.66f, 10f));
			calendarPath.AddCurveToPoint (new CGPoint (9f, 7f), new CGPoint (10.34f, 10f), new CGPoint (9f, 8.66f));
			calendarPath.AddCurveToPoint (new CGPoint (9f, 6f), new CGPoint (9f, 7f), new CGPoint (9f, 6.57f));
			calendarPath.AddLineTo (new CGPoint (7f, 6f));
			calendarPath.AddCurveToPoint (new CGPoint (4f, 9f), new CGPoint (5.34f, 6f), new CGPoint (4f, 7.34f));
			calendarPath.AddCurveToPoint (new CGPoint (4f, 12f), new CGPoint (4f, 9f), new CGPoint (4f, 10.18f));
			calendarPath.AddLineTo (new CGPoint (36f, 12f));
			calendarPath.AddCurveToPoint (new CGPoint (36f, 9f), new CGPoint (36f, 10.18f), new CGPoint (36f, 9f));
			calendarPath.AddCurveToPoint (new CGPoint (33f, 6f), new CGPoint (36f, 7.34f), new CGPoint (34.66f, 6f));
			calendarPath.ClosePath ();
			// Body cut-out from x = 4 to 36 and y = 14 to 34 with 3-unit corners, again wound
			// against the outline. Between this hole and the band above, a solid 2-unit bar
			// remains from y = 12 to 14.
			calendarPath.MoveTo (new CGPoint (36f, 14f));
			calendarPath.AddLineTo (new CGPoint (4f, 14f));
			calendarPath.AddCurveToPoint (new CGPoint (4f, 31f), new CGPoint (4f, 20.49f), new CGPoint (4f, 31f));
			calendarPath.AddCurveToPoint (new CGPoint (7f, 34f), new CGPoint (4f, 32.66f), new CGPoint (5.34f, 34f));
			calendarPath.AddLineTo (new CGPoint (33f, 34f));
			calendarPath.AddCurveToPoint (new CGPoint (36f, 31f), new CGPoint (34.66f, 34f), new CGPoint (36f, 32.66f));
			calendarPath.AddCurveToPoint (new CGPoint (36f, 14f), new CGPoint (36f, 31f), new CGPoint (36f, 20.49f));
			calendarPath.ClosePath ();
			calendarPath.MoveTo (new CGPoint (36.54f, 34.54f));
			calendarPath.AddLineTo (new CGPoint (36.54f, 34.54f));
			calendarPath.AddLineTo (new CGPoint (36.54f, 34.54f));
			calendarPath.ClosePath ();
			// All subpaths belong to one path and are filled in one call so their windings are
			// resolved together; filling them as separate paths would paint the slots, band and
			// body solid.
			UIColor.Black.SetFill ();
			calendarPath.Fill ();

			// Pairs with the SaveState above, restoring the caller's CTM and fill color; removing
			// either call would leave the scale and translation applied to later drawing.
			context.RestoreState ();

		}


		//// <summary>
		///Draw a ScheduleImageUtil.Ic_rsvp.
		///</summary>
		public static void DrawIc_rsvp ()
		{
			// Passes a 14x15 box at the origin, the size of the design rect, as the target, using
			// AspectFit.
			DrawIc_rsvp (new CGRect (0, 0, 14, 15), ScheduleImageUtil.ResizingBehavior.AspectFit);
		}
		//// <summary>
		///Draw a ScheduleImageUtil.Ic_rsvp.
		///</summary>
		public static void DrawIc_rsvp (CGRect targetFrame, ScheduleImageUtil.ResizingBehavior resizing)
		{
			//// General Declarations
			CGContext context = UIGraphics.GetCurrentContext ();

			//// Resize to Target Frame
			context.SaveState ();
			// Design box is 14x15 here; a resizedFrame of 28x30 gives scale factors of 2 and 2 on
			// the next lines.
			var resizedFrame = ResizingBehaviorApply (resizing, new CGRect (0, 0, 14, 15), targetFrame);
			context.TranslateCTM (resizedFrame.X, resizedFrame.Y);
			context.ScaleCTM (resizedFrame.Width / 14, resizedFrame.Height / 15);


			//// Group
			{
				//// Bezier Drawing
				var bezierPath = new UIBezierPath ();
				// Lower subpath: a flat base along y = 13 from about x = 1.25 to 10.76, with a
				// dome that widens to x = 0 and x = 12 and tops out at (6, 7.76).
				bezierPath.MoveTo (new CGPoint (1.25f, 13));
				bezierPath.AddLineTo (new CGPoint (10.76f, 13));
				bezierPath.AddCurveToPoint (new CGPoint (11.67f, 12.75f), new CGPoint (11.14f, 13), new CGPoint (11.45f, 12.92f));
				bezierPath.AddCurveToPoint (new CGPoint (12, 12.04f), new CGPoint (11.89f, 12.58f), new CGPoint (12, 12.34f));
				bezierPath.AddCurveToPoint (new CGPoint (11.58f, 10.62f), new CGPoint (12, 11.59f), new CGPoint (11.86f, 11.11f));
				bezierPath.AddCurveToPoint (new CGPoint (10.38f, 9.22f), new CGPoint (11.31f, 10.12f), new CGPoint (10.91f, 9.66f));
				bezierPath.AddCurveToPoint (new CGPoint (8.49f, 8.16f), new CGPoint (9.86f, 8.79f), new CGPoint (9.23f, 8.44f));
				bezierPath.AddCurveToPoint (new CGPoint (6, 7.76f), new CGPoint (7.75f, 7.89f), new CGPoint (6.92f, 7.76f));
				bezierPath.AddCurveToPoint (new CGPoint (3.51f, 8.16f), new CGPoint (5.08f, 7.76f), new CGPoint (4.25f, 7.89f));
				bezierPath.AddCurveToPoint (new CGPoint (1.62f, 9.22f), new CGPoint (2.77f, 8.44f), new CGPoint (2.14f, 8.79f));
				bezierPath.AddCurveToPoint (new CGPoint (0.42f, 10.62f), new CGPoint (1.09f, 9.66f), new CGPoint (0.69f, 10.12f));
				bezierPath.AddCurveToPoint (new CGPoint (0, 12.04f), new CGPoint (0.14f, 11.11f), new CGPoint (0, 11.59f));
				bezierPath.AddCurveToPoint (new CGPoint (0.33f, 12.75f), new CGPoint (0, 12.34f), new CGPoint (0.11f, 12.58f));
				bezierPath.AddCurveToPoint (new CGPoint (1.25f, 13), new CGPoint (0.55f, 12.92f), new CGPoint (0.86f, 13));
				bezierPath.ClosePath ();
				// Upper subpath: a closed loop spanning x 3.15 to 8.86 and y 0.39 to 6.51. It does
				// not overlap the dome, whose top is at y = 7.76, so both shapes fill solid
				// whatever their winding.
				bezierPath.MoveTo (new CGPoint (6.01f, 6.51f));
				bezierPath.AddCurveToPoint (new CGPoint (7.42f, 6.1f), new CGPoint (6.52f, 6.51f), new CGPoint (6.99f, 6.37f));
				bezierPath.AddCurveToPoint (new CGPoint (8.47f, 4.99f), new CGPoint (7.86f, 5.82f), new CGPoint (8.2f, 5.45f));
				bezierPath.AddCurveToPoint (new CGPoint (8.86f, 3.4f), new CGPoint (8.73f, 4.52f), new CGPoint (8.86f, 3.99f));
				bezierPath.AddCurveToPoint (new CGPoint (8.47f, 1.86f), new CGPoint (8.86f, 2.83f), new CGPoint (8.73f, 2.32f));
				bezierPath.AddCurveToPoint (new CGPoint (7.42f, 0.78f), new CGPoint (8.2f, 1.41f), new CGPoint (7.86f, 1.05f));
				bezierPath.AddCurveToPoint (new CGPoint (6.01f, 0.39f), new CGPoint (6.99f, 0.52f), new CGPoint (6.52f, 0.39f));
				bezierPath.AddCurveToPoint (new CGPoint (4.59f, 0.79f), new CGPoint (5.5f, 0.39f), new CGPoint (5.02f, 0.52f));
				bezierPath.AddCurveToPoint (new CGPoint (3.54f, 1.88f), new CGPoint (4.15f, 1.06f), new CGPoint (3.8f, 1.42f));
				bezierPath.AddCurveToPoint (new CGPoint (3.15f, 3.42f), new CGPoint (3.28f, 2.34f), new CGPoint (3.15f, 2.85f));
				bezierPath.AddCurveToPoint (new CGPoint (3.54f, 4.99f), new CGPoint (3.15f, 4), new CGPoint (3.28f, 4.52f));
				bezierPath.AddCurveToPoint (new CGPoint (4.58f, 6.1f), new CGPoint (3.8f, 5.45f), new CGPoint (4.15f, 5.82f));
				bezierPath.AddCurveToPoint (new CGPoint (6.01f, 6.51f), new CGPoint (5.02f, 6.37f), new CGPoint (5.49f, 6.51f));
				bezierPath.ClosePath ();
				// The fill comes from the class's SEBlueColor member instead of a literal, so
				// changing that member recolors this icon.
				SEBlueColor.SetFill ();
				bezierPath.Fill ();
			}

			// Restores the CTM and fill color, including the SEBlueColor fill set above.
			context.RestoreState ();

		}


		//// <summary>
		///Draw a ScheduleImageUtil.Ic_noStatus_filled.
		///</summary>
		public static void DrawIcNoStatusFilled ()
		{
			// Passes a 24x24 box at the origin, the size of the design rect, as the target, using
			// AspectFit.
			DrawIcNoStatusFilled (new CGRect (0, 0, 24, 24), ScheduleImageUtil.ResizingBehavior.AspectFit);
		}
		//// <summary>
		///Draw a ScheduleImageUtil.Ic_noStatus_filled.
		///</summary>
		public static void DrawIcNoStatusFilled (CGRect targetFrame, ScheduleImageUtil.ResizingBehavior resizing)
		{
			//// General Declarations
			CGContext context = UIGraphics.GetCurrentContext (); 

			//// Color Declarations
			UIColor defaultBlackColor = UIColor.FromRGBA (1.000f, 1.000f, 1.000f, 1.000f);
			// Components are fractions from 0 to 1 in red, green, blue, alpha order, and both
			// colors are fully opaque.
			UIColor defaultRedColor = UIColor.FromRGBA (1.000f, 0.271f, 0.227f, 1.000f);

			//// Resize to Target Frame
			context.SaveState ();
			// Square 24x24 design box; a square resizedFrame of 48x48 gives equal factors of 2,
			// keeping the circles round.
			var resizedFrame = ResizingBehaviorApply (resizing, new CGRect (0, 0, 24, 24), targetFrame);
			context.TranslateCTM (resizedFrame.X, resizedFrame.Y);
			context.ScaleCTM (resizedFrame.Width / 24, resizedFrame.Height / 24);


			//// Oval Drawing
			var ovalPath = UIBezierPath.FromOval (new CGRect (0, 0, 24, 24));
			// The full 24x24 disc is painted first as the backdrop, and each later fill paints
			// over it in order.
			defaultBlackColor.SetFill ();
			ovalPath.Fill ();


			//// Oval 2 Drawing
			var oval2Path = UIBezierPath.FromOval (new CGRect (3.27f, 3.27f, 17.45f, 17.45f));
			// Concentric inner disc inset by 3.27 on every side, since 3.27 + 17.45 + 3.27 is
			// about 24.
			defaultBlackColor.SetFill ();
			oval2Path.Fill ();


			//// Ic X Drawing
			var icXPath = new UIBezierPath ();
			// Circle of radius about 9.96 centered near (12, 11.95), traced from the bottom
			// through the right, top and left sides.
			icXPath.MoveTo (new CGPoint (12, 21.91f));
			icXPath.AddCurveToPoint (new CGPoint (15.84f, 21.13f), new CGPoint (13.36f, 21.91f), new CGPoint (14.64f, 21.65f));
			icXPath.AddCurveToPoint (new CGPoint (19.02f, 18.97f), new CGPoint (17.04f, 20.61f), new CGPoint (18.1f, 19.89f));
			icXPath.AddCurveToPoint (new CGPoint (21.18f, 15.8f), new CGPoint (19.94f, 18.05f), new CGPoint (20.66f, 16.99f));
			icXPath.AddCurveToPoint (new CGPoint (21.96f, 11.95f), new CGPoint (21.7f, 14.59f), new CGPoint (21.96f, 13.31f));
			icXPath.AddCurveToPoint (new CGPoint (21.18f, 8.11f), new CGPoint (21.96f, 10.59f), new CGPoint (21.7f, 9.31f));
			icXPath.AddCurveToPoint (new CGPoint (19.02f, 4.93f), new CGPoint (20.66f, 6.91f), new CGPoint (19.94f, 5.85f));
			icXPath.AddCurveToPoint (new CGPoint (15.84f, 2.77f), new CGPoint (18.1f, 4.01f), new CGPoint (17.04f, 3.29f));
			icXPath.AddCurveToPoint (new CGPoint (11.99f, 1.99f), new CGPoint (14.63f, 2.25f), new CGPoint (13.35f, 1.99f));
			icXPath.AddCurveToPoint (new CGPoint (8.14f, 2.77f), new CGPoint (10.63f, 1.99f), new CGPoint (9.35f, 2.25f));
			icXPath.AddCurveToPoint (new CGPoint (4.97f, 4.93f), new CGPoint (6.94f, 3.29f), new CGPoint (5.89f, 4.01f));
			icXPath.AddCurveToPoint (new CGPoint (2.82f, 8.11f), new CGPoint (4.06f, 5.85f), new CGPoint (3.34f, 6.91f));
			icXPath.AddCurveToPoint (new CGPoint (2.04f, 11.95f), new CGPoint (2.3f, 9.31f), new CGPoint (2.04f, 10.59f));
			icXPath.AddCurveToPoint (new CGPoint (2.82f, 15.8f), new CGPoint (2.04f, 13.31f), new CGPoint (2.3f, 14.59f));
			icXPath.AddCurveToPoint (new CGPoint (4.98f, 18.97f), new CGPoint (3.34f, 16.99f), new CGPoint (4.06f, 18.05f));
			icXPath.AddCurveToPoint (new CGPoint (8.15f, 21.13f), new CGPoint (5.9f, 19.89f), new CGPoint (6.95f, 20.61f));
			icXPath.AddCurveToPoint (new CGPoint (12, 21.91f), new CGPoint (9.36f, 21.65f), new CGPoint (10.64f, 21.91f));
			icXPath.ClosePath ();
			// X shape whose arms meet at inner corners about 1.14 units from the center, for
			// example (10.87, 11.96) and (12.01, 10.83), with rounded ends near x = 7.92 and
			// 16.11. It is traced in the opposite direction to the circle above, so under the
			// nonzero fill rule the X is left unfilled and the discs painted earlier show through.
			icXPath.MoveTo (new CGPoint (8.72f, 16.05f));
			icXPath.AddCurveToPoint (new CGPoint (8.15f, 15.82f), new CGPoint (8.5f, 16.05f), new CGPoint (8.31f, 15.97f));
			icXPath.AddCurveToPoint (new CGPoint (7.92f, 15.24f), new CGPoint (8f, 15.65f), new CGPoint (7.92f, 15.46f));
			icXPath.AddCurveToPoint (new CGPoint (8.15f, 14.67f), new CGPoint (7.92f, 15.02f), new CGPoint (8f, 14.83f));
			icXPath.AddLineTo (new CGPoint (10.87f, 11.96f));
			icXPath.AddLineTo (new CGPoint (8.15f, 9.25f));
			icXPath.AddCurveToPoint (new CGPoint (7.92f, 8.69f), new CGPoint (8f, 9.09f), new CGPoint (7.92f, 8.9f));
			icXPath.AddCurveToPoint (new CGPoint (8.15f, 8.12f), new CGPoint (7.92f, 8.46f), new CGPoint (8f, 8.27f));
			icXPath.AddCurveToPoint (new CGPoint (8.72f, 7.89f), new CGPoint (8.31f, 7.96f), new CGPoint (8.5f, 7.89f));
			icXPath.AddCurveToPoint (new CGPoint (9.29f, 8.11f), new CGPoint (8.93f, 7.89f), new CGPoint (9.12f, 7.96f));
			icXPath.AddLineTo (new CGPoint (12.01f, 10.83f));
			icXPath.AddLineTo (new CGPoint (14.75f, 8.1f));
			icXPath.AddCurveToPoint (new CGPoint (15.31f, 7.87f), new CGPoint (14.91f, 7.95f), new CGPoint (15.1f, 7.87f));
			icXPath.AddCurveToPoint (new CGPoint (15.88f, 8.1f), new CGPoint (15.53f, 7.87f), new CGPoint (15.72f, 7.95f));
			icXPath.AddCurveToPoint (new CGPoint (16.11f, 8.67f), new CGPoint (16.03f, 8.26f), new CGPoint (16.11f, 8.45f));
			icXPath.AddCurveToPoint (new CGPoint (15.88f, 9.24f), new CGPoint (16.11f, 8.89f), new CGPoint (16.03f, 9.08f));
			icXPath.AddLineTo (new CGPoint (13.15f, 11.96f));
			icXPath.AddLineTo (new CGPoint (15.87f, 14.66f));
			icXPath.AddCurveToPoint (new CGPoint (16.1f, 15.24f), new CGPoint (16.02f, 14.81f), new CGPoint (16.1f, 15f));
			icXPath.AddCurveToPoint (new CGPoint (15.87f, 15.82f), new CGPoint (16.1f, 15.46f), new CGPoint (16.02f, 15.65f));
			icXPath.AddCurveToPoint (new CGPoint (15.29f, 16.05f), new CGPoint (15.71f, 15.97f), new CGPoint (15.52f, 16.05f));
			icXPath.AddCurveToPoint (new CGPoint (14.71f, 15.82f), new CGPoint (15.06f, 16.05f), new CGPoint (14.86f, 15.97f));
			icXPath.AddLineTo (new CGPoint (12.01f, 13.1f));
			icXPath.AddLineTo (new CGPoint (9.31f, 15.82f));
			icXPath.AddCurveToPoint (new CGPoint (8.72f, 16.05f), new CGPoint (9.15f, 15.97f), new CGPoint (8.95f, 16.05f));
			icXPath.ClosePath ();
			// The circle and the X are filled in one call so the X cuts out of the circle; filling
			// them separately would cover the X.
			defaultRedColor.SetFill ();
			icXPath.Fill ();

			// Restores the state saved before the transform, so neither the scaled CTM nor
			// defaultRedColor stays set in the caller's context.
			context.RestoreState ();
		}

		//// <summary>
		///Draw a ScheduleImageUtil.Ic_maybeStatus_filled.
		///</summary>
		public static void DrawIcMaybeStatusFilled ()
		{
			// Passes a 24x24 box at the origin with AspectFit to the framed overload.
			DrawIcMaybeStatusFilled (new CGRect (0, 0, 24, 24), ScheduleImageUtil.ResizingBehavior.AspectFit);
		}
	}
}
