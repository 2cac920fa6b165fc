/*
 * Draws a blue calendar-type icon into the current UIKit graphics context, scaled from a fixed 40
 * by 41 design space into a frame the caller supplies. DrawCalType_On_Light builds one compound
 * path: an outer rounded rectangle with three dots and three bars inside. It fills that path with
 * SEBlueColor and undoes every context change before returning. The parameterless
 * DrawSwipe_On_Light passes the design rectangle and AspectFit to its two-argument overload. Both
 * methods need a graphics context to be current when they are called, as inside a view's draw pass
 * or an image renderer block.
 */
using CoreGraphics;
using Foundation;
using System.Runtime.InteropServices;
using UIKit;

namespace Schedule.iOS.Schedule.Calendar.Utils
{
    public partial class ScheduleImageUtil : NSObject
    {
        /// <summary>
        /// Renders the icon so that its 40 by 41 design box fits targetFrame according to resizing.
        /// Every path coordinate below is in that design box, not in view points.
        /// </summary>
        public static void DrawCalType_On_Light(CGRect targetFrame, ResizingBehavior resizing)
        {
            // The drawing goes into whatever context UIKit currently has, so the caller must
            // already be inside a drawing scope.
            CGContext context = UIGraphics.GetCurrentContext();
            // Saving here pairs with RestoreState at the end, so the translate, scale and fill
            // color set below do not leak into the caller's later drawing.
            context.SaveState();
            // ResizingBehaviorApply works out where the 40 by 41 design rectangle should sit
            // inside targetFrame. The design size here must match the divisors passed to ScaleCTM.
            CGRect resizedFrame = ResizingBehaviorApply(resizing, new CGRect(0, 0, 40, 41), targetFrame);
            context.TranslateCTM(resizedFrame.X, resizedFrame.Y);
            // Because the translate is concatenated before the scale, a design point is scaled
            // first and then offset. For example, if resizedFrame comes back as 80 by 82 at (10,
            // 10), both factors are 2 and the design point (7.53, 6.2) lands at (25.06, 22.4).
            context.ScaleCTM(resizedFrame.Width / (NFloat)40, resizedFrame.Height / (NFloat)41);

            // All seven closed subpaths go into this single path, so one Fill call paints them
            // together and their winding directions interact.
            var bezierPath = new UIBezierPath();
            // First of three dots in a column at x 13.1. Each dot is built from eight curves
            // around a center near (13.1, 12.51), with a radius of about 0.94 design units.
            bezierPath.MoveTo(new CGPoint(13.1f, 13.84f));
            bezierPath.AddCurveToPoint(new CGPoint(12.16f, 13.45f), new CGPoint(12.74f, 13.84f), new CGPoint(12.43f, 13.71f));
            bezierPath.AddCurveToPoint(new CGPoint(11.77f, 12.51f), new CGPoint(11.9f, 13.18f), new CGPoint(11.77f, 12.87f));
            bezierPath.AddCurveToPoint(new CGPoint(12.16f, 11.57f), new CGPoint(11.77f, 12.15f), new CGPoint(11.9f, 11.84f));
            bezierPath.AddCurveToPoint(new CGPoint(13.1f, 11.17f), new CGPoint(12.43f, 11.3f), new CGPoint(12.74f, 11.17f));
            bezierPath.AddCurveToPoint(new CGPoint(14.04f, 11.56f), new CGPoint(13.46f, 11.17f), new CGPoint(13.78f, 11.3f));
            bezierPath.AddCurveToPoint(new CGPoint(14.44f, 12.51f), new CGPoint(14.31f, 11.83f), new CGPoint(14.44f, 12.14f));
            bezierPath.AddCurveToPoint(new CGPoint(14.04f, 13.45f), new CGPoint(14.44f, 12.88f), new CGPoint(14.31f, 13.19f));
            bezierPath.AddCurveToPoint(new CGPoint(13.1f, 13.84f), new CGPoint(13.78f, 13.71f), new CGPoint(13.46f, 13.84f));
            bezierPath.ClosePath();
            // Second dot, centered about 4.3 units lower at y 16.82.
            bezierPath.MoveTo(new CGPoint(13.1f, 18.16f));
            bezierPath.AddCurveToPoint(new CGPoint(12.15f, 17.77f), new CGPoint(12.73f, 18.16f), new CGPoint(12.41f, 18.03f));
            bezierPath.AddCurveToPoint(new CGPoint(11.77f, 16.82f), new CGPoint(11.9f, 17.51f), new CGPoint(11.77f, 17.19f));
            bezierPath.AddCurveToPoint(new CGPoint(12.15f, 15.89f), new CGPoint(11.77f, 16.46f), new CGPoint(11.9f, 16.15f));
            bezierPath.AddCurveToPoint(new CGPoint(13.1f, 15.51f), new CGPoint(12.41f, 15.64f), new CGPoint(12.73f, 15.51f));
            bezierPath.AddCurveToPoint(new CGPoint(14.04f, 15.89f), new CGPoint(13.47f, 15.51f), new CGPoint(13.78f, 15.64f));
            bezierPath.AddCurveToPoint(new CGPoint(14.44f, 16.82f), new CGPoint(14.31f, 16.14f), new CGPoint(14.44f, 16.45f));
            bezierPath.AddCurveToPoint(new CGPoint(14.04f, 17.77f), new CGPoint(14.44f, 17.19f), new CGPoint(14.31f, 17.51f));
            bezierPath.AddCurveToPoint(new CGPoint(13.1f, 18.16f), new CGPoint(13.78f, 18.03f), new CGPoint(13.46f, 18.16f));
            bezierPath.ClosePath();
            // Third dot, centered at y 21.35.
            bezierPath.MoveTo(new CGPoint(13.1f, 22.69f));
            bezierPath.AddCurveToPoint(new CGPoint(12.16f, 22.29f), new CGPoint(12.74f, 22.69f), new CGPoint(12.43f, 22.56f));
            bezierPath.AddCurveToPoint(new CGPoint(11.77f, 21.35f), new CGPoint(11.9f, 22.02f), new CGPoint(11.77f, 21.71f));
            bezierPath.AddCurveToPoint(new CGPoint(12.16f, 20.41f), new CGPoint(11.77f, 20.99f), new CGPoint(11.9f, 20.68f));
            bezierPath.AddCurveToPoint(new CGPoint(13.1f, 20.02f), new CGPoint(12.43f, 20.15f), new CGPoint(12.74f, 20.02f));
            bezierPath.AddCurveToPoint(new CGPoint(14.04f, 20.41f), new CGPoint(13.46f, 20.02f), new CGPoint(13.78f, 20.15f));
            bezierPath.AddCurveToPoint(new CGPoint(14.44f, 21.35f), new CGPoint(14.31f, 20.67f), new CGPoint(14.44f, 20.98f));
            bezierPath.AddCurveToPoint(new CGPoint(14.04f, 22.3f), new CGPoint(14.44f, 21.72f), new CGPoint(14.31f, 22.03f));
            bezierPath.AddCurveToPoint(new CGPoint(13.1f, 22.69f), new CGPoint(13.78f, 22.56f), new CGPoint(13.46f, 22.69f));
            bezierPath.ClosePath();
            // First of three bars, each level with its dot, 1.85 units tall and spanning x 16.21
            // to 26.76. Each bar starts at its lower-left point and rounds the left end with four
            // curves. It then runs along the top edge to x 25.85, rounds the right end and returns
            // along the bottom edge.
            bezierPath.MoveTo(new CGPoint(17.14f, 13.44f));
            bezierPath.AddCurveToPoint(new CGPoint(16.48f, 13.16f), new CGPoint(16.89f, 13.44f), new CGPoint(16.67f, 13.35f));
            bezierPath.AddCurveToPoint(new CGPoint(16.21f, 12.51f), new CGPoint(16.3f, 12.98f), new CGPoint(16.21f, 12.76f));
            bezierPath.AddCurveToPoint(new CGPoint(16.48f, 11.86f), new CGPoint(16.21f, 12.26f), new CGPoint(16.3f, 12.04f));
            bezierPath.AddCurveToPoint(new CGPoint(17.14f, 11.59f), new CGPoint(16.67f, 11.68f), new CGPoint(16.89f, 11.59f));
            bezierPath.AddLineTo(new CGPoint(25.85f, 11.59f));
            bezierPath.AddCurveToPoint(new CGPoint(26.49f, 11.86f), new CGPoint(26.1f, 11.59f), new CGPoint(26.31f, 11.68f));
            bezierPath.AddCurveToPoint(new CGPoint(26.76f, 12.51f), new CGPoint(26.67f, 12.04f), new CGPoint(26.76f, 12.26f));
            bezierPath.AddCurveToPoint(new CGPoint(26.49f, 13.16f), new CGPoint(26.76f, 12.76f), new CGPoint(26.67f, 12.98f));
            bezierPath.AddCurveToPoint(new CGPoint(25.85f, 13.44f), new CGPoint(26.31f, 13.35f), new CGPoint(26.1f, 13.44f));
            bezierPath.AddLineTo(new CGPoint(17.14f, 13.44f));
            bezierPath.ClosePath();
            // Second bar, level with the second dot at y 16.82.
            bezierPath.MoveTo(new CGPoint(17.14f, 17.74f));
            bezierPath.AddCurveToPoint(new CGPoint(16.48f, 17.47f), new CGPoint(16.88f, 17.74f), new CGPoint(16.66f, 17.65f));
            bezierPath.AddCurveToPoint(new CGPoint(16.21f, 16.82f), new CGPoint(16.3f, 17.3f), new CGPoint(16.21f, 17.08f));
            bezierPath.AddCurveToPoint(new CGPoint(16.48f, 16.17f), new CGPoint(16.21f, 16.57f), new CGPoint(16.3f, 16.35f));
            bezierPath.AddCurveToPoint(new CGPoint(17.14f, 15.91f), new CGPoint(16.66f, 16f), new CGPoint(16.88f, 15.91f));
            bezierPath.AddLineTo(new CGPoint(25.85f, 15.91f));
            bezierPath.AddCurveToPoint(new CGPoint(26.5f, 16.17f), new CGPoint(26.11f, 15.91f), new CGPoint(26.33f, 16f));
            bezierPath.AddCurveToPoint(new CGPoint(26.76f, 16.82f), new CGPoint(26.68f, 16.35f), new CGPoint(26.76f, 16.57f));
            bezierPath.AddCurveToPoint(new CGPoint(26.5f, 17.47f), new CGPoint(26.76f, 17.08f), new CGPoint(26.68f, 17.3f));
            bezierPath.AddCurveToPoint(new CGPoint(25.85f, 17.74f), new CGPoint(26.33f, 17.65f), new CGPoint(26.11f, 17.74f));
            bezierPath.AddLineTo(new CGPoint(17.14f, 17.74f));
            bezierPath.ClosePath();
            // Third bar, level with the third dot at y 21.35.
            bezierPath.MoveTo(new CGPoint(17.14f, 22.27f));
            bezierPath.AddCurveToPoint(new CGPoint(16.48f, 22f), new CGPoint(16.89f, 22.27f), new CGPoint(16.67f, 22.18f));
            bezierPath.AddCurveToPoint(new CGPoint(16.21f, 21.35f), new CGPoint(16.3f, 21.82f), new CGPoint(16.21f, 21.6f));
            bezierPath.AddCurveToPoint(new CGPoint(16.48f, 20.7f), new CGPoint(16.21f, 21.1f), new CGPoint(16.3f, 20.88f));
            bezierPath.AddCurveToPoint(new CGPoint(17.14f, 20.44f), new CGPoint(16.66f, 20.53f), new CGPoint(16.88f, 20.44f));
            bezierPath.AddLineTo(new CGPoint(25.85f, 20.44f));
            bezierPath.AddCurveToPoint(new CGPoint(26.5f, 20.7f), new CGPoint(26.11f, 20.44f), new CGPoint(26.33f, 20.53f));
            bezierPath.AddCurveToPoint(new CGPoint(26.76f, 21.35f), new CGPoint(26.68f, 20.88f), new CGPoint(26.76f, 21.1f));
            bezierPath.AddCurveToPoint(new CGPoint(26.49f, 22f), new CGPoint(26.76f, 21.6f), new CGPoint(26.67f, 21.82f));
            bezierPath.AddCurveToPoint(new CGPoint(25.85f, 22.27f), new CGPoint(26.31f, 22.18f), new CGPoint(26.1f, 22.27f));
            bezierPath.AddLineTo(new CGPoint(17.14f, 22.27f));
            bezierPath.ClosePath();
            // Outer rounded rectangle spanning x 7.53 to 31 and y 6.2 to 36, with corners of about
            // 4.4 units. It starts at the lower-left and runs along the bottom edge first.
            bezierPath.MoveTo(new CGPoint(7.53f, 31.56f));
            bezierPath.AddCurveToPoint(new CGPoint(8.64f, 34.88f), new CGPoint(7.53f, 33.03f), new CGPoint(7.9f, 34.14f));
            bezierPath.AddCurveToPoint(new CGPoint(11.92f, 36f), new CGPoint(9.38f, 35.62f), new CGPoint(10.47f, 36f));
            bezierPath.AddLineTo(new CGPoint(26.61f, 36f));
            bezierPath.AddCurveToPoint(new CGPoint(29.9f, 34.88f), new CGPoint(28.07f, 36f), new CGPoint(29.16f, 35.62f));
            bezierPath.AddCurveToPoint(new CGPoint(31f, 31.56f), new CGPoint(30.63f, 34.14f), new CGPoint(31f, 33.03f));
            bezierPath.AddLineTo(new CGPoint(31f, 10.64f));
            bezierPath.AddCurveToPoint(new CGPoint(29.9f, 7.32f), new CGPoint(31f, 9.17f), new CGPoint(30.63f, 8.07f));
            bezierPath.AddCurveToPoint(new CGPoint(26.61f, 6.2f), new CGPoint(29.16f, 6.57f), new CGPoint(28.07f, 6.2f));
            bezierPath.AddLineTo(new CGPoint(11.92f, 6.2f));
            bezierPath.AddCurveToPoint(new CGPoint(8.64f, 7.32f), new CGPoint(10.47f, 6.2f), new CGPoint(9.38f, 6.57f));
            bezierPath.AddCurveToPoint(new CGPoint(7.53f, 10.64f), new CGPoint(7.9f, 8.07f), new CGPoint(7.53f, 9.17f));
            bezierPath.AddLineTo(new CGPoint(7.53f, 31.56f));
            bezierPath.ClosePath();
            // The outer outline runs in the opposite direction from the dots and bars. Under
            // UIBezierPath's default nonzero winding rule, the inner shapes are therefore left
            // unfilled and show through as cut-outs. Redrawing any inner shape in the outline's
            // direction would make it fill solid.
            SEBlueColor.SetFill();
            // Fill paints with the color just set on the current context; RestoreState below
            // reverts that color.
            bezierPath.Fill();

            // Restores the transform and fill color saved above. Any early return added between
            // SaveState and here would leave the caller's context scaled and tinted.
            context.RestoreState();
        }

        /// <summary>
        /// Uses the 40 by 41 design rectangle at the origin as the target and AspectFit as the
        /// behavior, handing both to the two-argument DrawSwipe_On_Light overload.
        /// </summary>
        public static void DrawSwipe_On_Light()
        {
            DrawSwipe_On_Light(new CGRect(0, 0, 40, 41), ResizingBehavior.AspectFit);
        }
    }
}
