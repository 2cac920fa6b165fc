/*
 * Draws a list-style icon, designed on a 40 by 40 canvas, into the current UIKit graphics context
 * and scales it to fit a frame the caller supplies. The drawing method saves the context state and
 * maps the design square onto the target with ResizingBehaviorApply. It then translates and scales
 * the transform so every hard-coded coordinate lands inside that frame, fills one compound Bezier
 * path in a single opaque colour, and restores the state. The path holds six rounded bars in three
 * rows, plus a rounded rectangular outline built from two rectangles wound in opposite directions.
 * A second, parameterless method passes a fixed 92 by 92 frame and aspect-fit behaviour to a
 * two-argument overload of the same name.
 */
using Foundation;
using UIKit;
using CoreGraphics;
using ObjCRuntime;

namespace Schedule.iOS.Schedule.Calendar.Utils
{
    public partial class ScheduleImageUtil: NSObject
    {
        /// <summary>
        /// Must be called while a UIKit graphics context is current, because everything is drawn
        /// into UIGraphics.GetCurrentContext. targetFrame is in that context's coordinates, and
        /// resizing decides how the 40 by 40 design square is fitted into it.
        /// </summary>
        public static void DrawSchedule_list_light(CGRect targetFrame, ScheduleImageUtil.ResizingBehavior resizing)
        {
            //// General Declarations
            var context = UIGraphics.GetCurrentContext();
            //// Resize To Target Frame
            context.SaveState();
            // The design canvas is the 40 by 40 square at the origin, and all path coordinates
            // below are in that space. Changing this rectangle without rescaling the points would
            // misplace the drawing.
            var resizedFrame = ResizingBehaviorApply(resizing, new CGRect(0, 0, 40, 40), targetFrame);
            // Translating before scaling means a design point p lands at resizedFrame's origin
            // plus p times the scale. For example, if resizedFrame is (10, 20, 80, 80), the scale
            // is 80 / 40 = 2 on both axes, and the design point (4, 5) lands at (10 + 8, 20 + 10)
            // = (18, 30).
            context.TranslateCTM(resizedFrame.X, resizedFrame.Y);
            // Both factors divide by 40 to match the design square. If resizedFrame is not square,
            // the x and y scales differ and the icon is stretched.
            context.ScaleCTM(resizedFrame.Width / 40f, resizedFrame.Height / 40f);


            //// Color Declarations
            var color = UIColor.FromRGBA(0.035f, 0.361f, 0.584f, 1.000f);

            //// Group 2
            {
                //// Bezier Drawing
                var bezierPath = new UIBezierPath();
                // First row, right bar: a horizontal pill from x 16 to 30 and y 12.25 to 14.75. It
                // is 14 wide and 2.5 tall, centred at y 13.5, with curved caps at both ends.
                bezierPath.MoveTo(new CGPoint(17.64f, 12.25f));
                bezierPath.AddLineTo(new CGPoint(28.47f, 12.25f));
                bezierPath.AddCurveToPoint(new CGPoint(29.19f, 12.33f), new CGPoint(28.66f, 12.25f), new CGPoint(28.94f, 12.25f));
                bezierPath.AddLineTo(new CGPoint(29.23f, 12.34f));
                bezierPath.AddCurveToPoint(new CGPoint(30f, 13.44f), new CGPoint(29.69f, 12.51f), new CGPoint(30f, 12.95f));
                // The zero-length curve and the repeated line segments to (30, 13.5) meet at the
                // cap's midpoint and add no area; they only split the cap into two halves.
                bezierPath.AddCurveToPoint(new CGPoint(30f, 13.5f), new CGPoint(30f, 13.5f), new CGPoint(30f, 13.5f));
                bezierPath.AddLineTo(new CGPoint(30f, 13.5f));
                bezierPath.AddLineTo(new CGPoint(30f, 13.5f));
                bezierPath.AddLineTo(new CGPoint(30f, 13.56f));
                bezierPath.AddCurveToPoint(new CGPoint(29.23f, 14.66f), new CGPoint(30f, 14.05f), new CGPoint(29.69f, 14.49f));
                bezierPath.AddCurveToPoint(new CGPoint(28.11f, 14.75f), new CGPoint(28.94f, 14.75f), new CGPoint(28.66f, 14.75f));
                bezierPath.AddLineTo(new CGPoint(17.53f, 14.75f));
                bezierPath.AddCurveToPoint(new CGPoint(16.81f, 14.67f), new CGPoint(17.34f, 14.75f), new CGPoint(17.06f, 14.75f));
                bezierPath.AddLineTo(new CGPoint(16.77f, 14.66f));
                bezierPath.AddCurveToPoint(new CGPoint(16f, 13.56f), new CGPoint(16.31f, 14.49f), new CGPoint(16f, 14.05f));
                bezierPath.AddCurveToPoint(new CGPoint(16f, 13.5f), new CGPoint(16f, 13.5f), new CGPoint(16f, 13.5f));
                bezierPath.AddLineTo(new CGPoint(16f, 13.5f));
                bezierPath.AddLineTo(new CGPoint(16f, 13.5f));
                bezierPath.AddLineTo(new CGPoint(16f, 13.44f));
                bezierPath.AddCurveToPoint(new CGPoint(16.77f, 12.34f), new CGPoint(16f, 12.95f), new CGPoint(16.31f, 12.51f));
                bezierPath.AddCurveToPoint(new CGPoint(17.89f, 12.25f), new CGPoint(17.06f, 12.25f), new CGPoint(17.34f, 12.25f));
                bezierPath.AddLineTo(new CGPoint(17.53f, 12.25f));
                bezierPath.AddLineTo(new CGPoint(17.64f, 12.25f));
                bezierPath.ClosePath();
                // First row, left bar: the same pill shape, but running only from x 10 to 14. This
                // leaves a 2-unit gap before the right bar starts at x 16.
                bezierPath.MoveTo(new CGPoint(11.64f, 12.25f));
                bezierPath.AddLineTo(new CGPoint(12.47f, 12.25f));
                bezierPath.AddCurveToPoint(new CGPoint(13.19f, 12.33f), new CGPoint(12.66f, 12.25f), new CGPoint(12.94f, 12.25f));
                bezierPath.AddLineTo(new CGPoint(13.23f, 12.34f));
                bezierPath.AddCurveToPoint(new CGPoint(14f, 13.44f), new CGPoint(13.69f, 12.51f), new CGPoint(14f, 12.95f));
                bezierPath.AddCurveToPoint(new CGPoint(14f, 13.5f), new CGPoint(14f, 13.5f), new CGPoint(14f, 13.5f));
                bezierPath.AddLineTo(new CGPoint(14f, 13.5f));
                bezierPath.AddLineTo(new CGPoint(14f, 13.5f));
                bezierPath.AddLineTo(new CGPoint(14f, 13.56f));
                bezierPath.AddCurveToPoint(new CGPoint(13.23f, 14.66f), new CGPoint(14f, 14.05f), new CGPoint(13.69f, 14.49f));
                bezierPath.AddCurveToPoint(new CGPoint(12.11f, 14.75f), new CGPoint(12.94f, 14.75f), new CGPoint(12.66f, 14.75f));
                bezierPath.AddLineTo(new CGPoint(11.53f, 14.75f));
                bezierPath.AddCurveToPoint(new CGPoint(10.81f, 14.67f), new CGPoint(11.34f, 14.75f), new CGPoint(11.06f, 14.75f));
                bezierPath.AddLineTo(new CGPoint(10.77f, 14.66f));
                bezierPath.AddCurveToPoint(new CGPoint(10f, 13.56f), new CGPoint(10.31f, 14.49f), new CGPoint(10f, 14.05f));
                bezierPath.AddCurveToPoint(new CGPoint(10f, 13.5f), new CGPoint(10f, 13.5f), new CGPoint(10f, 13.5f));
                bezierPath.AddLineTo(new CGPoint(10f, 13.5f));
                bezierPath.AddLineTo(new CGPoint(10f, 13.5f));
                bezierPath.AddLineTo(new CGPoint(10f, 13.44f));
                bezierPath.AddCurveToPoint(new CGPoint(10.77f, 12.34f), new CGPoint(10f, 12.95f), new CGPoint(10.31f, 12.51f));
                bezierPath.AddCurveToPoint(new CGPoint(11.89f, 12.25f), new CGPoint(11.06f, 12.25f), new CGPoint(11.34f, 12.25f));
                bezierPath.AddLineTo(new CGPoint(11.53f, 12.25f));
                bezierPath.AddLineTo(new CGPoint(11.64f, 12.25f));
                bezierPath.ClosePath();
                // Second row, right bar: the first row's right bar shifted down 6.5 units, now
                // spanning y 18.75 to 21.25 and centred at y 20.
                bezierPath.MoveTo(new CGPoint(17.64f, 18.75f));
                bezierPath.AddLineTo(new CGPoint(28.47f, 18.75f));
                bezierPath.AddCurveToPoint(new CGPoint(29.19f, 18.83f), new CGPoint(28.66f, 18.75f), new CGPoint(28.94f, 18.75f));
                bezierPath.AddLineTo(new CGPoint(29.23f, 18.84f));
                bezierPath.AddCurveToPoint(new CGPoint(30f, 19.94f), new CGPoint(29.69f, 19.01f), new CGPoint(30f, 19.45f));
                bezierPath.AddCurveToPoint(new CGPoint(30f, 20f), new CGPoint(30f, 20f), new CGPoint(30f, 20f));
                bezierPath.AddLineTo(new CGPoint(30f, 20f));
                bezierPath.AddLineTo(new CGPoint(30f, 20f));
                bezierPath.AddLineTo(new CGPoint(30f, 20.06f));
                bezierPath.AddCurveToPoint(new CGPoint(29.23f, 21.16f), new CGPoint(30f, 20.55f), new CGPoint(29.69f, 20.99f));
                bezierPath.AddCurveToPoint(new CGPoint(28.11f, 21.25f), new CGPoint(28.94f, 21.25f), new CGPoint(28.66f, 21.25f));
                bezierPath.AddLineTo(new CGPoint(17.53f, 21.25f));
                bezierPath.AddCurveToPoint(new CGPoint(16.81f, 21.17f), new CGPoint(17.34f, 21.25f), new CGPoint(17.06f, 21.25f));
                bezierPath.AddLineTo(new CGPoint(16.77f, 21.16f));
                bezierPath.AddCurveToPoint(new CGPoint(16f, 20.06f), new CGPoint(16.31f, 20.99f), new CGPoint(16f, 20.55f));
                bezierPath.AddCurveToPoint(new CGPoint(16f, 20f), new CGPoint(16f, 20f), new CGPoint(16f, 20f));
                bezierPath.AddLineTo(new CGPoint(16f, 20f));
                bezierPath.AddLineTo(new CGPoint(16f, 20f));
                bezierPath.AddLineTo(new CGPoint(16f, 19.94f));
                bezierPath.AddCurveToPoint(new CGPoint(16.77f, 18.84f), new CGPoint(16f, 19.45f), new CGPoint(16.31f, 19.01f));
                bezierPath.AddCurveToPoint(new CGPoint(17.89f, 18.75f), new CGPoint(17.06f, 18.75f), new CGPoint(17.34f, 18.75f));
                bezierPath.AddLineTo(new CGPoint(17.53f, 18.75f));
                bezierPath.AddLineTo(new CGPoint(17.64f, 18.75f));
                bezierPath.ClosePath();
                // Second row, left bar: the short x 10 to 14 pill, also centred at y 20.
                bezierPath.MoveTo(new CGPoint(11.64f, 18.75f));
                bezierPath.AddLineTo(new CGPoint(12.47f, 18.75f));
                bezierPath.AddCurveToPoint(new CGPoint(13.19f, 18.83f), new CGPoint(12.66f, 18.75f), new CGPoint(12.94f, 18.75f));
                bezierPath.AddLineTo(new CGPoint(13.23f, 18.84f));
                bezierPath.AddCurveToPoint(new CGPoint(14f, 19.94f), new CGPoint(13.69f, 19.01f), new CGPoint(14f, 19.45f));
                bezierPath.AddCurveToPoint(new CGPoint(14f, 20f), new CGPoint(14f, 20f), new CGPoint(14f, 20f));
                bezierPath.AddLineTo(new CGPoint(14f, 20f));
                bezierPath.AddLineTo(new CGPoint(14f, 20f));
                bezierPath.AddLineTo(new CGPoint(14f, 20.06f));
                bezierPath.AddCurveToPoint(new CGPoint(13.23f, 21.16f), new CGPoint(14f, 20.55f), new CGPoint(13.69f, 20.99f));
                bezierPath.AddCurveToPoint(new CGPoint(12.11f, 21.25f), new CGPoint(12.94f, 21.25f), new CGPoint(12.66f, 21.25f));
                bezierPath.AddLineTo(new CGPoint(11.53f, 21.25f));
                bezierPath.AddCurveToPoint(new CGPoint(10.81f, 21.17f), new CGPoint(11.34f, 21.25f), new CGPoint(11.06f, 21.25f));
                bezierPath.AddLineTo(new CGPoint(10.77f, 21.16f));
                bezierPath.AddCurveToPoint(new CGPoint(10f, 20.06f), new CGPoint(10.31f, 20.99f), new CGPoint(10f, 20.55f));
                bezierPath.AddCurveToPoint(new CGPoint(10f, 20f), new CGPoint(10f, 20f), new CGPoint(10f, 20f));
                bezierPath.AddLineTo(new CGPoint(10f, 20f));
                bezierPath.AddLineTo(new CGPoint(10f, 20f));
                bezierPath.AddLineTo(new CGPoint(10f, 19.94f));
                bezierPath.AddCurveToPoint(new CGPoint(10.77f, 18.84f), new CGPoint(10f, 19.45f), new CGPoint(10.31f, 19.01f));
                bezierPath.AddCurveToPoint(new CGPoint(11.89f, 18.75f), new CGPoint(11.06f, 18.75f), new CGPoint(11.34f, 18.75f));
                bezierPath.AddLineTo(new CGPoint(11.53f, 18.75f));
                bezierPath.AddLineTo(new CGPoint(11.64f, 18.75f));
                bezierPath.ClosePath();
                // Third row, right bar: shifted down another 6.5 units and centred at y 26.5. The
                // three rows therefore sit at 13.5, 20 and 26.5, evenly spaced.
                bezierPath.MoveTo(new CGPoint(17.64f, 25.25f));
                bezierPath.AddLineTo(new CGPoint(28.47f, 25.25f));
                bezierPath.AddCurveToPoint(new CGPoint(29.19f, 25.33f), new CGPoint(28.66f, 25.25f), new CGPoint(28.94f, 25.25f));
                bezierPath.AddLineTo(new CGPoint(29.23f, 25.34f));
                bezierPath.AddCurveToPoint(new CGPoint(30f, 26.44f), new CGPoint(29.69f, 25.51f), new CGPoint(30f, 25.95f));
                bezierPath.AddCurveToPoint(new CGPoint(30f, 26.5f), new CGPoint(30f, 26.5f), new CGPoint(30f, 26.5f));
                bezierPath.AddLineTo(new CGPoint(30f, 26.5f));
                bezierPath.AddLineTo(new CGPoint(30f, 26.5f));
                bezierPath.AddLineTo(new CGPoint(30f, 26.56f));
                bezierPath.AddCurveToPoint(new CGPoint(29.23f, 27.66f), new CGPoint(30f, 27.05f), new CGPoint(29.69f, 27.49f));
                bezierPath.AddCurveToPoint(new CGPoint(28.11f, 27.75f), new CGPoint(28.94f, 27.75f), new CGPoint(28.66f, 27.75f));
                bezierPath.AddLineTo(new CGPoint(17.53f, 27.75f));
                bezierPath.AddCurveToPoint(new CGPoint(16.81f, 27.67f), new CGPoint(17.34f, 27.75f), new CGPoint(17.06f, 27.75f));
                bezierPath.AddLineTo(new CGPoint(16.77f, 27.66f));
                bezierPath.AddCurveToPoint(new CGPoint(16f, 26.56f), new CGPoint(16.31f, 27.49f), new CGPoint(16f, 27.05f));
                bezierPath.AddCurveToPoint(new CGPoint(16f, 26.5f), new CGPoint(16f, 26.5f), new CGPoint(16f, 26.5f));
                bezierPath.AddLineTo(new CGPoint(16f, 26.5f));
                bezierPath.AddLineTo(new CGPoint(16f, 26.5f));
                bezierPath.AddLineTo(new CGPoint(16f, 26.44f));
                bezierPath.AddCurveToPoint(new CGPoint(16.77f, 25.34f), new CGPoint(16f, 25.95f), new CGPoint(16.31f, 25.51f));
                bezierPath.AddCurveToPoint(new CGPoint(17.89f, 25.25f), new CGPoint(17.06f, 25.25f), new CGPoint(17.34f, 25.25f));
                bezierPath.AddLineTo(new CGPoint(17.53f, 25.25f));
                bezierPath.AddLineTo(new CGPoint(17.64f, 25.25f));
                bezierPath.ClosePath();
                // Third row, left bar: the short pill centred at y 26.5. It is the last of the six
                // bars.
                bezierPath.MoveTo(new CGPoint(11.64f, 25.25f));
                bezierPath.AddLineTo(new CGPoint(12.47f, 25.25f));
                bezierPath.AddCurveToPoint(new CGPoint(13.19f, 25.33f), new CGPoint(12.66f, 25.25f), new CGPoint(12.94f, 25.25f));
                bezierPath.AddLineTo(new CGPoint(13.23f, 25.34f));
                bezierPath.AddCurveToPoint(new CGPoint(14f, 26.44f), new CGPoint(13.69f, 25.51f), new CGPoint(14f, 25.95f));
                bezierPath.AddCurveToPoint(new CGPoint(14f, 26.5f), new CGPoint(14f, 26.5f), new CGPoint(14f, 26.5f));
                bezierPath.AddLineTo(new CGPoint(14f, 26.5f));
                bezierPath.AddLineTo(new CGPoint(14f, 26.5f));
                bezierPath.AddLineTo(new CGPoint(14f, 26.56f));
                bezierPath.AddCurveToPoint(new CGPoint(13.23f, 27.66f), new CGPoint(14f, 27.05f), new CGPoint(13.69f, 27.49f));
                bezierPath.AddCurveToPoint(new CGPoint(12.11f, 27.75f), new CGPoint(12.94f, 27.75f), new CGPoint(12.66f, 27.75f));
                bezierPath.AddLineTo(new CGPoint(11.53f, 27.75f));
                bezierPath.AddCurveToPoint(new CGPoint(10.81f, 27.67f), new CGPoint(11.34f, 27.75f), new CGPoint(11.06f, 27.75f));
                bezierPath.AddLineTo(new CGPoint(10.77f, 27.66f));
                bezierPath.AddCurveToPoint(new CGPoint(10f, 26.56f), new CGPoint(10.31f, 27.49f), new CGPoint(10f, 27.05f));
                bezierPath.AddCurveToPoint(new CGPoint(10f, 26.5f), new CGPoint(10f, 26.5f), new CGPoint(10f, 26.5f));
                bezierPath.AddLineTo(new CGPoint(10f, 26.5f));
                bezierPath.AddLineTo(new CGPoint(10f, 26.5f));
                bezierPath.AddLineTo(new CGPoint(10f, 26.44f));
                bezierPath.AddCurveToPoint(new CGPoint(10.77f, 25.34f), new CGPoint(10f, 25.95f), new CGPoint(10.31f, 25.51f));
                bezierPath.AddCurveToPoint(new CGPoint(11.89f, 25.25f), new CGPoint(11.06f, 25.25f), new CGPoint(11.34f, 25.25f));
                bezierPath.AddLineTo(new CGPoint(11.53f, 25.25f));
                bezierPath.AddLineTo(new CGPoint(11.64f, 25.25f));
                bezierPath.ClosePath();
                // Inner edge of the frame: a rounded rectangle from (6.29, 7.31) to (33.71, 32.69)
                // with a corner radius of about 2.3. It is traced along the top edge from right to
                // left and then down the left side, the opposite direction to the outer edge that
                // follows.
                bezierPath.MoveTo(new CGPoint(31.43f, 7.31f));
                bezierPath.AddLineTo(new CGPoint(8.57f, 7.31f));
                bezierPath.AddCurveToPoint(new CGPoint(6.29f, 9.62f), new CGPoint(7.31f, 7.31f), new CGPoint(6.29f, 8.34f));
                bezierPath.AddLineTo(new CGPoint(6.29f, 30.38f));
                bezierPath.AddCurveToPoint(new CGPoint(8.57f, 32.69f), new CGPoint(6.29f, 31.66f), new CGPoint(7.31f, 32.69f));
                bezierPath.AddLineTo(new CGPoint(31.43f, 32.69f));
                bezierPath.AddCurveToPoint(new CGPoint(33.71f, 30.38f), new CGPoint(32.69f, 32.69f), new CGPoint(33.71f, 31.66f));
                bezierPath.AddLineTo(new CGPoint(33.71f, 9.62f));
                bezierPath.AddCurveToPoint(new CGPoint(31.43f, 7.31f), new CGPoint(33.71f, 8.34f), new CGPoint(32.69f, 7.31f));
                bezierPath.ClosePath();
                // Outer edge of the frame: a rounded rectangle from (4, 5) to (36, 35) with a
                // corner radius of about 4.6, traced down the right side first. Because it winds
                // opposite to the inner edge, the area between them gets a winding count of one
                // and the area inside gets zero. This leaves a ring about 2.3 units thick, and the
                // bars inside it still count as filled.
                bezierPath.MoveTo(new CGPoint(36f, 9.62f));
                bezierPath.AddLineTo(new CGPoint(36f, 30.38f));
                bezierPath.AddCurveToPoint(new CGPoint(31.43f, 35f), new CGPoint(36f, 32.93f), new CGPoint(33.95f, 35f));
                bezierPath.AddLineTo(new CGPoint(8.57f, 35f));
                bezierPath.AddCurveToPoint(new CGPoint(4f, 30.38f), new CGPoint(6.05f, 35f), new CGPoint(4f, 32.93f));
                bezierPath.AddLineTo(new CGPoint(4f, 9.62f));
                bezierPath.AddCurveToPoint(new CGPoint(6.27f, 5.62f), new CGPoint(4f, 7.91f), new CGPoint(4.91f, 6.42f));
                bezierPath.AddCurveToPoint(new CGPoint(8.57f, 5f), new CGPoint(6.95f, 5.23f), new CGPoint(7.73f, 5f));
                bezierPath.AddLineTo(new CGPoint(31.43f, 5f));
                bezierPath.AddCurveToPoint(new CGPoint(36f, 9.62f), new CGPoint(33.95f, 5f), new CGPoint(36f, 7.07f));
                bezierPath.ClosePath();
                // UsesEvenOddFillRule is never set, so Fill uses the nonzero winding rule. If
                // either frame subpath is reversed, both edges wind the same way and the whole
                // inside of the frame fills solid.
                color.SetFill();
                bezierPath.Fill();
            }
            // Matches the SaveState above and gives the caller back its original transform and
            // fill colour. Any return added between the two calls would also need to restore the
            // state.
            context.RestoreState();
        }

        /// <summary>
        /// Convenience overload with no arguments. It draws into a 92 by 92 frame at the origin of
        /// the current context, fitted with AspectFit, so a graphics context must already be
        /// current.
        /// </summary>
        public static void DrawSwitch_schedule_deprecated()
        {
            // The CGRect and ResizingBehavior arguments select the two-argument overload, so this
            // call does not recurse into the parameterless method.
            DrawSwitch_schedule_deprecated(new CGRect(0f, 0f, 92, 92f), ResizingBehavior.AspectFit);
        }
    }
}
