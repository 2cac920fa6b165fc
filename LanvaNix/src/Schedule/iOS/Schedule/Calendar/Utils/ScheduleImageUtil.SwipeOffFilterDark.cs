/*
 * Renders fixed vector icons with UIKit and Core Graphics straight into whatever graphics context
 * is current, creating or returning no image objects. Each two-argument method saves the context
 * state and maps its fixed design box onto the caller's frame through ResizingBehaviorApply. It
 * then builds one UIBezierPath from hard-coded control points, fills it with a single solid color
 * and restores the state. The parameterless methods only forward a 40 by 40 frame at the origin
 * and ResizingBehavior.AspectFit to their two-argument overloads. Callers must already have a
 * current context, for example inside a view's Draw override or an image renderer block.
 */
using CoreGraphics;
using Foundation;

using Microsoft.Maui.Controls.PlatformConfiguration;

using UIKit;

namespace Schedule.iOS.Schedule.Calendar.Utils
{
    public partial class ScheduleImageUtil : NSObject
    {
        /// <summary>
        /// Draws a black glyph designed in a 40 by 41 point box, scaled into targetFrame according
        /// to resizing. Its design height is 41, not 40 as for the filter icons, so the
        /// ResizingBehaviorApply rectangle and the vertical scale divisor must both stay 41 unless
        /// the path is redrawn.
        /// </summary>
        public static void DrawSwipe_Off_Light(CGRect targetFrame, ResizingBehavior resizing)
        {
            // UIGraphics.GetCurrentContext returns null when no context is active, and the
            // SaveState call below would then throw; the method has no fallback for that case.
            CGContext c = UIGraphics.GetCurrentContext();
            // Saving first lets RestoreState at the end undo the translate, the scale and the fill
            // color set below, so the caller's context comes back as it was. Every SaveState needs
            // its matching RestoreState on each way out of the method.
            c.SaveState();

            // ResizingBehaviorApply yields the rectangle inside targetFrame that the 40 by 41
            // design should occupy, and the two CTM calls below turn that rectangle into a
            // transform.
            CGRect resizedFrame = ResizingBehaviorApply(resizing, new CGRect(0, 0, 40, 41), targetFrame);
            // Translation comes before scaling so the offset stays in target units; in the other
            // order the offset would itself be multiplied by the scale. Example: a resizedFrame of
            // (10, 5, 80, 82) gives a scale of 2 on both axes, so design point (24.86, 37.81)
            // lands at (10 + 49.72, 5 + 75.62) = (59.72, 80.62).
            c.TranslateCTM(resizedFrame.X, resizedFrame.Y);
            // Width and height are scaled separately, so a resized frame whose aspect ratio
            // differs from 40:41 stretches the glyph unevenly.
            c.ScaleCTM(resizedFrame.Width / 40, resizedFrame.Height / 41);

            // Components are floats from 0 to 1, giving opaque black.
            UIColor customColor = UIColor.FromRGBA(0.000f, 0.000f, 0.000f, 1.000f);

            // One path holds four closed subpaths, which are painted together by a single Fill
            // call and so share the one fill color.
            UIBezierPath bezier4Path = new UIBezierPath();
            // First subpath is the outer contour, starting and ending at (24.86, 37.81). Because
            // the last curve ends exactly at this MoveTo point, ClosePath adds no visible segment.
            bezier4Path.MoveTo(new CGPoint(24.86f, 37.81f));
            bezier4Path.AddCurveToPoint(new CGPoint(30.51f, 36.18f), new CGPoint(27.03f, 37.72f), new CGPoint(28.92f, 37.18f));
            bezier4Path.AddCurveToPoint(new CGPoint(34.17f, 32.02f), new CGPoint(32.11f, 35.18f), new CGPoint(33.33f, 33.8f));
            bezier4Path.AddCurveToPoint(new CGPoint(35.33f, 25.73f), new CGPoint(35.02f, 30.25f), new CGPoint(35.4f, 28.15f));
            bezier4Path.AddLineTo(new CGPoint(35.24f, 22.25f));
            bezier4Path.AddCurveToPoint(new CGPoint(33.91f, 18.14f), new CGPoint(35.18f, 20.48f), new CGPoint(34.74f, 19.11f));
            bezier4Path.AddCurveToPoint(new CGPoint(30.54f, 16.74f), new CGPoint(33.09f, 17.17f), new CGPoint(31.96f, 16.7f));
            bezier4Path.AddCurveToPoint(new CGPoint(29.55f, 15.45f), new CGPoint(30.34f, 16.18f), new CGPoint(30.01f, 15.75f));
            bezier4Path.AddCurveToPoint(new CGPoint(27.89f, 15.03f), new CGPoint(29.09f, 15.15f), new CGPoint(28.53f, 15.01f));
            bezier4Path.AddCurveToPoint(new CGPoint(26.63f, 15.29f), new CGPoint(27.48f, 15.05f), new CGPoint(27.05f, 15.13f));
            bezier4Path.AddCurveToPoint(new CGPoint(25.56f, 13.88f), new CGPoint(26.4f, 14.68f), new CGPoint(26.05f, 14.21f));
            bezier4Path.AddCurveToPoint(new CGPoint(23.84f, 13.43f), new CGPoint(25.07f, 13.55f), new CGPoint(24.5f, 13.4f));
            bezier4Path.AddCurveToPoint(new CGPoint(22.88f, 13.61f), new CGPoint(23.51f, 13.43f), new CGPoint(23.19f, 13.49f));
            bezier4Path.AddLineTo(new CGPoint(22.74f, 8.8f));
            bezier4Path.AddCurveToPoint(new CGPoint(21.77f, 6.42f), new CGPoint(22.7f, 7.8f), new CGPoint(22.38f, 7.0f));
            bezier4Path.AddCurveToPoint(new CGPoint(19.47f, 5.58f), new CGPoint(21.17f, 5.83f), new CGPoint(20.4f, 5.55f));
            bezier4Path.AddCurveToPoint(new CGPoint(17.19f, 6.6f), new CGPoint(18.53f, 5.62f), new CGPoint(17.77f, 5.96f));
            bezier4Path.AddCurveToPoint(new CGPoint(16.36f, 9.05f), new CGPoint(16.61f, 7.24f), new CGPoint(16.34f, 8.05f));
            bezier4Path.AddLineTo(new CGPoint(16.72f, 21.4f));
            bezier4Path.AddCurveToPoint(new CGPoint(16.61f, 21.53f), new CGPoint(16.72f, 21.49f), new CGPoint(16.69f, 21.54f));
            bezier4Path.AddCurveToPoint(new CGPoint(16.49f, 21.45f), new CGPoint(16.56f, 21.54f), new CGPoint(16.52f, 21.51f));
            bezier4Path.AddLineTo(new CGPoint(15.52f, 19.26f));
            bezier4Path.AddCurveToPoint(new CGPoint(14.43f, 17.98f), new CGPoint(15.23f, 18.69f), new CGPoint(14.87f, 18.27f));
            bezier4Path.AddCurveToPoint(new CGPoint(12.96f, 17.6f), new CGPoint(13.99f, 17.69f), new CGPoint(13.5f, 17.57f));
            bezier4Path.AddCurveToPoint(new CGPoint(10.97f, 18.39f), new CGPoint(12.19f, 17.62f), new CGPoint(11.52f, 17.89f));
            bezier4Path.AddCurveToPoint(new CGPoint(10.18f, 20.45f), new CGPoint(10.41f, 18.9f), new CGPoint(10.15f, 19.58f));
            bezier4Path.AddCurveToPoint(new CGPoint(10.27f, 21.26f), new CGPoint(10.18f, 20.7f), new CGPoint(10.21f, 20.97f));
            bezier4Path.AddCurveToPoint(new CGPoint(10.5f, 22.1f), new CGPoint(10.33f, 21.55f), new CGPoint(10.41f, 21.83f));
            bezier4Path.AddLineTo(new CGPoint(13.39f, 29.55f));
            bezier4Path.AddCurveToPoint(new CGPoint(17.92f, 35.89f), new CGPoint(14.49f, 32.39f), new CGPoint(16.0f, 34.5f));
            bezier4Path.AddCurveToPoint(new CGPoint(24.86f, 37.81f), new CGPoint(19.84f, 37.28f), new CGPoint(22.16f, 37.92f));
            bezier4Path.ClosePath();
            // Second subpath traces a contour just inside the first, starting at (24.87, 35.46).
            // Fill uses the path's default nonzero winding rule, so the direction in which each
            // contour is traced decides whether only the band between them is painted or the
            // interior as well. Reversing the point order here would change the result.
            bezier4Path.MoveTo(new CGPoint(24.87f, 35.46f));
            bezier4Path.AddCurveToPoint(new CGPoint(19.32f, 34.04f), new CGPoint(22.76f, 35.54f), new CGPoint(20.91f, 35.07f));
            bezier4Path.AddCurveToPoint(new CGPoint(15.43f, 28.7f), new CGPoint(17.73f, 33.01f), new CGPoint(16.43f, 31.23f));
            bezier4Path.AddLineTo(new CGPoint(12.51f, 21.3f));
            bezier4Path.AddCurveToPoint(new CGPoint(12.37f, 20.66f), new CGPoint(12.43f, 21.09f), new CGPoint(12.39f, 20.88f));
            bezier4Path.AddCurveToPoint(new CGPoint(12.62f, 20.01f), new CGPoint(12.37f, 20.42f), new CGPoint(12.45f, 20.2f));
            bezier4Path.AddCurveToPoint(new CGPoint(13.3f, 19.7f), new CGPoint(12.78f, 19.82f), new CGPoint(13.01f, 19.72f));
            bezier4Path.AddCurveToPoint(new CGPoint(14.27f, 20.43f), new CGPoint(13.72f, 19.69f), new CGPoint(14.04f, 19.93f));
            bezier4Path.AddLineTo(new CGPoint(16.49f, 24.99f));
            bezier4Path.AddCurveToPoint(new CGPoint(17.12f, 25.76f), new CGPoint(16.67f, 25.37f), new CGPoint(16.88f, 25.62f));
            bezier4Path.AddCurveToPoint(new CGPoint(17.9f, 25.95f), new CGPoint(17.36f, 25.89f), new CGPoint(17.62f, 25.96f));
            bezier4Path.AddCurveToPoint(new CGPoint(18.72f, 25.56f), new CGPoint(18.23f, 25.94f), new CGPoint(18.5f, 25.81f));
            bezier4Path.AddCurveToPoint(new CGPoint(19.02f, 24.61f), new CGPoint(18.93f, 25.31f), new CGPoint(19.03f, 25.0f));
            bezier4Path.AddLineTo(new CGPoint(18.56f, 8.82f));
            bezier4Path.AddCurveToPoint(new CGPoint(18.81f, 8.06f), new CGPoint(18.55f, 8.52f), new CGPoint(18.63f, 8.26f));
            bezier4Path.AddCurveToPoint(new CGPoint(19.52f, 7.74f), new CGPoint(18.99f, 7.86f), new CGPoint(19.23f, 7.75f));
            bezier4Path.AddCurveToPoint(new CGPoint(20.24f, 8.01f), new CGPoint(19.82f, 7.73f), new CGPoint(20.06f, 7.82f));
            bezier4Path.AddCurveToPoint(new CGPoint(20.54f, 8.74f), new CGPoint(20.42f, 8.19f), new CGPoint(20.52f, 8.44f));
            bezier4Path.AddLineTo(new CGPoint(20.86f, 19.93f));
            bezier4Path.AddCurveToPoint(new CGPoint(21.19f, 20.64f), new CGPoint(20.87f, 20.22f), new CGPoint(20.98f, 20.45f));
            bezier4Path.AddCurveToPoint(new CGPoint(21.92f, 20.91f), new CGPoint(21.4f, 20.83f), new CGPoint(21.64f, 20.91f));
            bezier4Path.AddCurveToPoint(new CGPoint(22.64f, 20.58f), new CGPoint(22.2f, 20.89f), new CGPoint(22.44f, 20.78f));
            bezier4Path.AddCurveToPoint(new CGPoint(22.91f, 19.85f), new CGPoint(22.83f, 20.38f), new CGPoint(22.92f, 20.14f));
            bezier4Path.AddLineTo(new CGPoint(22.79f, 15.85f));
            bezier4Path.AddCurveToPoint(new CGPoint(23.63f, 15.63f), new CGPoint(23.06f, 15.72f), new CGPoint(23.34f, 15.65f));
            bezier4Path.AddCurveToPoint(new CGPoint(24.8f, 16.8f), new CGPoint(24.39f, 15.6f), new CGPoint(24.78f, 15.99f));
            bezier4Path.AddLineTo(new CGPoint(24.9f, 20.35f));
            bezier4Path.AddCurveToPoint(new CGPoint(25.23f, 21.08f), new CGPoint(24.91f, 20.66f), new CGPoint(25.02f, 20.9f));
            bezier4Path.AddCurveToPoint(new CGPoint(25.97f, 21.32f), new CGPoint(25.45f, 21.26f), new CGPoint(25.69f, 21.34f));
            bezier4Path.AddCurveToPoint(new CGPoint(26.66f, 21.02f), new CGPoint(26.24f, 21.31f), new CGPoint(26.47f, 21.21f));
            bezier4Path.AddCurveToPoint(new CGPoint(26.94f, 20.27f), new CGPoint(26.86f, 20.82f), new CGPoint(26.95f, 20.58f));
            bezier4Path.AddLineTo(new CGPoint(26.86f, 17.46f));
            bezier4Path.AddCurveToPoint(new CGPoint(27.71f, 17.24f), new CGPoint(27.13f, 17.32f), new CGPoint(27.41f, 17.25f));
            bezier4Path.AddCurveToPoint(new CGPoint(28.86f, 18.41f), new CGPoint(28.46f, 17.21f), new CGPoint(28.84f, 17.6f));
            bezier4Path.AddLineTo(new CGPoint(28.94f, 20.78f));
            bezier4Path.AddCurveToPoint(new CGPoint(29.27f, 21.5f), new CGPoint(28.95f, 21.09f), new CGPoint(29.06f, 21.33f));
            bezier4Path.AddCurveToPoint(new CGPoint(30.01f, 21.75f), new CGPoint(29.48f, 21.68f), new CGPoint(29.73f, 21.76f));
            bezier4Path.AddCurveToPoint(new CGPoint(30.71f, 21.45f), new CGPoint(30.28f, 21.74f), new CGPoint(30.51f, 21.64f));
            bezier4Path.AddCurveToPoint(new CGPoint(30.99f, 20.7f), new CGPoint(30.91f, 21.25f), new CGPoint(31.0f, 21.0f));
            bezier4Path.AddLineTo(new CGPoint(30.95f, 19.07f));
            bezier4Path.AddCurveToPoint(new CGPoint(32.43f, 19.94f), new CGPoint(31.58f, 19.04f), new CGPoint(32.07f, 19.34f));
            bezier4Path.AddCurveToPoint(new CGPoint(33.03f, 22.56f), new CGPoint(32.79f, 20.55f), new CGPoint(32.99f, 21.42f));
            bezier4Path.AddLineTo(new CGPoint(33.12f, 25.58f));
            bezier4Path.AddCurveToPoint(new CGPoint(32.25f, 30.78f), new CGPoint(33.18f, 27.6f), new CGPoint(32.89f, 29.33f));
            bezier4Path.AddCurveToPoint(new CGPoint(29.4f, 34.15f), new CGPoint(31.6f, 32.23f), new CGPoint(30.66f, 33.35f));
            bezier4Path.AddCurveToPoint(new CGPoint(24.87f, 35.46f), new CGPoint(28.15f, 34.95f), new CGPoint(26.64f, 35.38f));
            bezier4Path.ClosePath();
            // Third subpath is a small closed shape spanning x 2.6 to 12.5 and y about 4.4 to
            // 12.1.
            bezier4Path.MoveTo(new CGPoint(2.97f, 8.96f));
            bezier4Path.AddLineTo(new CGPoint(6.49f, 11.71f));
            bezier4Path.AddCurveToPoint(new CGPoint(7.59f, 11.93f), new CGPoint(6.86f, 12.0f), new CGPoint(7.23f, 12.07f));
            bezier4Path.AddCurveToPoint(new CGPoint(8.12f, 10.99f), new CGPoint(7.94f, 11.78f), new CGPoint(8.12f, 11.47f));
            bezier4Path.AddLineTo(new CGPoint(8.12f, 9.31f));
            bezier4Path.AddLineTo(new CGPoint(11.44f, 9.31f));
            bezier4Path.AddCurveToPoint(new CGPoint(12.19f, 8.99f), new CGPoint(11.74f, 9.31f), new CGPoint(11.99f, 9.2f));
            bezier4Path.AddCurveToPoint(new CGPoint(12.5f, 8.21f), new CGPoint(12.4f, 8.78f), new CGPoint(12.5f, 8.52f));
            bezier4Path.AddCurveToPoint(new CGPoint(12.19f, 7.44f), new CGPoint(12.5f, 7.91f), new CGPoint(12.4f, 7.66f));
            bezier4Path.AddCurveToPoint(new CGPoint(11.44f, 7.12f), new CGPoint(11.99f, 7.23f), new CGPoint(11.74f, 7.12f));
            bezier4Path.AddLineTo(new CGPoint(8.12f, 7.12f));
            bezier4Path.AddLineTo(new CGPoint(8.12f, 5.48f));
            bezier4Path.AddCurveToPoint(new CGPoint(7.57f, 4.53f), new CGPoint(8.12f, 4.98f), new CGPoint(7.94f, 4.66f));
            bezier4Path.AddCurveToPoint(new CGPoint(6.49f, 4.74f), new CGPoint(7.21f, 4.39f), new CGPoint(6.85f, 4.46f));
            bezier4Path.AddLineTo(new CGPoint(2.97f, 7.51f));
            bezier4Path.AddCurveToPoint(new CGPoint(2.6f, 8.23f), new CGPoint(2.72f, 7.69f), new CGPoint(2.6f, 7.93f));
            bezier4Path.AddCurveToPoint(new CGPoint(2.97f, 8.96f), new CGPoint(2.6f, 8.53f), new CGPoint(2.72f, 8.77f));
            bezier4Path.ClosePath();
            // Fourth subpath mirrors the third about x ≈ 19.8, for example 2.6 ↔ 37.0 and 12.5 ↔
            // 27.1, with the same y values. Edits to one side should be mirrored on the other to
            // keep the glyph symmetric.
            bezier4Path.MoveTo(new CGPoint(27.1f, 8.21f));
            bezier4Path.AddCurveToPoint(new CGPoint(27.41f, 8.99f), new CGPoint(27.1f, 8.52f), new CGPoint(27.2f, 8.78f));
            bezier4Path.AddCurveToPoint(new CGPoint(28.16f, 9.31f), new CGPoint(27.61f, 9.2f), new CGPoint(27.86f, 9.31f));
            bezier4Path.AddLineTo(new CGPoint(31.48f, 9.31f));
            bezier4Path.AddLineTo(new CGPoint(31.48f, 10.99f));
            bezier4Path.AddCurveToPoint(new CGPoint(32.02f, 11.93f), new CGPoint(31.48f, 11.47f), new CGPoint(31.66f, 11.78f));
            bezier4Path.AddCurveToPoint(new CGPoint(33.1f, 11.71f), new CGPoint(32.37f, 12.07f), new CGPoint(32.74f, 12.0f));
            bezier4Path.AddLineTo(new CGPoint(36.64f, 8.96f));
            bezier4Path.AddCurveToPoint(new CGPoint(37.0f, 8.23f), new CGPoint(36.88f, 8.77f), new CGPoint(37.0f, 8.53f));
            bezier4Path.AddCurveToPoint(new CGPoint(36.64f, 7.51f), new CGPoint(37.0f, 7.93f), new CGPoint(36.88f, 7.69f));
            bezier4Path.AddLineTo(new CGPoint(33.1f, 4.74f));
            bezier4Path.AddCurveToPoint(new CGPoint(32.02f, 4.53f), new CGPoint(32.74f, 4.46f), new CGPoint(32.38f, 4.39f));
            bezier4Path.AddCurveToPoint(new CGPoint(31.48f, 5.48f), new CGPoint(31.66f, 4.66f), new CGPoint(31.48f, 4.98f));
            bezier4Path.AddLineTo(new CGPoint(31.48f, 7.12f));
            bezier4Path.AddLineTo(new CGPoint(28.16f, 7.12f));
            bezier4Path.AddCurveToPoint(new CGPoint(27.41f, 7.44f), new CGPoint(27.86f, 7.12f), new CGPoint(27.61f, 7.23f));
            bezier4Path.AddCurveToPoint(new CGPoint(27.1f, 8.21f), new CGPoint(27.2f, 7.66f), new CGPoint(27.1f, 7.91f));
            bezier4Path.ClosePath();
            // SetFill changes the fill color of the current context, which is why it comes after
            // SaveState; Fill then paints all four subpaths at once.
            customColor.SetFill();
            bezier4Path.Fill();

            // Pops the state pushed at the start, so the CTM and fill color changes end here.
            c.RestoreState();
        }

        /// <summary>
        /// Convenience overload that draws the icon at the origin in its native 40 by 40 size with
        /// AspectFit.
        /// </summary>
        public static void DrawFilter_Off_Dark()
        {
            // The frame passed here is the same 40 by 40 rectangle that the overload below uses as
            // its design box.
            DrawFilter_Off_Dark(new CGRect(0, 0, 40, 40), ResizingBehavior.AspectFit);
        }

        /// <summary>
        /// Draws a single-color filter icon in a 40 by 40 design box, following the same save,
        /// resize, fill and restore order as DrawSwipe_Off_Light.
        /// </summary>
        public static void DrawFilter_Off_Dark(CGRect targetFrame, ResizingBehavior resizing)
        {
            // Get the Graphics Context
            CGContext c = UIGraphics.GetCurrentContext();
            // Paired with RestoreState at the end, so the CTM and fill color changes stay local to
            // this call.
            c.SaveState();

            // Resize to Target Frame
            CGRect resizedFrame = ResizingBehaviorApply(resizing, new CGRect(0, 0, 40, 40), targetFrame);
            c.TranslateCTM(resizedFrame.X, resizedFrame.Y);
            // Both divisors are 40 because the design box is square. Example: a resizedFrame of
            // (0, 0, 20, 20) scales by 0.5, mapping the outer circle's radius of 15 to 7.5 points.
            c.ScaleCTM(resizedFrame.Width / 40, resizedFrame.Height / 40);

            // Color Declarations
            UIColor customColor1 = UIColor.FromRGBA(0.345f, 0.714f, 0.859f, 1.000f);

            // Bezier Drawing
            UIBezierPath bezierPath = new UIBezierPath();
            // The first three subpaths are rounded horizontal bars centered on x ≈ 20, each 2.27
            // tall. They narrow from top to bottom, spanning x 10.96 to 29.05, then 14.50 to
            // 25.51, then 17.14 to 22.85.
            bezierPath.MoveTo(new CGPoint(12.53f, 17.50f));
            bezierPath.AddCurveToPoint(new CGPoint(10.96f, 16.38f), new CGPoint(11.60f, 17.50f), new CGPoint(10.96f, 17.06f));
            bezierPath.AddCurveToPoint(new CGPoint(12.53f, 15.23f), new CGPoint(10.96f, 15.69f), new CGPoint(11.60f, 15.23f));
            bezierPath.AddLineTo(new CGPoint(27.48f, 15.23f));
            bezierPath.AddCurveToPoint(new CGPoint(29.05f, 16.38f), new CGPoint(28.41f, 15.23f), new CGPoint(29.05f, 15.69f));
            bezierPath.AddCurveToPoint(new CGPoint(27.48f, 17.50f), new CGPoint(29.05f, 17.06f), new CGPoint(28.41f, 17.50f));
            bezierPath.AddLineTo(new CGPoint(12.53f, 17.50f));
            bezierPath.ClosePath();
            bezierPath.MoveTo(new CGPoint(16.07f, 21.93f));
            bezierPath.AddCurveToPoint(new CGPoint(14.50f, 20.79f), new CGPoint(15.15f, 21.93f), new CGPoint(14.50f, 21.47f));
            bezierPath.AddCurveToPoint(new CGPoint(16.07f, 19.66f), new CGPoint(14.50f, 20.12f), new CGPoint(15.15f, 19.66f));
            bezierPath.AddLineTo(new CGPoint(23.94f, 19.66f));
            bezierPath.AddCurveToPoint(new CGPoint(25.51f, 20.79f), new CGPoint(24.85f, 19.66f), new CGPoint(25.51f, 20.12f));
            bezierPath.AddCurveToPoint(new CGPoint(23.94f, 21.93f), new CGPoint(25.51f, 21.47f), new CGPoint(24.85f, 21.93f));
            bezierPath.AddLineTo(new CGPoint(16.07f, 21.93f));
            bezierPath.ClosePath();
            bezierPath.MoveTo(new CGPoint(18.71f, 26.36f));
            bezierPath.AddCurveToPoint(new CGPoint(17.14f, 25.22f), new CGPoint(17.80f, 26.36f), new CGPoint(17.14f, 25.90f));
            bezierPath.AddCurveToPoint(new CGPoint(18.71f, 24.09f), new CGPoint(17.14f, 24.55f), new CGPoint(17.80f, 24.09f));
            bezierPath.AddLineTo(new CGPoint(21.28f, 24.09f));
            bezierPath.AddCurveToPoint(new CGPoint(22.85f, 25.22f), new CGPoint(22.19f, 24.09f), new CGPoint(22.85f, 24.55f));
            bezierPath.AddCurveToPoint(new CGPoint(21.28f, 26.36f), new CGPoint(22.85f, 25.90f), new CGPoint(22.19f, 26.36f));
            bezierPath.AddLineTo(new CGPoint(18.71f, 26.36f));
            bezierPath.ClosePath();
            // Fourth subpath is a circle of radius 12.5 about (20, 20), passing through (20, 7.5),
            // (7.5, 20), (20, 32.5) and (32.5, 20). All three bars lie entirely inside it.
            bezierPath.MoveTo(new CGPoint(20.00f, 7.50f));
            bezierPath.AddCurveToPoint(new CGPoint(8.04f, 16.37f), new CGPoint(14.36f, 7.50f), new CGPoint(9.59f, 11.23f));
            bezierPath.AddCurveToPoint(new CGPoint(7.50f, 20.00f), new CGPoint(7.69f, 17.52f), new CGPoint(7.50f, 18.74f));
            bezierPath.AddCurveToPoint(new CGPoint(20.00f, 32.50f), new CGPoint(7.50f, 26.90f), new CGPoint(13.10f, 32.50f));
            bezierPath.AddCurveToPoint(new CGPoint(32.50f, 20.00f), new CGPoint(26.90f, 32.50f), new CGPoint(32.50f, 26.90f));
            bezierPath.AddCurveToPoint(new CGPoint(20.00f, 7.50f), new CGPoint(32.50f, 13.10f), new CGPoint(26.90f, 7.50f));
            bezierPath.ClosePath();
            // Fifth subpath is a circle of radius 15 about the same center. With the default
            // nonzero winding rule, the direction in which each subpath is traced decides which
            // regions are painted: the band between the two circles, the inner disc and the bars
            // inside it. Point order here must not be reversed without checking the result.
            bezierPath.MoveTo(new CGPoint(35.00f, 20.00f));
            bezierPath.AddCurveToPoint(new CGPoint(20.00f, 35.00f), new CGPoint(35.00f, 28.28f), new CGPoint(28.28f, 35.00f));
            bezierPath.AddCurveToPoint(new CGPoint(5.00f, 20.00f), new CGPoint(11.72f, 35.00f), new CGPoint(5.00f, 28.28f));
            bezierPath.AddCurveToPoint(new CGPoint(6.24f, 14.01f), new CGPoint(5.00f, 17.87f), new CGPoint(5.44f, 15.85f));
            bezierPath.AddCurveToPoint(new CGPoint(20.00f, 5.00f), new CGPoint(8.55f, 8.71f), new CGPoint(13.84f, 5.00f));
            bezierPath.AddCurveToPoint(new CGPoint(35.00f, 20.00f), new CGPoint(28.28f, 5.00f), new CGPoint(35.00f, 11.72f));
            bezierPath.ClosePath();
            // One fill paints all five subpaths in customColor1.
            customColor1.SetFill();
            bezierPath.Fill();

            // Pops the state pushed at the start of the method, restoring the caller's transform
            // and fill color.
            c.RestoreState();
        }

        /// <summary>
        /// Convenience overload that passes the same default 40 by 40 frame and AspectFit to the
        /// two-argument DrawFilter_Off_Light.
        /// </summary>
        public static void DrawFilter_Off_Light()
        {
            DrawFilter_Off_Light(new CGRect(0, 0, 40, 40), ResizingBehavior.AspectFit);
        }
    }
}
