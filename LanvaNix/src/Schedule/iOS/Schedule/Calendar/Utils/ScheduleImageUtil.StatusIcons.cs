/*
 * Draws calendar status icons as filled vector paths into the current UIKit graphics context. Each
 * two-argument overload takes the same steps: it gets the current context, saves its state, and
 * asks ResizingBehaviorApply where the fixed design box (24×24 or 12×12) should land inside
 * targetFrame. It then translates and scales the CTM so the hard-coded coordinates fill that
 * rectangle, fills one or more paths and restores the state. The parameterless overloads pass a
 * frame equal to the design box at the origin, with AspectFit. Nothing checks for a context, so
 * callers must draw while one is current, such as inside a view's Draw or an image context.
 */
using System.Drawing;
using CoreGraphics;
using Foundation;
using UIKit;

namespace Schedule.iOS.Schedule.Calendar.Utils
{
    public partial class ScheduleImageUtil : NSObject
    {
		/// <summary>
		/// Paints a 24-unit white disc, then a smaller disc in fillColor with a hook and a dot cut
		/// out of it. The white ring at the edge and the white inside both cutouts come from the
		/// earlier white fills, so those must stay ahead of the glyph fill.
		/// </summary>
		public static void DrawIcMaybeStatusFilled (CGRect targetFrame, ResizingBehavior resizing)
        {
            //// General Declarations
            CGContext context = UIGraphics.GetCurrentContext ();

            //// Resize to Target Frame
            context.SaveState ();
            // Maps the 24×24 design box into targetFrame according to resizing. Placement and size
            // come from the rectangle returned here, not from targetFrame directly.
            CGRect resizedFrame = ResizingBehaviorApply (resizing, new CGRect (0, 0, 24, 24), targetFrame);
            // Translate comes first, then scale. With a resized frame of (10, 20, 48, 48) the
            // scale is 48/24 = 2, and design point (12, 12) lands at (10 + 24, 20 + 24) = (34,
            // 44). Swapping the two calls would scale the offset too, giving (20, 40) as the
            // icon's corner.
            context.TranslateCTM (resizedFrame.X, resizedFrame.Y);
            // Width and height are scaled independently, so a resized frame that is not square
            // turns the circles into ellipses. A zero-sized frame collapses the drawing to
            // nothing.
            context.ScaleCTM (resizedFrame.Width / 24, resizedFrame.Height / 24);


            //// Color Declarations
            var fillColor = UIColor.FromRGBA(1.000f, 0.624f, 0.039f, 1.000f);
            // This is opaque white, used for both background ovals. fillColor is used only for the
            // glyph disc.
            var fillColor2 = UIColor.FromRGBA(1.000f, 1.000f, 1.000f, 1.000f);

            //// Oval Drawing
            var ovalPath = UIBezierPath.FromOval (new CGRect (0, 0, 24, 24));
            // SetFill changes the context's fill color, which belongs to the graphics state saved
            // above. The caller's fill color therefore comes back at RestoreState.
            fillColor2.SetFill ();
            ovalPath.Fill ();


            //// Oval 2 Drawing
            var oval2Path = UIBezierPath.FromOval (new CGRect (3.27f, 3.27f, 17.45f, 17.45f));
            // This oval covers 3.27 to 20.72 on both axes, so it is centred on (12, 12) like the
            // full disc: 3.27 + 17.45/2 = 12.
            fillColor2.SetFill ();
            oval2Path.Fill ();


            //// Bezier Drawing
            var bezierPath = new UIBezierPath ();
            // The first subpath is a near-circle centred on (12, 12) with a radius of about 9.96
            // (x from 2.04 to 21.96). It is traced from the bottom through the right side, top and
            // left, which is counterclockwise on screen because y grows downward.
            bezierPath.MoveTo (new CGPoint (12, 21.91f));
            bezierPath.AddCurveToPoint (new CGPoint (15.84f, 21.13f), new CGPoint (13.36f, 21.91f), new CGPoint (14.64f, 21.65f));
            bezierPath.AddCurveToPoint (new CGPoint (19.02f, 18.97f), new CGPoint (17.04f, 20.61f), new CGPoint (18.1f, 19.89f));
            bezierPath.AddCurveToPoint (new CGPoint (21.18f, 15.8f), new CGPoint (19.94f, 18.05f), new CGPoint (20.66f, 16.99f));
            bezierPath.AddCurveToPoint (new CGPoint (21.96f, 11.95f), new CGPoint (21.7f, 14.59f), new CGPoint (21.96f, 13.31f));
            bezierPath.AddCurveToPoint (new CGPoint (21.18f, 8.11f), new CGPoint (21.96f, 10.59f), new CGPoint (21.7f, 9.31f));
            bezierPath.AddCurveToPoint (new CGPoint (19.02f, 4.93f), new CGPoint (20.66f, 6.91f), new CGPoint (19.94f, 5.85f));
            bezierPath.AddCurveToPoint (new CGPoint (15.84f, 2.77f), new CGPoint (18.1f, 4.01f), new CGPoint (17.04f, 3.29f));
            bezierPath.AddCurveToPoint (new CGPoint (11.99f, 1.99f), new CGPoint (14.63f, 2.25f), new CGPoint (13.35f, 1.99f));
            bezierPath.AddCurveToPoint (new CGPoint (8.14f, 2.77f), new CGPoint (10.63f, 1.99f), new CGPoint (9.35f, 2.25f));
            bezierPath.AddCurveToPoint (new CGPoint (4.97f, 4.93f), new CGPoint (6.94f, 3.29f), new CGPoint (5.89f, 4.01f));
            bezierPath.AddCurveToPoint (new CGPoint (2.82f, 8.11f), new CGPoint (4.06f, 5.85f), new CGPoint (3.34f, 6.91f));
            bezierPath.AddCurveToPoint (new CGPoint (2.04f, 11.95f), new CGPoint (2.3f, 9.31f), new CGPoint (2.04f, 10.59f));
            bezierPath.AddCurveToPoint (new CGPoint (2.82f, 15.8f), new CGPoint (2.04f, 13.31f), new CGPoint (2.3f, 14.59f));
            bezierPath.AddCurveToPoint (new CGPoint (4.98f, 18.97f), new CGPoint (3.34f, 16.99f), new CGPoint (4.06f, 18.05f));
            bezierPath.AddCurveToPoint (new CGPoint (8.15f, 21.13f), new CGPoint (5.9f, 19.89f), new CGPoint (6.95f, 20.61f));
            bezierPath.AddCurveToPoint (new CGPoint (12, 21.91f), new CGPoint (9.36f, 21.65f), new CGPoint (10.64f, 21.91f));
            // Closing here makes each later MoveTo start a separate subpath of the same path. One
            // Fill then covers all three subpaths, and the winding rule decides which areas get
            // painted.
            bezierPath.ClosePath ();
            // The hook subpath is traced clockwise on screen: up its left edge, over the top and
            // down its right edge. UIBezierPath uses the nonzero winding rule by default, so where
            // this outline sits inside the counterclockwise disc the windings cancel to zero. That
            // area stays unpainted and the white beneath shows.
            bezierPath.MoveTo (new CGPoint (11.8f, 14.04f));
            bezierPath.AddCurveToPoint (new CGPoint (10.99f, 13.24f), new CGPoint (11.26f, 14.04f), new CGPoint (10.99f, 13.77f));
            bezierPath.AddCurveToPoint (new CGPoint (10.99f, 13.18f), new CGPoint (10.99f, 13.22f), new CGPoint (10.99f, 13.2f));
            bezierPath.AddCurveToPoint (new CGPoint (10.99f, 13.11f), new CGPoint (10.99f, 13.15f), new CGPoint (10.99f, 13.13f));
            bezierPath.AddCurveToPoint (new CGPoint (11.36f, 11.91f), new CGPoint (10.99f, 12.61f), new CGPoint (11.11f, 12.21f));
            bezierPath.AddCurveToPoint (new CGPoint (12.25f, 11.08f), new CGPoint (11.6f, 11.61f), new CGPoint (11.9f, 11.33f));
            bezierPath.AddCurveToPoint (new CGPoint (13.24f, 10.3f), new CGPoint (12.7f, 10.77f), new CGPoint (13.03f, 10.51f));
            bezierPath.AddCurveToPoint (new CGPoint (13.56f, 9.45f), new CGPoint (13.46f, 10.08f), new CGPoint (13.56f, 9.79f));
            bezierPath.AddCurveToPoint (new CGPoint (13.14f, 8.52f), new CGPoint (13.56f, 9.07f), new CGPoint (13.42f, 8.76f));
            bezierPath.AddCurveToPoint (new CGPoint (12.05f, 8.17f), new CGPoint (12.87f, 8.29f), new CGPoint (12.5f, 8.17f));
            bezierPath.AddCurveToPoint (new CGPoint (11.43f, 8.28f), new CGPoint (11.83f, 8.17f), new CGPoint (11.62f, 8.21f));
            bezierPath.AddCurveToPoint (new CGPoint (10.92f, 8.59f), new CGPoint (11.24f, 8.35f), new CGPoint (11.07f, 8.45f));
            bezierPath.AddCurveToPoint (new CGPoint (10.5f, 9.09f), new CGPoint (10.76f, 8.73f), new CGPoint (10.62f, 8.89f));
            // This is the hook's only straight segment, a short step on its inner edge between two
            // curves.
            bezierPath.AddLineTo (new CGPoint (10.32f, 9.33f));
            bezierPath.AddCurveToPoint (new CGPoint (10.01f, 9.62f), new CGPoint (10.23f, 9.45f), new CGPoint (10.12f, 9.55f));
            bezierPath.AddCurveToPoint (new CGPoint (9.58f, 9.73f), new CGPoint (9.89f, 9.7f), new CGPoint (9.75f, 9.73f));
            bezierPath.AddCurveToPoint (new CGPoint (9.1f, 9.56f), new CGPoint (9.41f, 9.73f), new CGPoint (9.25f, 9.67f));
            bezierPath.AddCurveToPoint (new CGPoint (8.88f, 9.04f), new CGPoint (8.95f, 9.43f), new CGPoint (8.88f, 9.26f));
            bezierPath.AddCurveToPoint (new CGPoint (8.89f, 8.79f), new CGPoint (8.88f, 8.95f), new CGPoint (8.88f, 8.87f));
            bezierPath.AddCurveToPoint (new CGPoint (8.96f, 8.54f), new CGPoint (8.91f, 8.7f), new CGPoint (8.94f, 8.62f));
            bezierPath.AddCurveToPoint (new CGPoint (9.99f, 7.32f), new CGPoint (9.11f, 8.07f), new CGPoint (9.45f, 7.67f));
            bezierPath.AddCurveToPoint (new CGPoint (12.12f, 6.8f), new CGPoint (10.54f, 6.98f), new CGPoint (11.24f, 6.8f));
            bezierPath.AddCurveToPoint (new CGPoint (13.7f, 7.1f), new CGPoint (12.69f, 6.8f), new CGPoint (13.22f, 6.9f));
            bezierPath.AddCurveToPoint (new CGPoint (14.88f, 7.96f), new CGPoint (14.19f, 7.29f), new CGPoint (14.58f, 7.58f));
            bezierPath.AddCurveToPoint (new CGPoint (15.33f, 9.37f), new CGPoint (15.18f, 8.34f), new CGPoint (15.33f, 8.81f));
            bezierPath.AddCurveToPoint (new CGPoint (14.85f, 10.81f), new CGPoint (15.33f, 9.98f), new CGPoint (15.17f, 10.46f));
            bezierPath.AddCurveToPoint (new CGPoint (13.65f, 11.81f), new CGPoint (14.54f, 11.16f), new CGPoint (14.14f, 11.49f));
            bezierPath.AddCurveToPoint (new CGPoint (12.87f, 12.47f), new CGPoint (13.3f, 12.04f), new CGPoint (13.04f, 12.26f));
            bezierPath.AddCurveToPoint (new CGPoint (12.62f, 13.2f), new CGPoint (12.7f, 12.67f), new CGPoint (12.62f, 12.91f));
            bezierPath.AddCurveToPoint (new CGPoint (12.62f, 13.26f), new CGPoint (12.62f, 13.21f), new CGPoint (12.62f, 13.23f));
            bezierPath.AddCurveToPoint (new CGPoint (12.62f, 13.32f), new CGPoint (12.62f, 13.28f), new CGPoint (12.62f, 13.3f));
            bezierPath.AddCurveToPoint (new CGPoint (12.4f, 13.83f), new CGPoint (12.62f, 13.52f), new CGPoint (12.54f, 13.69f));
            bezierPath.AddCurveToPoint (new CGPoint (11.8f, 14.04f), new CGPoint (12.26f, 13.97f), new CGPoint (12.06f, 14.04f));
            bezierPath.ClosePath ();
            // The dot subpath is centred at (11.78, 15.99): x spans 10.69 to 12.87 and y spans
            // 14.94 to 17.04, a radius of about 1.05 to 1.09. It is also traced clockwise (bottom,
            // left, top, right), so it becomes a second hole in the disc.
            bezierPath.MoveTo (new CGPoint (11.78f, 17.04f));
            bezierPath.AddCurveToPoint (new CGPoint (11.01f, 16.73f), new CGPoint (11.49f, 17.04f), new CGPoint (11.23f, 16.94f));
            bezierPath.AddCurveToPoint (new CGPoint (10.69f, 15.99f), new CGPoint (10.8f, 16.53f), new CGPoint (10.69f, 16.29f));
            bezierPath.AddCurveToPoint (new CGPoint (11.01f, 15.25f), new CGPoint (10.69f, 15.71f), new CGPoint (10.8f, 15.46f));
            bezierPath.AddCurveToPoint (new CGPoint (11.78f, 14.94f), new CGPoint (11.23f, 15.04f), new CGPoint (11.48f, 14.94f));
            bezierPath.AddCurveToPoint (new CGPoint (12.55f, 15.25f), new CGPoint (12.07f, 14.94f), new CGPoint (12.33f, 15.04f));
            bezierPath.AddCurveToPoint (new CGPoint (12.87f, 15.99f), new CGPoint (12.76f, 15.45f), new CGPoint (12.87f, 15.7f));
            bezierPath.AddCurveToPoint (new CGPoint (12.54f, 16.73f), new CGPoint (12.87f, 16.29f), new CGPoint (12.76f, 16.53f));
            bezierPath.AddCurveToPoint (new CGPoint (11.78f, 17.04f), new CGPoint (12.32f, 16.94f), new CGPoint (12.07f, 17.04f));
            bezierPath.ClosePath ();
            // This single fill paints the composite path. If any cutout's point order were
            // reversed, its winding would add to the disc's instead of cancelling, and that cutout
            // would be filled solid.
            fillColor.SetFill ();
            bezierPath.Fill ();
            

            // Pops the translate, scale and fill color pushed by SaveState. Each two-argument
            // method pairs exactly one SaveState with one RestoreState along its straight-line
            // body.
            context.RestoreState ();
        }

		/// <summary>
		/// Passes a target frame equal to the 24×24 design box at the origin, with AspectFit, so
		/// the icon is requested at its authored size in the context's top-left corner.
		/// </summary>
		public static void DrawIcYesStatusFilled ()
        {
            DrawIcYesStatusFilled(new CGRect (0, 0, 24, 24), ResizingBehavior.AspectFit);
        }

		/// <summary>
		/// Uses the same two white background discs as DrawIcMaybeStatusFilled, with a V-shaped
		/// cutout in the glyph disc. The color variable names are swapped relative to that method,
		/// so each color's role depends on which SetFill precedes which Fill.
		/// </summary>
		public static void DrawIcYesStatusFilled (CGRect targetFrame, ResizingBehavior resizing)
        {
            //// General Declarations
            CGContext context = UIGraphics.GetCurrentContext ();

            //// Resize to Target Frame
            context.SaveState ();
            CGRect resizedFrame = ResizingBehaviorApply (resizing, new CGRect (0, 0, 24, 24), targetFrame);
            context.TranslateCTM (resizedFrame.X, resizedFrame.Y);
            // The divisor 24 must equal the design box size passed to ResizingBehaviorApply two
            // lines above, or the icon is drawn larger or smaller than the resized frame.
            context.ScaleCTM (resizedFrame.Width / 24, resizedFrame.Height / 24);


            //// Color Declarations
            var fillColor = UIColor.FromRGBA(1.000f, 1.000f, 1.000f, 1.000f);
            var fillColor2 = UIColor.FromRGBA(0.196f, 0.843f, 0.294f, 1.000f);

            //// Oval Drawing
            var ovalPath = UIBezierPath.FromOval (new CGRect (0, 0, 24, 24));
            fillColor.SetFill ();
            ovalPath.Fill ();


            //// Oval 2 Drawing
            var oval2Path = UIBezierPath.FromOval (new CGRect (3.27f, 3.27f, 17.45f, 17.45f));
            fillColor.SetFill ();
            oval2Path.Fill ();


            //// Bezier Drawing
            var bezierPath = new UIBezierPath ();
            // This disc outline matches the one in DrawIcMaybeStatusFilled point for point, so it
            // has the same counterclockwise winding.
            bezierPath.MoveTo (new CGPoint (12, 21.91f));
            bezierPath.AddCurveToPoint (new CGPoint (15.84f, 21.13f), new CGPoint (13.36f, 21.91f), new CGPoint (14.64f, 21.65f));
            bezierPath.AddCurveToPoint (new CGPoint (19.02f, 18.97f), new CGPoint (17.04f, 20.61f), new CGPoint (18.1f, 19.89f));
            bezierPath.AddCurveToPoint (new CGPoint (21.18f, 15.8f), new CGPoint (19.94f, 18.05f), new CGPoint (20.66f, 16.99f));
            bezierPath.AddCurveToPoint (new CGPoint (21.96f, 11.95f), new CGPoint (21.7f, 14.59f), new CGPoint (21.96f, 13.31f));
            bezierPath.AddCurveToPoint (new CGPoint (21.18f, 8.11f), new CGPoint (21.96f, 10.59f), new CGPoint (21.7f, 9.31f));
            bezierPath.AddCurveToPoint (new CGPoint (19.02f, 4.93f), new CGPoint (20.66f, 6.91f), new CGPoint (19.94f, 5.85f));
            bezierPath.AddCurveToPoint (new CGPoint (15.84f, 2.77f), new CGPoint (18.1f, 4.01f), new CGPoint (17.04f, 3.29f));
            bezierPath.AddCurveToPoint (new CGPoint (11.99f, 1.99f), new CGPoint (14.63f, 2.25f), new CGPoint (13.35f, 1.99f));
            bezierPath.AddCurveToPoint (new CGPoint (8.14f, 2.77f), new CGPoint (10.63f, 1.99f), new CGPoint (9.35f, 2.25f));
            bezierPath.AddCurveToPoint (new CGPoint (4.97f, 4.93f), new CGPoint (6.94f, 3.29f), new CGPoint (5.89f, 4.01f));
            bezierPath.AddCurveToPoint (new CGPoint (2.82f, 8.11f), new CGPoint (4.06f, 5.85f), new CGPoint (3.34f, 6.91f));
            bezierPath.AddCurveToPoint (new CGPoint (2.04f, 11.95f), new CGPoint (2.3f, 9.31f), new CGPoint (2.04f, 10.59f));
            bezierPath.AddCurveToPoint (new CGPoint (2.82f, 15.8f), new CGPoint (2.04f, 13.31f), new CGPoint (2.3f, 14.59f));
            bezierPath.AddCurveToPoint (new CGPoint (4.98f, 18.97f), new CGPoint (3.34f, 16.99f), new CGPoint (4.06f, 18.05f));
            bezierPath.AddCurveToPoint (new CGPoint (8.15f, 21.13f), new CGPoint (5.9f, 19.89f), new CGPoint (6.95f, 20.61f));
            bezierPath.AddCurveToPoint (new CGPoint (12, 21.91f), new CGPoint (9.36f, 21.65f), new CGPoint (10.64f, 21.91f));
            bezierPath.ClosePath ();
            // The cutout is traced clockwise on screen. It runs from the bottom vertex up the
            // short left arm to its tip near (7.36, 12.6), back along the inner edge to (10.87,
            // 14.77), up the long arm to near (16.56, 8.37), then down the outer edge to the
            // start. Because its winding opposes the disc's, it is left as a hole showing the
            // white beneath.
            bezierPath.MoveTo (new CGPoint (10.91f, 16.71f));
            bezierPath.AddCurveToPoint (new CGPoint (10.45f, 16.61f), new CGPoint (10.74f, 16.71f), new CGPoint (10.58f, 16.68f));
            bezierPath.AddCurveToPoint (new CGPoint (10.05f, 16.25f), new CGPoint (10.31f, 16.54f), new CGPoint (10.18f, 16.42f));
            bezierPath.AddLineTo (new CGPoint (7.6f, 13.24f));
            bezierPath.AddCurveToPoint (new CGPoint (7.42f, 12.94f), new CGPoint (7.52f, 13.14f), new CGPoint (7.47f, 13.04f));
            bezierPath.AddCurveToPoint (new CGPoint (7.36f, 12.6f), new CGPoint (7.38f, 12.82f), new CGPoint (7.36f, 12.71f));
            bezierPath.AddCurveToPoint (new CGPoint (7.59f, 12.04f), new CGPoint (7.36f, 12.38f), new CGPoint (7.44f, 12.19f));
            bezierPath.AddCurveToPoint (new CGPoint (8.14f, 11.79f), new CGPoint (7.74f, 11.87f), new CGPoint (7.92f, 11.79f));
            bezierPath.AddCurveToPoint (new CGPoint (8.52f, 11.88f), new CGPoint (8.29f, 11.79f), new CGPoint (8.41f, 11.82f));
            bezierPath.AddCurveToPoint (new CGPoint (8.88f, 12.21f), new CGPoint (8.64f, 11.94f), new CGPoint (8.76f, 12.05f));
            bezierPath.AddLineTo (new CGPoint (10.87f, 14.77f));
            bezierPath.AddLineTo (new CGPoint (15.04f, 8.07f));
            bezierPath.AddCurveToPoint (new CGPoint (15.74f, 7.62f), new CGPoint (15.22f, 7.77f), new CGPoint (15.45f, 7.62f));
            bezierPath.AddCurveToPoint (new CGPoint (16.31f, 7.83f), new CGPoint (15.95f, 7.62f), new CGPoint (16.14f, 7.69f));
            bezierPath.AddCurveToPoint (new CGPoint (16.56f, 8.37f), new CGPoint (16.48f, 7.96f), new CGPoint (16.56f, 8.14f));
            bezierPath.AddCurveToPoint (new CGPoint (16.48f, 8.7f), new CGPoint (16.56f, 8.48f), new CGPoint (16.53f, 8.59f));
            bezierPath.AddCurveToPoint (new CGPoint (16.32f, 9.01f), new CGPoint (16.43f, 8.81f), new CGPoint (16.38f, 8.91f));
            bezierPath.AddLineTo (new CGPoint (11.73f, 16.25f));
            bezierPath.AddCurveToPoint (new CGPoint (11.37f, 16.6f), new CGPoint (11.62f, 16.4f), new CGPoint (11.5f, 16.52f));
            bezierPath.AddCurveToPoint (new CGPoint (10.91f, 16.71f), new CGPoint (11.23f, 16.68f), new CGPoint (11.08f, 16.71f));
            bezierPath.ClosePath ();
            // The glyph disc is filled last so the white ovals painted above show through the
            // cutout.
            fillColor2.SetFill ();
            bezierPath.Fill ();
            

            context.RestoreState ();
        }

		/// <summary>
		/// Uses a 12×12 design box, half the size of the status icons above.
		/// </summary>
		public static void DrawIc_game ()
        {
            DrawIc_game(new CGRect (0, 0, 12, 12), ResizingBehavior.AspectFit);
        }

		/// <summary>
		/// Draws one closed outline in a single color with no background. The outline is a narrow
		/// vertical strip (x 2.5 to 3.1) reaching down to y 9.9, joined to a panel out to x 9.5
		/// whose upper and lower edges are S-curves. Pixels outside the outline keep whatever the
		/// context already held.
		/// </summary>
		public static void DrawIc_game (CGRect targetFrame, ResizingBehavior resizing)
        {
            //// General Declarations
            CGContext context = UIGraphics.GetCurrentContext ();

            //// Resize to Target Frame
            context.SaveState ();
            CGRect resizedFrame = ResizingBehaviorApply (resizing, new CGRect (0, 0, 12, 12), targetFrame);
            context.TranslateCTM (resizedFrame.X, resizedFrame.Y);
            // The divisor must match the 12×12 box passed to ResizingBehaviorApply. With a
            // 24-point resized frame the scale is 24/12 = 2; dividing by 24 here instead would
            // draw the icon at half that size.
            context.ScaleCTM (resizedFrame.Width / 12, resizedFrame.Height / 12);


            //// Color Declarations
            var fillColor = UIColor.FromRGBA(0.822f, 0.325f, 0.325f, 1.000f);

            //// Bezier Drawing
            var bezierPath = new UIBezierPath ();
            // The outline starts at the strip's bottom centre (2.8, 9.9), midway between x 2.5 and
            // 3.1. The first and last curves round off that end.
            bezierPath.MoveTo (new CGPoint (2.8f, 9.9f));
            bezierPath.AddCurveToPoint (new CGPoint (2.5f, 9.59f), new CGPoint (2.64f, 9.9f), new CGPoint (2.5f, 9.76f));
            bezierPath.AddLineTo (new CGPoint (2.5f, 2.91f));
            bezierPath.AddCurveToPoint (new CGPoint (2.95f, 2.21f), new CGPoint (2.5f, 2.54f), new CGPoint (2.68f, 2.33f));
            bezierPath.AddCurveToPoint (new CGPoint (4.1f, 2), new CGPoint (3.25f, 2.07f), new CGPoint (3.48f, 2));
            bezierPath.AddCurveToPoint (new CGPoint (7.85f, 2.73f), new CGPoint (5.56f, 2), new CGPoint (6.47f, 2.73f));
            bezierPath.AddCurveToPoint (new CGPoint (9.09f, 2.56f), new CGPoint (8.53f, 2.73f), new CGPoint (8.89f, 2.56f));
            bezierPath.AddCurveToPoint (new CGPoint (9.5f, 2.9f), new CGPoint (9.31f, 2.56f), new CGPoint (9.5f, 2.68f));
            // This straight run is the panel's right edge, from y 2.9 down to 6.99. The S-curves
            // before and after it form the panel's top and bottom.
            bezierPath.AddLineTo (new CGPoint (9.5f, 6.99f));
            bezierPath.AddCurveToPoint (new CGPoint (9.05f, 7.69f), new CGPoint (9.5f, 7.36f), new CGPoint (9.32f, 7.57f));
            bezierPath.AddCurveToPoint (new CGPoint (7.9f, 7.9f), new CGPoint (8.75f, 7.83f), new CGPoint (8.52f, 7.9f));
            bezierPath.AddCurveToPoint (new CGPoint (4.15f, 7.17f), new CGPoint (6.52f, 7.9f), new CGPoint (5.6f, 7.17f));
            bezierPath.AddCurveToPoint (new CGPoint (3.1f, 7.36f), new CGPoint (3.57f, 7.17f), new CGPoint (3.2f, 7.31f));
            // The path comes back onto the strip's right side at x 3.1 and runs straight down. The
            // panel therefore joins the strip only between y 2 and about 7.36.
            bezierPath.AddLineTo (new CGPoint (3.1f, 9.59f));
            bezierPath.AddCurveToPoint (new CGPoint (2.8f, 9.9f), new CGPoint (3.1f, 9.76f), new CGPoint (2.96f, 9.9f));
            bezierPath.ClosePath ();
            fillColor.SetFill ();
            bezierPath.Fill ();
            

            // Restoring here also discards the fill color set above, so later drawing by the
            // caller is not tinted.
            context.RestoreState ();
        }

		public static void DrawIc_canceled ()
        {
            DrawIc_canceled(new CGRect (0, 0, 12, 12), ResizingBehavior.AspectFit);
        }

		/// <summary>
		/// A single filled circle with no cutouts: a 7-unit disc at (2.5, 2.5), centred at (6, 6)
		/// with a 2.5-unit margin on every side of the 12-unit box.
		/// </summary>
		public static void DrawIc_canceled (CGRect targetFrame, ResizingBehavior resizing)
        {
            //// General Declarations
            CGContext context = UIGraphics.GetCurrentContext ();

            //// Resize to Target Frame
            context.SaveState ();
            CGRect resizedFrame = ResizingBehaviorApply (resizing, new CGRect (0, 0, 12, 12), targetFrame);
            context.TranslateCTM (resizedFrame.X, resizedFrame.Y);
            context.ScaleCTM (resizedFrame.Width / 12, resizedFrame.Height / 12);


            //// Color Declarations
            var fillColor = UIColor.FromRGBA(1.000f, 0.271f, 0.227f, 1.000f);

            //// Oval Drawing
            var ovalPath = UIBezierPath.FromOval (new CGRect (2.5f, 2.5f, 7, 7));
            fillColor.SetFill ();
            ovalPath.Fill ();
            

            // This is the only state change to undo, since the method adds no paths beyond the one
            // oval.
            context.RestoreState ();
        }

		public static void DrawIc_postponed ()
        {
            DrawIc_postponed(new CGRect (0, 0, 12, 12), ResizingBehavior.AspectFit);
        }

		/// <summary>
		/// Draws the same centred 7-unit disc as DrawIc_canceled; only the RGBA differs. That RGBA
		/// equals the glyph color of DrawIcMaybeStatusFilled, but each is written out separately,
		/// so changing one does not change the other.
		/// </summary>
		public static void DrawIc_postponed (CGRect targetFrame, ResizingBehavior resizing)
        {
            //// General Declarations
            CGContext context = UIGraphics.GetCurrentContext ();

            //// Resize to Target Frame
            context.SaveState ();
            CGRect resizedFrame = ResizingBehaviorApply (resizing, new CGRect (0, 0, 12, 12), targetFrame);
            context.TranslateCTM (resizedFrame.X, resizedFrame.Y);
            context.ScaleCTM (resizedFrame.Width / 12, resizedFrame.Height / 12);


            //// Color Declarations
            var fillColor = UIColor.FromRGBA(1.000f, 0.624f, 0.039f, 1.000f);

            //// Oval Drawing
            var ovalPath = UIBezierPath.FromOval (new CGRect (2.5f, 2.5f, 7, 7));
            fillColor.SetFill ();
            // Filled once, with no stroke, so the disc's edge is exactly the 7-unit oval after
            // scaling.
            ovalPath.Fill ();
            

            context.RestoreState ();
        }

		/// <summary>
		/// Like the other parameterless overloads, this passes a 12×12 frame at the origin with
		/// AspectFit to the two-argument DrawIc_in_progress, which does the drawing.
		/// </summary>
		public static void DrawIc_in_progress ()
        {
            DrawIc_in_progress(new CGRect (0, 0, 12, 12), ResizingBehavior.AspectFit);
        }

	}
}
