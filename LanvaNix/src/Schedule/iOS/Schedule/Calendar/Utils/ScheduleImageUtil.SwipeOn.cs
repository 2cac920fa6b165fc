/*
 * Draws a vector glyph into whichever UIKit graphics context is current, as static drawing
 * routines on the partial ScheduleImageUtil class. DrawSwipe_On_Light saves the context state and
 * maps a fixed 40 by 41 design space onto a caller-chosen frame through ResizingBehaviorApply. It
 * then builds one UIBezierPath from four closed contours, fills it with SEBlueColor and restores
 * the state. The parameterless DrawSwipe_Off_Light supplies a default frame and resizing mode and
 * hands off to its two-argument overload. Each call rebuilds the path from literal coordinates,
 * and nothing is kept between calls.
 */
using CoreGraphics;
using Foundation;
using UIKit;

namespace Schedule.iOS.Schedule.Calendar.Utils
{
    public partial class ScheduleImageUtil : NSObject
    {
        #region Drawing Methods

        /// <summary>
        /// Fills the glyph into the current context at targetFrame, with resizing deciding how the
        /// 40 by 41 design area is fitted into it. It must run while a UIKit graphics context is
        /// current, such as inside a view's Draw override or between UIGraphics image-context begin
        /// and end calls. It returns nothing, and the save and restore pair leaves the caller's
        /// graphics state as it found it.
        /// </summary>
        public static void DrawSwipe_On_Light(CGRect targetFrame, ResizingBehavior resizing)
        {
            CGContext context = UIGraphics.GetCurrentContext();
            // Saving first matters because the translate, scale and fill colour set below all
            // change the context's graphics state. The RestoreState at the end undoes them, so the
            // caller's later drawing is not shifted, scaled or recoloured.
            context.SaveState();

            // The rect passed in is the design canvas that every coordinate below is written
            // against. The value returned is used as the area that canvas is drawn into.
            CGRect resizedFrame = ResizingBehaviorApply(resizing, new CGRect(0.0f, 0.0f, 40.0f, 41.0f), targetFrame);
            // Translation then scale maps design point (x, y) to (resizedFrame.X + x * Width / 40,
            // resizedFrame.Y + y * Height / 41). For example, if resizedFrame comes back as (10,
            // 10, 80, 82), both factors are 2 and the first path point (24.86, 37.81) lands at
            // (59.72, 85.62). The order matters: scaling before translating would also scale the
            // translation offset.
            context.TranslateCTM(resizedFrame.X, resizedFrame.Y);
            context.ScaleCTM(resizedFrame.Width / 40.0f, resizedFrame.Height / 41.0f);

            // One path holds all four contours, so a single Fill paints them together. This first
            // contour is the outer edge of the large shape. It runs from the bottom round by the
            // right side, over the top near y 5.6 and down the left side near x 10.2.
            UIBezierPath bezierPath = new UIBezierPath();
            bezierPath.MoveTo(new CGPoint(24.86f, 37.81f));
            bezierPath.AddCurveToPoint(new CGPoint(30.51f, 36.18f), new CGPoint(27.03f, 37.72f), new CGPoint(28.92f, 37.18f));
            bezierPath.AddCurveToPoint(new CGPoint(34.17f, 32.02f), new CGPoint(32.11f, 35.18f), new CGPoint(33.33f, 33.8f));
            bezierPath.AddCurveToPoint(new CGPoint(35.33f, 25.73f), new CGPoint(35.02f, 30.25f), new CGPoint(35.4f, 28.15f));
            bezierPath.AddLineTo(new CGPoint(35.24f, 22.25f));
            bezierPath.AddCurveToPoint(new CGPoint(33.91f, 18.14f), new CGPoint(35.18f, 20.48f), new CGPoint(34.74f, 19.11f));
            bezierPath.AddCurveToPoint(new CGPoint(30.54f, 16.74f), new CGPoint(33.09f, 17.17f), new CGPoint(31.96f, 16.7f));
            bezierPath.AddCurveToPoint(new CGPoint(29.55f, 15.45f), new CGPoint(30.34f, 16.18f), new CGPoint(30.01f, 15.75f));
            bezierPath.AddCurveToPoint(new CGPoint(27.89f, 15.03f), new CGPoint(29.09f, 15.15f), new CGPoint(28.53f, 15.01f));
            bezierPath.AddCurveToPoint(new CGPoint(26.63f, 15.29f), new CGPoint(27.48f, 15.05f), new CGPoint(27.05f, 15.13f));
            bezierPath.AddCurveToPoint(new CGPoint(25.56f, 13.88f), new CGPoint(26.4f, 14.68f), new CGPoint(26.05f, 14.21f));
            bezierPath.AddCurveToPoint(new CGPoint(23.84f, 13.43f), new CGPoint(25.07f, 13.55f), new CGPoint(24.5f, 13.4f));
            bezierPath.AddCurveToPoint(new CGPoint(22.88f, 13.61f), new CGPoint(23.51f, 13.43f), new CGPoint(23.19f, 13.49f));
            bezierPath.AddLineTo(new CGPoint(22.74f, 8.8f));
            bezierPath.AddCurveToPoint(new CGPoint(21.77f, 6.42f), new CGPoint(22.7f, 7.8f), new CGPoint(22.38f, 7f));
            bezierPath.AddCurveToPoint(new CGPoint(19.47f, 5.58f), new CGPoint(21.17f, 5.83f), new CGPoint(20.4f, 5.55f));
            bezierPath.AddCurveToPoint(new CGPoint(17.19f, 6.6f), new CGPoint(18.53f, 5.62f), new CGPoint(17.77f, 5.96f));
            bezierPath.AddCurveToPoint(new CGPoint(16.36f, 9.05f), new CGPoint(16.61f, 7.24f), new CGPoint(16.34f, 8.05f));
            bezierPath.AddLineTo(new CGPoint(16.72f, 21.4f));
            bezierPath.AddCurveToPoint(new CGPoint(16.61f, 21.53f), new CGPoint(16.72f, 21.49f), new CGPoint(16.69f, 21.54f));
            bezierPath.AddCurveToPoint(new CGPoint(16.49f, 21.45f), new CGPoint(16.56f, 21.54f), new CGPoint(16.52f, 21.51f));
            bezierPath.AddLineTo(new CGPoint(15.52f, 19.26f));
            bezierPath.AddCurveToPoint(new CGPoint(14.43f, 17.98f), new CGPoint(15.23f, 18.69f), new CGPoint(14.87f, 18.27f));
            bezierPath.AddCurveToPoint(new CGPoint(12.96f, 17.6f), new CGPoint(13.99f, 17.69f), new CGPoint(13.5f, 17.57f));
            bezierPath.AddCurveToPoint(new CGPoint(10.97f, 18.39f), new CGPoint(12.19f, 17.62f), new CGPoint(11.52f, 17.89f));
            bezierPath.AddCurveToPoint(new CGPoint(10.18f, 20.45f), new CGPoint(10.41f, 18.9f), new CGPoint(10.15f, 19.58f));
            bezierPath.AddCurveToPoint(new CGPoint(10.27f, 21.26f), new CGPoint(10.18f, 20.7f), new CGPoint(10.21f, 20.97f));
            bezierPath.AddCurveToPoint(new CGPoint(10.5f, 22.1f), new CGPoint(10.33f, 21.55f), new CGPoint(10.41f, 21.83f));
            bezierPath.AddLineTo(new CGPoint(13.39f, 29.55f));
            bezierPath.AddCurveToPoint(new CGPoint(17.92f, 35.89f), new CGPoint(14.49f, 32.39f), new CGPoint(16f, 34.5f));
            bezierPath.AddCurveToPoint(new CGPoint(24.86f, 37.81f), new CGPoint(19.84f, 37.28f), new CGPoint(22.16f, 37.92f));
            // ClosePath ends the outer contour with a straight segment back to its start. The last
            // curve already ends at that start point, so the segment has zero length.
            bezierPath.ClosePath();
            // The second contour lies inside the first and runs the opposite way round: bottom,
            // left, top, right. Under the default nonzero winding rule, and under even-odd as
            // well, the region it encloses is left unfilled. The large shape is therefore painted
            // as a band about two design units wide rather than as a solid area.
            bezierPath.MoveTo(new CGPoint(24.87f, 35.46f));
            bezierPath.AddCurveToPoint(new CGPoint(19.32f, 34.04f), new CGPoint(22.76f, 35.54f), new CGPoint(20.91f, 35.07f));
            bezierPath.AddCurveToPoint(new CGPoint(15.43f, 28.7f), new CGPoint(17.73f, 33.01f), new CGPoint(16.43f, 31.23f));
            bezierPath.AddLineTo(new CGPoint(12.51f, 21.3f));
            bezierPath.AddCurveToPoint(new CGPoint(12.37f, 20.66f), new CGPoint(12.43f, 21.09f), new CGPoint(12.39f, 20.88f));
            bezierPath.AddCurveToPoint(new CGPoint(12.62f, 20.01f), new CGPoint(12.37f, 20.42f), new CGPoint(12.45f, 20.2f));
            bezierPath.AddCurveToPoint(new CGPoint(13.3f, 19.7f), new CGPoint(12.78f, 19.82f), new CGPoint(13.01f, 19.72f));
            bezierPath.AddCurveToPoint(new CGPoint(14.27f, 20.43f), new CGPoint(13.72f, 19.69f), new CGPoint(14.04f, 19.93f));
            bezierPath.AddLineTo(new CGPoint(16.49f, 24.99f));
            bezierPath.AddCurveToPoint(new CGPoint(17.12f, 25.76f), new CGPoint(16.67f, 25.37f), new CGPoint(16.88f, 25.62f));
            bezierPath.AddCurveToPoint(new CGPoint(17.9f, 25.95f), new CGPoint(17.36f, 25.89f), new CGPoint(17.62f, 25.96f));
            bezierPath.AddCurveToPoint(new CGPoint(18.72f, 25.56f), new CGPoint(18.23f, 25.94f), new CGPoint(18.5f, 25.81f));
            bezierPath.AddCurveToPoint(new CGPoint(19.02f, 24.61f), new CGPoint(18.93f, 25.31f), new CGPoint(19.03f, 25f));
            bezierPath.AddLineTo(new CGPoint(18.56f, 8.82f));
            bezierPath.AddCurveToPoint(new CGPoint(18.81f, 8.06f), new CGPoint(18.55f, 8.52f), new CGPoint(18.63f, 8.26f));
            bezierPath.AddCurveToPoint(new CGPoint(19.52f, 7.74f), new CGPoint(18.99f, 7.86f), new CGPoint(19.23f, 7.75f));
            bezierPath.AddCurveToPoint(new CGPoint(20.24f, 8.01f), new CGPoint(19.82f, 7.73f), new CGPoint(20.06f, 7.82f));
            bezierPath.AddCurveToPoint(new CGPoint(20.54f, 8.74f), new CGPoint(20.42f, 8.19f), new CGPoint(20.52f, 8.44f));
            bezierPath.AddLineTo(new CGPoint(20.86f, 19.93f));
            bezierPath.AddCurveToPoint(new CGPoint(21.19f, 20.64f), new CGPoint(20.87f, 20.22f), new CGPoint(20.98f, 20.45f));
            bezierPath.AddCurveToPoint(new CGPoint(21.92f, 20.91f), new CGPoint(21.4f, 20.83f), new CGPoint(21.64f, 20.91f));
            bezierPath.AddCurveToPoint(new CGPoint(22.64f, 20.58f), new CGPoint(22.2f, 20.89f), new CGPoint(22.44f, 20.78f));
            bezierPath.AddCurveToPoint(new CGPoint(22.91f, 19.85f), new CGPoint(22.83f, 20.38f), new CGPoint(22.92f, 20.14f));
            bezierPath.AddLineTo(new CGPoint(22.79f, 15.85f));
            bezierPath.AddCurveToPoint(new CGPoint(23.63f, 15.63f), new CGPoint(23.06f, 15.72f), new CGPoint(23.34f, 15.65f));
            bezierPath.AddCurveToPoint(new CGPoint(24.8f, 16.8f), new CGPoint(24.39f, 15.6f), new CGPoint(24.78f, 15.99f));
            bezierPath.AddLineTo(new CGPoint(24.9f, 20.35f));
            bezierPath.AddCurveToPoint(new CGPoint(25.23f, 21.08f), new CGPoint(24.91f, 20.66f), new CGPoint(25.02f, 20.9f));
            bezierPath.AddCurveToPoint(new CGPoint(25.97f, 21.32f), new CGPoint(25.45f, 21.26f), new CGPoint(25.69f, 21.34f));
            bezierPath.AddCurveToPoint(new CGPoint(26.66f, 21.02f), new CGPoint(26.24f, 21.31f), new CGPoint(26.47f, 21.21f));
            bezierPath.AddCurveToPoint(new CGPoint(26.94f, 20.27f), new CGPoint(26.86f, 20.82f), new CGPoint(26.95f, 20.58f));
            bezierPath.AddLineTo(new CGPoint(26.86f, 17.46f));
            bezierPath.AddCurveToPoint(new CGPoint(27.71f, 17.24f), new CGPoint(27.13f, 17.32f), new CGPoint(27.41f, 17.25f));
            bezierPath.AddCurveToPoint(new CGPoint(28.86f, 18.41f), new CGPoint(28.46f, 17.21f), new CGPoint(28.84f, 17.6f));
            bezierPath.AddLineTo(new CGPoint(28.94f, 20.78f));
            bezierPath.AddCurveToPoint(new CGPoint(29.27f, 21.5f), new CGPoint(28.95f, 21.09f), new CGPoint(29.06f, 21.33f));
            bezierPath.AddCurveToPoint(new CGPoint(30.01f, 21.75f), new CGPoint(29.48f, 21.68f), new CGPoint(29.73f, 21.76f));
            bezierPath.AddCurveToPoint(new CGPoint(30.71f, 21.45f), new CGPoint(30.28f, 21.74f), new CGPoint(30.51f, 21.64f));
            bezierPath.AddCurveToPoint(new CGPoint(30.99f, 20.7f), new CGPoint(30.91f, 21.25f), new CGPoint(31f, 21f));
            bezierPath.AddLineTo(new CGPoint(30.95f, 19.07f));
            bezierPath.AddCurveToPoint(new CGPoint(32.43f, 19.94f), new CGPoint(31.58f, 19.04f), new CGPoint(32.07f, 19.34f));
            bezierPath.AddCurveToPoint(new CGPoint(33.03f, 22.56f), new CGPoint(32.79f, 20.55f), new CGPoint(32.99f, 21.42f));
            bezierPath.AddLineTo(new CGPoint(33.12f, 25.58f));
            bezierPath.AddCurveToPoint(new CGPoint(32.25f, 30.78f), new CGPoint(33.18f, 27.6f), new CGPoint(32.89f, 29.33f));
            bezierPath.AddCurveToPoint(new CGPoint(29.4f, 34.15f), new CGPoint(31.6f, 32.23f), new CGPoint(30.66f, 33.35f));
            bezierPath.AddCurveToPoint(new CGPoint(24.87f, 35.46f), new CGPoint(28.15f, 34.95f), new CGPoint(26.64f, 35.38f));
            bezierPath.ClosePath();
            // The third contour is a solid left-pointing arrow with its tip at (2.6, 8.23). Its
            // head spans y 4.4 to 12.1 between x 2.6 and 8.12, and its shaft is 2.19 units tall (y
            // 7.12 to 9.31) and reaches out to x 12.5. It does not overlap the other contours, so
            // it fills solid.
            bezierPath.MoveTo(new CGPoint(2.97f, 8.96f));
            bezierPath.AddLineTo(new CGPoint(6.49f, 11.71f));
            bezierPath.AddCurveToPoint(new CGPoint(7.59f, 11.93f), new CGPoint(6.86f, 12f), new CGPoint(7.23f, 12.07f));
            bezierPath.AddCurveToPoint(new CGPoint(8.12f, 10.99f), new CGPoint(7.94f, 11.78f), new CGPoint(8.12f, 11.47f));
            bezierPath.AddLineTo(new CGPoint(8.12f, 9.31f));
            bezierPath.AddLineTo(new CGPoint(11.44f, 9.31f));
            bezierPath.AddCurveToPoint(new CGPoint(12.19f, 8.99f), new CGPoint(11.74f, 9.31f), new CGPoint(11.99f, 9.2f));
            bezierPath.AddCurveToPoint(new CGPoint(12.5f, 8.21f), new CGPoint(12.4f, 8.78f), new CGPoint(12.5f, 8.52f));
            bezierPath.AddCurveToPoint(new CGPoint(12.19f, 7.44f), new CGPoint(12.5f, 7.91f), new CGPoint(12.4f, 7.66f));
            bezierPath.AddCurveToPoint(new CGPoint(11.44f, 7.12f), new CGPoint(11.99f, 7.23f), new CGPoint(11.74f, 7.12f));
            bezierPath.AddLineTo(new CGPoint(8.12f, 7.12f));
            bezierPath.AddLineTo(new CGPoint(8.12f, 5.48f));
            bezierPath.AddCurveToPoint(new CGPoint(7.57f, 4.53f), new CGPoint(8.12f, 4.98f), new CGPoint(7.94f, 4.66f));
            bezierPath.AddCurveToPoint(new CGPoint(6.49f, 4.74f), new CGPoint(7.21f, 4.39f), new CGPoint(6.85f, 4.46f));
            bezierPath.AddLineTo(new CGPoint(2.97f, 7.51f));
            bezierPath.AddCurveToPoint(new CGPoint(2.6f, 8.23f), new CGPoint(2.72f, 7.69f), new CGPoint(2.6f, 7.93f));
            bezierPath.AddCurveToPoint(new CGPoint(2.97f, 8.96f), new CGPoint(2.6f, 8.53f), new CGPoint(2.72f, 8.77f));
            bezierPath.ClosePath();
            // The fourth contour nearly mirrors the third across the vertical line x = 19.8;
            // paired x values sum to about 39.6, for example 2.6 and 37, or 12.5 and 27.1. The
            // result is a right-pointing arrow with its tip at (37, 8.23) and its shaft starting
            // at x 27.1.
            bezierPath.MoveTo(new CGPoint(27.1f, 8.21f));
            bezierPath.AddCurveToPoint(new CGPoint(27.41f, 8.99f), new CGPoint(27.1f, 8.52f), new CGPoint(27.2f, 8.78f));
            bezierPath.AddCurveToPoint(new CGPoint(28.16f, 9.31f), new CGPoint(27.61f, 9.2f), new CGPoint(27.86f, 9.31f));
            bezierPath.AddLineTo(new CGPoint(31.48f, 9.31f));
            bezierPath.AddLineTo(new CGPoint(31.48f, 10.99f));
            bezierPath.AddCurveToPoint(new CGPoint(32.02f, 11.93f), new CGPoint(31.48f, 11.47f), new CGPoint(31.66f, 11.78f));
            bezierPath.AddCurveToPoint(new CGPoint(33.1f, 11.71f), new CGPoint(32.37f, 12.07f), new CGPoint(32.74f, 12f));
            bezierPath.AddLineTo(new CGPoint(36.64f, 8.96f));
            bezierPath.AddCurveToPoint(new CGPoint(37f, 8.23f), new CGPoint(36.88f, 8.77f), new CGPoint(37f, 8.53f));
            bezierPath.AddCurveToPoint(new CGPoint(36.64f, 7.51f), new CGPoint(37f, 7.93f), new CGPoint(36.88f, 7.69f));
            bezierPath.AddLineTo(new CGPoint(33.1f, 4.74f));
            bezierPath.AddCurveToPoint(new CGPoint(32.02f, 4.53f), new CGPoint(32.74f, 4.46f), new CGPoint(32.38f, 4.39f));
            bezierPath.AddCurveToPoint(new CGPoint(31.48f, 5.48f), new CGPoint(31.66f, 4.66f), new CGPoint(31.48f, 4.98f));
            bezierPath.AddLineTo(new CGPoint(31.48f, 7.12f));
            bezierPath.AddLineTo(new CGPoint(28.16f, 7.12f));
            bezierPath.AddCurveToPoint(new CGPoint(27.41f, 7.44f), new CGPoint(27.86f, 7.12f), new CGPoint(27.61f, 7.23f));
            bezierPath.AddCurveToPoint(new CGPoint(27.1f, 8.21f), new CGPoint(27.2f, 7.66f), new CGPoint(27.1f, 7.91f));
            bezierPath.ClosePath();
            // SEBlueColor sets the context's fill colour, which is part of the saved graphics
            // state, so the RestoreState below reverts it too.
            SEBlueColor.SetFill();
            // Fill uses the path's own fill rule, so all four contours are painted in one
            // operation and nothing is stroked.
            bezierPath.Fill();

            context.RestoreState();
        }

        /// <summary>
        /// This convenience overload draws at the design size, with the origin at (0, 0).
        /// </summary>
        public static void DrawSwipe_Off_Light()
        {
            // Forwards to the two-argument DrawSwipe_Off_Light, passing AspectFit and a rect of
            // the same 40 by 41 size as the design canvas used above.
            DrawSwipe_Off_Light(new CGRect(0.0f, 0.0f, 40.0f, 41.0f), ResizingBehavior.AspectFit);
        }
        #endregion
    }
}
