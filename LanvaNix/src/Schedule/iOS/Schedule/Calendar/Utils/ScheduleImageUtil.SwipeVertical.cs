/*
 * Paints one 40×40-point vector glyph into the current UIKit graphics context, in a light-blue
 * variant and a dark-blue variant, scaled to fit a frame the caller passes in. Each full drawing
 * method saves the context state and maps the 40-point design space onto the frame through
 * ResizingBehaviorApply. It then opens a transparency layer clipped to an inset square, fills one
 * compound path of four closed subpaths, and restores state in the reverse order it was saved. The
 * parameterless overloads pass a 40×40 frame at the origin with AspectFit. A graphics context must
 * already be current (for example inside a view's draw pass or a begun image context), because
 * every step draws through the context returned by UIGraphics.GetCurrentContext.
 */
using Foundation;
using System.CodeDom.Compiler;
using System.Drawing;
using UIKit;
using CoreGraphics;

namespace Schedule.iOS.Schedule.Calendar.Utils
{
	// Helper class used to generate all the images.
	public partial class ScheduleImageUtil : NSObject
	{
		
		//// Drawing methods.
		
		
		public static void DrawSwipe_Vertical_Off_Light (CGRect targetFrame, ResizingBehavior resizing) {

			//// General Declarations
			var ctx = UIGraphics.GetCurrentContext();
			// This outer save pairs with the final RestoreState at the end of the method, so the
			// translate and scale below do not stay on the caller's context after the method
			// returns.
			ctx.SaveState();

			// Resize to Target Frame
			var resizedFrame = ResizingBehaviorApply(resizing, new CGRect(0.0f, 0.0f, 40.0f, 40.0f), targetFrame);
			// The translation is set before the scale, so design coordinates are scaled first and
			// then offset. For example, with a resized frame of (10, 20, 80, 80), the scale is 2
			// and design point (20, 20) lands at (20·2+10, 20·2+20) = (50, 60).
			ctx.TranslateCTM(resizedFrame.X, resizedFrame.Y);
			// Width and height are divided separately, so a non-uniform resized frame would
			// stretch the glyph unevenly; with AspectFit both ratios come out equal when
			// ResizingBehaviorApply keeps the 1:1 aspect of the 40×40 source.
			ctx.ScaleCTM(resizedFrame.Width / 40.0f, resizedFrame.Height / 40.0f);


			//// Color Declarations
			var color7 = UIColor.FromRGBA(0.345f, 0.714f, 0.859f, 1.000f);

			//// Mask atop draw
			ctx.SaveState ();
			// The transparency layer groups everything drawn until EndTransparencyLayer and
			// composites it onto the context as one image. It is opened after the inner SaveState
			// so that the layer closes before that state is restored.
			ctx.BeginTransparencyLayer (null);
			// The clip leaves a one-point margin on each side (1 to 39). Every point and control
			// point of the path lies between 5 and about 35.2, so at any scale the clip does not
			// cut into the shape.
			UIBezierPath.FromRect (new CGRect (1.0f, 1.0f, 38.0f, 38.0f)).AddClip ();

			//// Star Drawing
			var starPath = new UIBezierPath ();
			// The first subpath is a closed outline made of straight segments and curves. It is
			// mirror-symmetric about y = 20: 33.5 pairs with 6.5, 31.47 with 8.53 and 26.11 with
			// 13.89, each 20 ± the same offset.
			starPath.MoveTo (new CGPoint (6.36f, 33.5f));
			starPath.AddLineTo (new CGPoint (6.36f, 31.47f));
			starPath.AddLineTo (new CGPoint (9.12f, 31.47f));
			starPath.AddCurveToPoint (new CGPoint (6.06f, 26.11f), new CGPoint (7.78f, 29.85f), new CGPoint (6.76f, 28.07f));
			// The integer arguments (5) convert implicitly to the CGPoint coordinate type, so they
			// draw the same as 5.0f.
			starPath.AddCurveToPoint (new CGPoint (5, 20f), new CGPoint (5.35f, 24.15f), new CGPoint (5, 22.11f));
			starPath.AddCurveToPoint (new CGPoint (6.06f, 13.89f), new CGPoint (5, 17.89f), new CGPoint (5.35f, 15.85f));
			starPath.AddCurveToPoint (new CGPoint (9.12f, 8.53f), new CGPoint (6.76f, 11.93f), new CGPoint (7.78f, 10.15f));
			starPath.AddLineTo (new CGPoint (6.36f, 8.53f));
			starPath.AddLineTo (new CGPoint (6.36f, 6.5f));
			starPath.AddLineTo (new CGPoint (13.18f, 6.5f));
			starPath.AddLineTo (new CGPoint (13.18f, 13.25f));
			starPath.AddLineTo (new CGPoint (11.13f, 13.25f));
			starPath.AddLineTo (new CGPoint (11.13f, 9.34f));
			starPath.AddCurveToPoint (new CGPoint (8.1f, 14.3f), new CGPoint (9.82f, 10.82f), new CGPoint (8.8f, 12.47f));
			starPath.AddCurveToPoint (new CGPoint (7.04f, 20f), new CGPoint (7.4f, 16.12f), new CGPoint (7.04f, 18.02f));
			starPath.AddCurveToPoint (new CGPoint (8.1f, 25.7f), new CGPoint (7.04f, 21.98f), new CGPoint (7.4f, 23.88f));
			starPath.AddCurveToPoint (new CGPoint (11.13f, 30.66f), new CGPoint (8.8f, 27.53f), new CGPoint (9.82f, 29.18f));
			starPath.AddLineTo (new CGPoint (11.13f, 26.75f));
			starPath.AddLineTo (new CGPoint (13.18f, 26.75f));
			starPath.AddLineTo (new CGPoint (13.18f, 33.5f));
			starPath.AddLineTo (new CGPoint (6.36f, 33.5f));
			starPath.ClosePath ();
			// MoveTo starts a new subpath without joining the previous one. The second outline
			// lies entirely at x ≥ 14, to the right of the first, and is closed back to its own
			// start point (26.06, 31.91).
			starPath.MoveTo (new CGPoint (26.06f, 31.91f));
			starPath.AddCurveToPoint (new CGPoint (24.47f, 32.17f), new CGPoint (25.53f, 32.09f), new CGPoint (25.01f, 32.18f));
			starPath.AddCurveToPoint (new CGPoint (22.92f, 31.78f), new CGPoint (23.94f, 32.16f), new CGPoint (23.42f, 32.03f));
			starPath.AddLineTo (new CGPoint (14f, 27.66f));
			starPath.AddLineTo (new CGPoint (14.61f, 26.31f));
			starPath.AddCurveToPoint (new CGPoint (15.56f, 25.21f), new CGPoint (14.84f, 25.86f), new CGPoint (15.15f, 25.5f));
			starPath.AddCurveToPoint (new CGPoint (16.93f, 24.72f), new CGPoint (15.97f, 24.93f), new CGPoint (16.43f, 24.77f));
			starPath.AddLineTo (new CGPoint (19.24f, 24.56f));
			starPath.AddLineTo (new CGPoint (15.43f, 14.19f));
			starPath.AddCurveToPoint (new CGPoint (15.46f, 13.17f), new CGPoint (15.29f, 13.83f), new CGPoint (15.3f, 13.49f));
			starPath.AddCurveToPoint (new CGPoint (16.24f, 12.47f), new CGPoint (15.62f, 12.84f), new CGPoint (15.88f, 12.61f));
			starPath.AddCurveToPoint (new CGPoint (17.28f, 12.51f), new CGPoint (16.61f, 12.34f), new CGPoint (16.95f, 12.35f));
			starPath.AddCurveToPoint (new CGPoint (17.98f, 13.28f), new CGPoint (17.61f, 12.66f), new CGPoint (17.85f, 12.92f));
			starPath.AddLineTo (new CGPoint (23.02f, 27.02f));
			starPath.AddLineTo (new CGPoint (19.62f, 27.26f));
			starPath.AddLineTo (new CGPoint (24.08f, 29.31f));
			starPath.AddCurveToPoint (new CGPoint (24.59f, 29.43f), new CGPoint (24.24f, 29.38f), new CGPoint (24.41f, 29.42f));
			starPath.AddCurveToPoint (new CGPoint (25.1f, 29.38f), new CGPoint (24.77f, 29.44f), new CGPoint (24.94f, 29.43f));
			starPath.AddLineTo (new CGPoint (30.45f, 27.46f));
			starPath.AddCurveToPoint (new CGPoint (31.99f, 26.06f), new CGPoint (31.16f, 27.21f), new CGPoint (31.67f, 26.74f));
			starPath.AddCurveToPoint (new CGPoint (32.09f, 23.98f), new CGPoint (32.3f, 25.37f), new CGPoint (32.34f, 24.68f));
			starPath.AddLineTo (new CGPoint (30.21f, 18.92f));
			starPath.AddCurveToPoint (new CGPoint (30.25f, 17.89f), new CGPoint (30.08f, 18.56f), new CGPoint (30.09f, 18.22f));
			starPath.AddCurveToPoint (new CGPoint (31.03f, 17.2f), new CGPoint (30.41f, 17.56f), new CGPoint (30.67f, 17.33f));
			starPath.AddCurveToPoint (new CGPoint (32.07f, 17.23f), new CGPoint (31.39f, 17.06f), new CGPoint (31.74f, 17.07f));
			starPath.AddCurveToPoint (new CGPoint (32.77f, 18.01f), new CGPoint (32.4f, 17.39f), new CGPoint (32.63f, 17.65f));
			starPath.AddLineTo (new CGPoint (34.64f, 23.07f));
			starPath.AddCurveToPoint (new CGPoint (34.49f, 27.21f), new CGPoint (35.17f, 24.49f), new CGPoint (35.11f, 25.87f));
			starPath.AddCurveToPoint (new CGPoint (31.41f, 29.99f), new CGPoint (33.87f, 28.54f), new CGPoint (32.84f, 29.47f));
			starPath.AddLineTo (new CGPoint (26.06f, 31.91f));
			starPath.ClosePath ();
			// The third subpath is a short closed outline spanning x 21.0 to 25.6, built from one
			// straight edge, four curves and a closing edge back to (22.99, 22.97).
			starPath.MoveTo (new CGPoint (22.99f, 22.97f));
			starPath.AddLineTo (new CGPoint (21.15f, 17.87f));
			starPath.AddCurveToPoint (new CGPoint (21.18f, 16.84f), new CGPoint (21.01f, 17.51f), new CGPoint (21.03f, 17.17f));
			starPath.AddCurveToPoint (new CGPoint (21.97f, 16.15f), new CGPoint (21.34f, 16.52f), new CGPoint (21.6f, 16.29f));
			starPath.AddCurveToPoint (new CGPoint (23.01f, 16.19f), new CGPoint (22.33f, 16.02f), new CGPoint (22.68f, 16.03f));
			starPath.AddCurveToPoint (new CGPoint (23.71f, 16.96f), new CGPoint (23.34f, 16.34f), new CGPoint (23.57f, 16.6f));
			starPath.AddLineTo (new CGPoint (25.58f, 22.03f));
			starPath.AddLineTo (new CGPoint (22.99f, 22.97f));
			starPath.ClosePath ();
			// The fourth subpath has the same construction as the third, shifted about four points
			// to the right and closing back to (26.84, 21.59).
			starPath.MoveTo (new CGPoint (26.84f, 21.59f));
			starPath.AddLineTo (new CGPoint (25.44f, 17.77f));
			starPath.AddCurveToPoint (new CGPoint (25.48f, 16.74f), new CGPoint (25.31f, 17.41f), new CGPoint (25.32f, 17.07f));
			starPath.AddCurveToPoint (new CGPoint (26.26f, 16.05f), new CGPoint (25.64f, 16.42f), new CGPoint (25.9f, 16.19f));
			starPath.AddCurveToPoint (new CGPoint (27.3f, 16.09f), new CGPoint (26.62f, 15.92f), new CGPoint (26.97f, 15.93f));
			starPath.AddCurveToPoint (new CGPoint (28, 16.86f), new CGPoint (27.63f, 16.24f), new CGPoint (27.86f, 16.5f));
			starPath.AddLineTo (new CGPoint (29.4f, 20.64f));
			starPath.AddLineTo (new CGPoint (26.84f, 21.59f));
			starPath.ClosePath ();
			// SetFill sets the fill colour on the current context, which is inside the
			// transparency layer here. All four subpaths get this one colour because a single Fill
			// call follows.
			color7.SetFill ();
			// Fill uses the path's own fill rule. No rule is set here, so UIBezierPath's default
			// nonzero winding decides which regions of the four subpaths are painted.
			starPath.Fill ();

			// The layer must end before the inner RestoreState. Ending it after that restore would
			// unbalance the state the layer was begun in.
			ctx.EndTransparencyLayer ();
			// This restore removes the clip set inside the layer, leaving only the outer translate
			// and scale until the final restore.
			ctx.RestoreState ();

			//// Cleanup
			ctx.RestoreState();
		}
		

		
		/// <summary>
		/// Draws the dark variant at its native 40×40 size at the origin. With AspectFit and a
		/// frame equal to the source rectangle, the translate is 0 and the scale is 1 when
		/// ResizingBehaviorApply returns the frame unchanged.
		/// </summary>
		public static void DrawSwipe_Vertical_On_Light () {
			DrawSwipe_Vertical_On_Light(new CGRect(0.0f, 0.0f, 40.0f, 40.0f), ResizingBehavior.AspectFit);
		}

		/// <summary>
		/// The path geometry, clip and save/restore sequence match DrawSwipe_Vertical_Off_Light
		/// point for point; only the fill colour differs. Keeping the two outlines identical means
		/// the light and dark versions line up when one is drawn in place of the other.
		/// </summary>
		public static void DrawSwipe_Vertical_On_Light (CGRect targetFrame, ResizingBehavior resizing) {

			//// General Declarations
			var ctx = UIGraphics.GetCurrentContext();
			// The outer save is balanced by the final RestoreState so the caller's transform is
			// left as it was on entry.
			ctx.SaveState();

			// Resize to Target Frame
			var resizedFrame = ResizingBehaviorApply(resizing, new CGRect(0.0f, 0.0f, 40.0f, 40.0f), targetFrame);
			// As in the light variant, the translation comes before the scale, so a resized frame
			// at (x, y) with width w moves design point p to x + p·w/40.
			ctx.TranslateCTM(resizedFrame.X, resizedFrame.Y);
			ctx.ScaleCTM(resizedFrame.Width / 40.0f, resizedFrame.Height / 40.0f);

			//// Color Declarations
			var color7 = UIColor.FromRGBA(0.035f, 0.361f, 0.584f, 1.000f);

			//// Mask atop draw
			ctx.SaveState ();
			// The transparency layer composites the clipped fill as one group. It is nested inside
			// the inner SaveState, so it has to close before that state is restored.
			ctx.BeginTransparencyLayer (null);
			// The one-point inset clip matches the light variant. It does not touch the shape,
			// whose coordinates stay within about 5 to 35.2.
			UIBezierPath.FromRect (new CGRect (1.0f, 1.0f, 38.0f, 38.0f)).AddClip ();

			//// Star Drawing
			var starPath = new UIBezierPath ();
			// The first closed subpath repeats the light variant's outline, symmetric about y =
			// 20, so edits to either copy must be mirrored in the other.
			starPath.MoveTo (new CGPoint (6.36f, 33.5f));
			starPath.AddLineTo (new CGPoint (6.36f, 31.47f));
			starPath.AddLineTo (new CGPoint (9.12f, 31.47f));
			starPath.AddCurveToPoint (new CGPoint (6.06f, 26.11f), new CGPoint (7.78f, 29.85f), new CGPoint (6.76f, 28.07f));
			starPath.AddCurveToPoint (new CGPoint (5, 20f), new CGPoint (5.35f, 24.15f), new CGPoint (5, 22.11f));
			starPath.AddCurveToPoint (new CGPoint (6.06f, 13.89f), new CGPoint (5, 17.89f), new CGPoint (5.35f, 15.85f));
			starPath.AddCurveToPoint (new CGPoint (9.12f, 8.53f), new CGPoint (6.76f, 11.93f), new CGPoint (7.78f, 10.15f));
			starPath.AddLineTo (new CGPoint (6.36f, 8.53f));
			starPath.AddLineTo (new CGPoint (6.36f, 6.5f));
			starPath.AddLineTo (new CGPoint (13.18f, 6.5f));
			starPath.AddLineTo (new CGPoint (13.18f, 13.25f));
			starPath.AddLineTo (new CGPoint (11.13f, 13.25f));
			starPath.AddLineTo (new CGPoint (11.13f, 9.34f));
			starPath.AddCurveToPoint (new CGPoint (8.1f, 14.3f), new CGPoint (9.82f, 10.82f), new CGPoint (8.8f, 12.47f));
			starPath.AddCurveToPoint (new CGPoint (7.04f, 20f), new CGPoint (7.4f, 16.12f), new CGPoint (7.04f, 18.02f));
			starPath.AddCurveToPoint (new CGPoint (8.1f, 25.7f), new CGPoint (7.04f, 21.98f), new CGPoint (7.4f, 23.88f));
			starPath.AddCurveToPoint (new CGPoint (11.13f, 30.66f), new CGPoint (8.8f, 27.53f), new CGPoint (9.82f, 29.18f));
			starPath.AddLineTo (new CGPoint (11.13f, 26.75f));
			starPath.AddLineTo (new CGPoint (13.18f, 26.75f));
			starPath.AddLineTo (new CGPoint (13.18f, 33.5f));
			starPath.AddLineTo (new CGPoint (6.36f, 33.5f));
			starPath.ClosePath ();
			// A new subpath begins here, at x ≥ 14, and closes back to (26.06, 31.91).
			starPath.MoveTo (new CGPoint (26.06f, 31.91f));
			starPath.AddCurveToPoint (new CGPoint (24.47f, 32.17f), new CGPoint (25.53f, 32.09f), new CGPoint (25.01f, 32.18f));
			starPath.AddCurveToPoint (new CGPoint (22.92f, 31.78f), new CGPoint (23.94f, 32.16f), new CGPoint (23.42f, 32.03f));
			starPath.AddLineTo (new CGPoint (14f, 27.66f));
			starPath.AddLineTo (new CGPoint (14.61f, 26.31f));
			starPath.AddCurveToPoint (new CGPoint (15.56f, 25.21f), new CGPoint (14.84f, 25.86f), new CGPoint (15.15f, 25.5f));
			starPath.AddCurveToPoint (new CGPoint (16.93f, 24.72f), new CGPoint (15.97f, 24.93f), new CGPoint (16.43f, 24.77f));
			starPath.AddLineTo (new CGPoint (19.24f, 24.56f));
			starPath.AddLineTo (new CGPoint (15.43f, 14.19f));
			starPath.AddCurveToPoint (new CGPoint (15.46f, 13.17f), new CGPoint (15.29f, 13.83f), new CGPoint (15.3f, 13.49f));
			starPath.AddCurveToPoint (new CGPoint (16.24f, 12.47f), new CGPoint (15.62f, 12.84f), new CGPoint (15.88f, 12.61f));
			starPath.AddCurveToPoint (new CGPoint (17.28f, 12.51f), new CGPoint (16.61f, 12.34f), new CGPoint (16.95f, 12.35f));
			starPath.AddCurveToPoint (new CGPoint (17.98f, 13.28f), new CGPoint (17.61f, 12.66f), new CGPoint (17.85f, 12.92f));
			starPath.AddLineTo (new CGPoint (23.02f, 27.02f));
			starPath.AddLineTo (new CGPoint (19.62f, 27.26f));
			starPath.AddLineTo (new CGPoint (24.08f, 29.31f));
			starPath.AddCurveToPoint (new CGPoint (24.59f, 29.43f), new CGPoint (24.24f, 29.38f), new CGPoint (24.41f, 29.42f));
			starPath.AddCurveToPoint (new CGPoint (25.1f, 29.38f), new CGPoint (24.77f, 29.44f), new CGPoint (24.94f, 29.43f));
			starPath.AddLineTo (new CGPoint (30.45f, 27.46f));
			starPath.AddCurveToPoint (new CGPoint (31.99f, 26.06f), new CGPoint (31.16f, 27.21f), new CGPoint (31.67f, 26.74f));
			starPath.AddCurveToPoint (new CGPoint (32.09f, 23.98f), new CGPoint (32.3f, 25.37f), new CGPoint (32.34f, 24.68f));
			starPath.AddLineTo (new CGPoint (30.21f, 18.92f));
			starPath.AddCurveToPoint (new CGPoint (30.25f, 17.89f), new CGPoint (30.08f, 18.56f), new CGPoint (30.09f, 18.22f));
			starPath.AddCurveToPoint (new CGPoint (31.03f, 17.2f), new CGPoint (30.41f, 17.56f), new CGPoint (30.67f, 17.33f));
			starPath.AddCurveToPoint (new CGPoint (32.07f, 17.23f), new CGPoint (31.39f, 17.06f), new CGPoint (31.74f, 17.07f));
			starPath.AddCurveToPoint (new CGPoint (32.77f, 18.01f), new CGPoint (32.4f, 17.39f), new CGPoint (32.63f, 17.65f));
			starPath.AddLineTo (new CGPoint (34.64f, 23.07f));
			starPath.AddCurveToPoint (new CGPoint (34.49f, 27.21f), new CGPoint (35.17f, 24.49f), new CGPoint (35.11f, 25.87f));
			starPath.AddCurveToPoint (new CGPoint (31.41f, 29.99f), new CGPoint (33.87f, 28.54f), new CGPoint (32.84f, 29.47f));
			starPath.AddLineTo (new CGPoint (26.06f, 31.91f));
			starPath.ClosePath ();
			starPath.MoveTo (new CGPoint (22.99f, 22.97f));
			starPath.AddLineTo (new CGPoint (21.15f, 17.87f));
			starPath.AddCurveToPoint (new CGPoint (21.18f, 16.84f), new CGPoint (21.01f, 17.51f), new CGPoint (21.03f, 17.17f));
			starPath.AddCurveToPoint (new CGPoint (21.97f, 16.15f), new CGPoint (21.34f, 16.52f), new CGPoint (21.6f, 16.29f));
			starPath.AddCurveToPoint (new CGPoint (23.01f, 16.19f), new CGPoint (22.33f, 16.02f), new CGPoint (22.68f, 16.03f));
			starPath.AddCurveToPoint (new CGPoint (23.71f, 16.96f), new CGPoint (23.34f, 16.34f), new CGPoint (23.57f, 16.6f));
			starPath.AddLineTo (new CGPoint (25.58f, 22.03f));
			starPath.AddLineTo (new CGPoint (22.99f, 22.97f));
			starPath.ClosePath ();
			// The last small closed subpath is offset about four points right of the one starting
			// at (22.99, 22.97).
			starPath.MoveTo (new CGPoint (26.84f, 21.59f));
			starPath.AddLineTo (new CGPoint (25.44f, 17.77f));
			starPath.AddCurveToPoint (new CGPoint (25.48f, 16.74f), new CGPoint (25.31f, 17.41f), new CGPoint (25.32f, 17.07f));
			starPath.AddCurveToPoint (new CGPoint (26.26f, 16.05f), new CGPoint (25.64f, 16.42f), new CGPoint (25.9f, 16.19f));
			starPath.AddCurveToPoint (new CGPoint (27.3f, 16.09f), new CGPoint (26.62f, 15.92f), new CGPoint (26.97f, 15.93f));
			starPath.AddCurveToPoint (new CGPoint (28, 16.86f), new CGPoint (27.63f, 16.24f), new CGPoint (27.86f, 16.5f));
			starPath.AddLineTo (new CGPoint (29.4f, 20.64f));
			starPath.AddLineTo (new CGPoint (26.84f, 21.59f));
			starPath.ClosePath ();
			// The dark colour is applied to the whole compound path with one Fill, using the
			// path's default nonzero winding rule.
			color7.SetFill ();
			starPath.Fill ();

			// The transparency layer closes before the inner restore, which also drops the clip.
			ctx.EndTransparencyLayer ();
			ctx.RestoreState ();

			//// Cleanup
			ctx.RestoreState();
		}

		/// <summary>
		/// Passes a 40×40 frame at the origin with AspectFit, the same defaults the parameterless
		/// DrawSwipe_Vertical_On_Light uses.
		/// </summary>
		public static void DrawSchedule_day_dark () {
			DrawSchedule_day_dark(new CGRect(0.0f, 0.0f, 40.0f, 40.0f), ResizingBehavior.AspectFit);
		}
    }
}
