/*
 * Draws a list-style icon into the current UIKit graphics context as a single filled vector shape:
 * a hollow rounded-rectangle frame enclosing three rows, each made of a short bar followed by a
 * long bar. All coordinates are written in a fixed 40×40 design space. DrawSchedule_list_dark maps
 * that space onto the caller's frame with ResizingBehaviorApply plus a translate and scale of the
 * context. It then builds every subpath into one UIBezierPath, fills it once, and restores the
 * context. The parameterless method only passes a default 40×40 frame and AspectFit on to the
 * two-argument DrawSchedule_list_light.
 */
using Foundation;
using CoreGraphics;
using UIKit;

namespace Schedule.iOS.Schedule.Calendar.Utils{
    public partial class ScheduleImageUtil : NSObject {

        
        //// Drawing Methods

        public static void DrawSchedule_list_dark (CGRect targetFrame, ResizingBehavior resizing) {
            //// General Declarations
            var c = UIGraphics.GetCurrentContext();
            
            //// Resize to Target Frame
            c.SaveState();
            // The caller must already have a current UIKit context, such as inside a view's Draw
            // or between image-context begin and end calls, because every step draws into whatever
            // context GetCurrentContext returned. The call receives the resizing mode, the 40×40
            // design rectangle and the caller's frame, and returns the rectangle the icon will
            // occupy. Only that returned rectangle drives the transform below.
            var schedule_listResizedFrame = ResizingBehaviorApply (resizing, new CGRect (0, 0, 40, 40), targetFrame);
            // Moving the origin first means the design point (0, 0) lands on the corner of the
            // returned rectangle, and the scale that follows is applied around that new origin.
            c.TranslateCTM (schedule_listResizedFrame.X, schedule_listResizedFrame.Y);
            // Dividing by 40 turns each design point into one unit of the returned rectangle. For
            // example, a returned frame of (10, 20, 80, 80) gives a scale of 2, so the frame
            // corner (4, 5) is drawn at (10 + 4·2, 20 + 5·2) = (18, 30). An empty returned
            // rectangle gives a scale of zero, and nothing shows.
            c.ScaleCTM (schedule_listResizedFrame.Width / 40, schedule_listResizedFrame.Height / 40);
            
            
            //// Color Declarations
            var color = UIColor.FromRGBA(0.345f, 0.714f, 0.859f, 1.000f);
            
            //// Page-1
            //// Group-4
            {
                //// Combined-Shape
                var combinedShapePath = new UIBezierPath ();
                // First long bar, spanning x 16 to 30 and y 12.25 to 14.75, so it is 14 wide and
                // 2.5 tall. Its path runs rightward along the top edge from just past the left
                // end.
                combinedShapePath.MoveTo (new CGPoint (17.64f, 12.25f));
                combinedShapePath.AddLineTo (new CGPoint (28.47f, 12.25f));
                combinedShapePath.AddCurveToPoint (new CGPoint (29.19f, 12.33f), new CGPoint (28.66f, 12.25f), new CGPoint (28.94f, 12.25f));
                combinedShapePath.AddLineTo (new CGPoint (29.23f, 12.34f));
                // The right end is rounded by curves that reach the far edge x = 30 at mid-height
                // 13.5 and then turn back toward the bottom edge.
                combinedShapePath.AddCurveToPoint (new CGPoint (30f, 13.44f), new CGPoint (29.69f, 12.51f), new CGPoint (30f, 12.95f));
                combinedShapePath.AddCurveToPoint (new CGPoint (30f, 13.5f), new CGPoint (30f, 13.5f), new CGPoint (30f, 13.5f));
                combinedShapePath.AddLineTo (new CGPoint (30f, 13.5f));
                combinedShapePath.AddLineTo (new CGPoint (30f, 13.5f));
                combinedShapePath.AddLineTo (new CGPoint (30f, 13.56f));
                combinedShapePath.AddCurveToPoint (new CGPoint (29.23f, 14.66f), new CGPoint (30f, 14.05f), new CGPoint (29.69f, 14.49f));
                combinedShapePath.AddCurveToPoint (new CGPoint (28.11f, 14.75f), new CGPoint (28.94f, 14.75f), new CGPoint (28.66f, 14.75f));
                // The bottom edge runs back leftward, so on screen the bar is traced clockwise,
                // the same turn as the frame's outer edge. The nonzero fill below depends on that.
                combinedShapePath.AddLineTo (new CGPoint (17.53f, 14.75f));
                combinedShapePath.AddCurveToPoint (new CGPoint (16.81f, 14.67f), new CGPoint (17.34f, 14.75f), new CGPoint (17.06f, 14.75f));
                combinedShapePath.AddLineTo (new CGPoint (16.77f, 14.66f));
                combinedShapePath.AddCurveToPoint (new CGPoint (16f, 13.56f), new CGPoint (16.31f, 14.49f), new CGPoint (16f, 14.05f));
                combinedShapePath.AddCurveToPoint (new CGPoint (16f, 13.5f), new CGPoint (16f, 13.5f), new CGPoint (16f, 13.5f));
                combinedShapePath.AddLineTo (new CGPoint (16f, 13.5f));
                combinedShapePath.AddLineTo (new CGPoint (16f, 13.5f));
                combinedShapePath.AddLineTo (new CGPoint (16f, 13.44f));
                combinedShapePath.AddCurveToPoint (new CGPoint (16.77f, 12.34f), new CGPoint (16f, 12.95f), new CGPoint (16.31f, 12.51f));
                combinedShapePath.AddCurveToPoint (new CGPoint (17.89f, 12.25f), new CGPoint (17.06f, 12.25f), new CGPoint (17.34f, 12.25f));
                combinedShapePath.AddLineTo (new CGPoint (17.53f, 12.25f));
                combinedShapePath.AddLineTo (new CGPoint (17.64f, 12.25f));
                // Closing here ends this bar's subpath. The following MoveTo starts a separate
                // piece, so no connecting line is drawn between bars.
                combinedShapePath.ClosePath ();
                // Short bar in the same row, spanning x 10 to 14, leaving a 2-point gap before the
                // long bar at x 16. It uses the same point pattern and the same clockwise
                // direction as the long bar, shifted left.
                combinedShapePath.MoveTo (new CGPoint (11.64f, 12.25f));
                combinedShapePath.AddLineTo (new CGPoint (12.47f, 12.25f));
                combinedShapePath.AddCurveToPoint (new CGPoint (13.19f, 12.33f), new CGPoint (12.66f, 12.25f), new CGPoint (12.94f, 12.25f));
                combinedShapePath.AddLineTo (new CGPoint (13.23f, 12.34f));
                combinedShapePath.AddCurveToPoint (new CGPoint (14f, 13.44f), new CGPoint (13.69f, 12.51f), new CGPoint (14f, 12.95f));
                combinedShapePath.AddCurveToPoint (new CGPoint (14f, 13.5f), new CGPoint (14f, 13.5f), new CGPoint (14f, 13.5f));
                combinedShapePath.AddLineTo (new CGPoint (14f, 13.5f));
                combinedShapePath.AddLineTo (new CGPoint (14f, 13.5f));
                combinedShapePath.AddLineTo (new CGPoint (14f, 13.56f));
                combinedShapePath.AddCurveToPoint (new CGPoint (13.23f, 14.66f), new CGPoint (14f, 14.05f), new CGPoint (13.69f, 14.49f));
                combinedShapePath.AddCurveToPoint (new CGPoint (12.11f, 14.75f), new CGPoint (12.94f, 14.75f), new CGPoint (12.66f, 14.75f));
                combinedShapePath.AddLineTo (new CGPoint (11.53f, 14.75f));
                combinedShapePath.AddCurveToPoint (new CGPoint (10.81f, 14.67f), new CGPoint (11.34f, 14.75f), new CGPoint (11.06f, 14.75f));
                combinedShapePath.AddLineTo (new CGPoint (10.77f, 14.66f));
                combinedShapePath.AddCurveToPoint (new CGPoint (10f, 13.56f), new CGPoint (10.31f, 14.49f), new CGPoint (10f, 14.05f));
                combinedShapePath.AddCurveToPoint (new CGPoint (10f, 13.5f), new CGPoint (10f, 13.5f), new CGPoint (10f, 13.5f));
                combinedShapePath.AddLineTo (new CGPoint (10f, 13.5f));
                combinedShapePath.AddLineTo (new CGPoint (10f, 13.5f));
                combinedShapePath.AddLineTo (new CGPoint (10f, 13.44f));
                combinedShapePath.AddCurveToPoint (new CGPoint (10.77f, 12.34f), new CGPoint (10f, 12.95f), new CGPoint (10.31f, 12.51f));
                combinedShapePath.AddCurveToPoint (new CGPoint (11.89f, 12.25f), new CGPoint (11.06f, 12.25f), new CGPoint (11.34f, 12.25f));
                combinedShapePath.AddLineTo (new CGPoint (11.53f, 12.25f));
                combinedShapePath.AddLineTo (new CGPoint (11.64f, 12.25f));
                combinedShapePath.ClosePath ();
                // Second row: the long bar repeated 6.5 points lower, at y 18.75 to 21.25, with
                // its mid-height at 20.
                combinedShapePath.MoveTo (new CGPoint (17.64f, 18.75f));
                combinedShapePath.AddLineTo (new CGPoint (28.47f, 18.75f));
                combinedShapePath.AddCurveToPoint (new CGPoint (29.19f, 18.83f), new CGPoint (28.66f, 18.75f), new CGPoint (28.94f, 18.75f));
                combinedShapePath.AddLineTo (new CGPoint (29.23f, 18.84f));
                combinedShapePath.AddCurveToPoint (new CGPoint (30f, 19.94f), new CGPoint (29.69f, 19.01f), new CGPoint (30f, 19.45f));
                combinedShapePath.AddCurveToPoint (new CGPoint (30f, 20f), new CGPoint (30f, 20f), new CGPoint (30f, 20f));
                combinedShapePath.AddLineTo (new CGPoint (30f, 20f));
                combinedShapePath.AddLineTo (new CGPoint (30f, 20f));
                combinedShapePath.AddLineTo (new CGPoint (30f, 20.06f));
                combinedShapePath.AddCurveToPoint (new CGPoint (29.23f, 21.16f), new CGPoint (30f, 20.55f), new CGPoint (29.69f, 20.99f));
                combinedShapePath.AddCurveToPoint (new CGPoint (28.11f, 21.25f), new CGPoint (28.94f, 21.25f), new CGPoint (28.66f, 21.25f));
                combinedShapePath.AddLineTo (new CGPoint (17.53f, 21.25f));
                combinedShapePath.AddCurveToPoint (new CGPoint (16.81f, 21.17f), new CGPoint (17.34f, 21.25f), new CGPoint (17.06f, 21.25f));
                combinedShapePath.AddLineTo (new CGPoint (16.77f, 21.16f));
                combinedShapePath.AddCurveToPoint (new CGPoint (16f, 20.06f), new CGPoint (16.31f, 20.99f), new CGPoint (16f, 20.55f));
                combinedShapePath.AddCurveToPoint (new CGPoint (16f, 20f), new CGPoint (16f, 20f), new CGPoint (16f, 20f));
                combinedShapePath.AddLineTo (new CGPoint (16f, 20f));
                combinedShapePath.AddLineTo (new CGPoint (16f, 20f));
                combinedShapePath.AddLineTo (new CGPoint (16f, 19.94f));
                combinedShapePath.AddCurveToPoint (new CGPoint (16.77f, 18.84f), new CGPoint (16f, 19.45f), new CGPoint (16.31f, 19.01f));
                combinedShapePath.AddCurveToPoint (new CGPoint (17.89f, 18.75f), new CGPoint (17.06f, 18.75f), new CGPoint (17.34f, 18.75f));
                combinedShapePath.AddLineTo (new CGPoint (17.53f, 18.75f));
                combinedShapePath.AddLineTo (new CGPoint (17.64f, 18.75f));
                combinedShapePath.ClosePath ();
                // Short bar of the second row, x 10 to 14, at the same y range as the long bar
                // beside it.
                combinedShapePath.MoveTo (new CGPoint (11.64f, 18.75f));
                combinedShapePath.AddLineTo (new CGPoint (12.47f, 18.75f));
                combinedShapePath.AddCurveToPoint (new CGPoint (13.19f, 18.83f), new CGPoint (12.66f, 18.75f), new CGPoint (12.94f, 18.75f));
                combinedShapePath.AddLineTo (new CGPoint (13.23f, 18.84f));
                combinedShapePath.AddCurveToPoint (new CGPoint (14f, 19.94f), new CGPoint (13.69f, 19.01f), new CGPoint (14f, 19.45f));
                combinedShapePath.AddCurveToPoint (new CGPoint (14f, 20f), new CGPoint (14f, 20f), new CGPoint (14f, 20f));
                combinedShapePath.AddLineTo (new CGPoint (14f, 20f));
                combinedShapePath.AddLineTo (new CGPoint (14f, 20f));
                combinedShapePath.AddLineTo (new CGPoint (14f, 20.06f));
                combinedShapePath.AddCurveToPoint (new CGPoint (13.23f, 21.16f), new CGPoint (14f, 20.55f), new CGPoint (13.69f, 20.99f));
                combinedShapePath.AddCurveToPoint (new CGPoint (12.11f, 21.25f), new CGPoint (12.94f, 21.25f), new CGPoint (12.66f, 21.25f));
                combinedShapePath.AddLineTo (new CGPoint (11.53f, 21.25f));
                combinedShapePath.AddCurveToPoint (new CGPoint (10.81f, 21.17f), new CGPoint (11.34f, 21.25f), new CGPoint (11.06f, 21.25f));
                combinedShapePath.AddLineTo (new CGPoint (10.77f, 21.16f));
                combinedShapePath.AddCurveToPoint (new CGPoint (10f, 20.06f), new CGPoint (10.31f, 20.99f), new CGPoint (10f, 20.55f));
                combinedShapePath.AddCurveToPoint (new CGPoint (10f, 20f), new CGPoint (10f, 20f), new CGPoint (10f, 20f));
                combinedShapePath.AddLineTo (new CGPoint (10f, 20f));
                combinedShapePath.AddLineTo (new CGPoint (10f, 20f));
                combinedShapePath.AddLineTo (new CGPoint (10f, 19.94f));
                combinedShapePath.AddCurveToPoint (new CGPoint (10.77f, 18.84f), new CGPoint (10f, 19.45f), new CGPoint (10.31f, 19.01f));
                combinedShapePath.AddCurveToPoint (new CGPoint (11.89f, 18.75f), new CGPoint (11.06f, 18.75f), new CGPoint (11.34f, 18.75f));
                combinedShapePath.AddLineTo (new CGPoint (11.53f, 18.75f));
                combinedShapePath.AddLineTo (new CGPoint (11.64f, 18.75f));
                combinedShapePath.ClosePath ();
                // Third row: another 6.5-point step down, at y 25.25 to 27.75, keeping the rows
                // evenly spaced.
                combinedShapePath.MoveTo (new CGPoint (17.64f, 25.25f));
                combinedShapePath.AddLineTo (new CGPoint (28.47f, 25.25f));
                combinedShapePath.AddCurveToPoint (new CGPoint (29.19f, 25.33f), new CGPoint (28.66f, 25.25f), new CGPoint (28.94f, 25.25f));
                combinedShapePath.AddLineTo (new CGPoint (29.23f, 25.34f));
                combinedShapePath.AddCurveToPoint (new CGPoint (30f, 26.44f), new CGPoint (29.69f, 25.51f), new CGPoint (30f, 25.95f));
                combinedShapePath.AddCurveToPoint (new CGPoint (30f, 26.5f), new CGPoint (30f, 26.5f), new CGPoint (30f, 26.5f));
                combinedShapePath.AddLineTo (new CGPoint (30f, 26.5f));
                combinedShapePath.AddLineTo (new CGPoint (30f, 26.5f));
                combinedShapePath.AddLineTo (new CGPoint (30f, 26.56f));
                combinedShapePath.AddCurveToPoint (new CGPoint (29.23f, 27.66f), new CGPoint (30f, 27.05f), new CGPoint (29.69f, 27.49f));
                combinedShapePath.AddCurveToPoint (new CGPoint (28.11f, 27.75f), new CGPoint (28.94f, 27.75f), new CGPoint (28.66f, 27.75f));
                combinedShapePath.AddLineTo (new CGPoint (17.53f, 27.75f));
                combinedShapePath.AddCurveToPoint (new CGPoint (16.81f, 27.67f), new CGPoint (17.34f, 27.75f), new CGPoint (17.06f, 27.75f));
                combinedShapePath.AddLineTo (new CGPoint (16.77f, 27.66f));
                combinedShapePath.AddCurveToPoint (new CGPoint (16f, 26.56f), new CGPoint (16.31f, 27.49f), new CGPoint (16f, 27.05f));
                combinedShapePath.AddCurveToPoint (new CGPoint (16f, 26.5f), new CGPoint (16f, 26.5f), new CGPoint (16f, 26.5f));
                combinedShapePath.AddLineTo (new CGPoint (16f, 26.5f));
                combinedShapePath.AddLineTo (new CGPoint (16f, 26.5f));
                combinedShapePath.AddLineTo (new CGPoint (16f, 26.44f));
                combinedShapePath.AddCurveToPoint (new CGPoint (16.77f, 25.34f), new CGPoint (16f, 25.95f), new CGPoint (16.31f, 25.51f));
                combinedShapePath.AddCurveToPoint (new CGPoint (17.89f, 25.25f), new CGPoint (17.06f, 25.25f), new CGPoint (17.34f, 25.25f));
                combinedShapePath.AddLineTo (new CGPoint (17.53f, 25.25f));
                combinedShapePath.AddLineTo (new CGPoint (17.64f, 25.25f));
                combinedShapePath.ClosePath ();
                // Short bar of the third row. It completes the six bars, all clockwise and all
                // inside the frame's inner edge.
                combinedShapePath.MoveTo (new CGPoint (11.64f, 25.25f));
                combinedShapePath.AddLineTo (new CGPoint (12.47f, 25.25f));
                combinedShapePath.AddCurveToPoint (new CGPoint (13.19f, 25.33f), new CGPoint (12.66f, 25.25f), new CGPoint (12.94f, 25.25f));
                combinedShapePath.AddLineTo (new CGPoint (13.23f, 25.34f));
                combinedShapePath.AddCurveToPoint (new CGPoint (14f, 26.44f), new CGPoint (13.69f, 25.51f), new CGPoint (14f, 25.95f));
                combinedShapePath.AddCurveToPoint (new CGPoint (14f, 26.5f), new CGPoint (14f, 26.5f), new CGPoint (14f, 26.5f));
                combinedShapePath.AddLineTo (new CGPoint (14f, 26.5f));
                combinedShapePath.AddLineTo (new CGPoint (14f, 26.5f));
                combinedShapePath.AddLineTo (new CGPoint (14f, 26.56f));
                combinedShapePath.AddCurveToPoint (new CGPoint (13.23f, 27.66f), new CGPoint (14f, 27.05f), new CGPoint (13.69f, 27.49f));
                combinedShapePath.AddCurveToPoint (new CGPoint (12.11f, 27.75f), new CGPoint (12.94f, 27.75f), new CGPoint (12.66f, 27.75f));
                combinedShapePath.AddLineTo (new CGPoint (11.53f, 27.75f));
                combinedShapePath.AddCurveToPoint (new CGPoint (10.81f, 27.67f), new CGPoint (11.34f, 27.75f), new CGPoint (11.06f, 27.75f));
                combinedShapePath.AddLineTo (new CGPoint (10.77f, 27.66f));
                combinedShapePath.AddCurveToPoint (new CGPoint (10f, 26.56f), new CGPoint (10.31f, 27.49f), new CGPoint (10f, 27.05f));
                combinedShapePath.AddCurveToPoint (new CGPoint (10f, 26.5f), new CGPoint (10f, 26.5f), new CGPoint (10f, 26.5f));
                combinedShapePath.AddLineTo (new CGPoint (10f, 26.5f));
                combinedShapePath.AddLineTo (new CGPoint (10f, 26.5f));
                combinedShapePath.AddLineTo (new CGPoint (10f, 26.44f));
                combinedShapePath.AddCurveToPoint (new CGPoint (10.77f, 25.34f), new CGPoint (10f, 25.95f), new CGPoint (10.31f, 25.51f));
                combinedShapePath.AddCurveToPoint (new CGPoint (11.89f, 25.25f), new CGPoint (11.06f, 25.25f), new CGPoint (11.34f, 25.25f));
                combinedShapePath.AddLineTo (new CGPoint (11.53f, 25.25f));
                combinedShapePath.AddLineTo (new CGPoint (11.64f, 25.25f));
                combinedShapePath.ClosePath ();
                // Inner edge of the frame, from x 6.29 to 33.71 and y 7.31 to 32.69. It starts on
                // the top edge and heads left, so on screen it is traced counter-clockwise,
                // opposite to the outer edge. The frame walls come out about 2.3 points thick.
                combinedShapePath.MoveTo (new CGPoint (31.43f, 7.31f));
                combinedShapePath.AddLineTo (new CGPoint (8.57f, 7.31f));
                // Inner corners curve over about 2.3 points in each direction, which is roughly
                // half the outer corner size, so the wall stays an even thickness around each
                // bend.
                combinedShapePath.AddCurveToPoint (new CGPoint (6.29f, 9.62f), new CGPoint (7.31f, 7.31f), new CGPoint (6.29f, 8.34f));
                combinedShapePath.AddLineTo (new CGPoint (6.29f, 30.38f));
                combinedShapePath.AddCurveToPoint (new CGPoint (8.57f, 32.69f), new CGPoint (6.29f, 31.66f), new CGPoint (7.31f, 32.69f));
                combinedShapePath.AddLineTo (new CGPoint (31.43f, 32.69f));
                combinedShapePath.AddCurveToPoint (new CGPoint (33.71f, 30.38f), new CGPoint (32.69f, 32.69f), new CGPoint (33.71f, 31.66f));
                combinedShapePath.AddLineTo (new CGPoint (33.71f, 9.62f));
                combinedShapePath.AddCurveToPoint (new CGPoint (31.43f, 7.31f), new CGPoint (33.71f, 8.34f), new CGPoint (32.69f, 7.31f));
                combinedShapePath.ClosePath ();
                // Outer edge of the frame, from x 4 to 36 and y 5 to 35. It starts on the right
                // side and heads down, so on screen it is traced clockwise, and its corners curve
                // over about 4.6 points.
                combinedShapePath.MoveTo (new CGPoint (36f, 9.62f));
                combinedShapePath.AddLineTo (new CGPoint (36f, 30.38f));
                combinedShapePath.AddCurveToPoint (new CGPoint (31.43f, 35f), new CGPoint (36f, 32.93f), new CGPoint (33.95f, 35f));
                combinedShapePath.AddLineTo (new CGPoint (8.57f, 35f));
                combinedShapePath.AddCurveToPoint (new CGPoint (4f, 30.38f), new CGPoint (6.05f, 35f), new CGPoint (4f, 32.93f));
                combinedShapePath.AddLineTo (new CGPoint (4f, 9.62f));
                // The top-left corner is split into two curves that meet at (6.38, 5.57). The
                // other three corners each use one curve.
                combinedShapePath.AddCurveToPoint (new CGPoint (6.38f, 5.57f), new CGPoint (4f, 7.87f), new CGPoint (4.96f, 6.35f));
                combinedShapePath.AddCurveToPoint (new CGPoint (8.57f, 5f), new CGPoint (7.03f, 5.2f), new CGPoint (7.78f, 5f));
                combinedShapePath.AddLineTo (new CGPoint (31.43f, 5f));
                combinedShapePath.AddCurveToPoint (new CGPoint (36f, 9.62f), new CGPoint (33.95f, 5f), new CGPoint (36f, 7.07f));
                combinedShapePath.ClosePath ();
                // SetFill changes the fill colour of the current context. That colour is part of
                // the graphics state saved earlier, so the restore below discards it.
                color.SetFill ();
                // The fill uses UIBezierPath's default nonzero winding rule, because the path does
                // not switch to even-odd. A point in the frame wall is inside only the clockwise
                // outer edge, giving winding 1, so it is filled. A point in the open interior is
                // inside both the outer and the counter-clockwise inner edge, which cancel to 0,
                // so it is left clear. A point on a bar adds the bar's own clockwise turn, so the
                // bars are filled.
                combinedShapePath.Fill ();
            }
            
            // Popping the saved state removes the translate, the scale and the fill colour. The
            // caller's context is then back as it was before this method ran, so later drawing in
            // it is not shifted or recoloured.
            c.RestoreState();
        }

        /// <summary>
        /// Convenience overload that forwards to the two-argument DrawSchedule_list_light, passing
        /// a frame at the origin that matches the 40×40 design size, along with AspectFit. Like the
        /// other drawing method, it is meant to run while a UIKit graphics context is current.
        /// </summary>
        public static void DrawSchedule_list_light () {
            DrawSchedule_list_light (new CGRect (0, 0, 40, 40), ResizingBehavior.AspectFit);
        }

	}
}
