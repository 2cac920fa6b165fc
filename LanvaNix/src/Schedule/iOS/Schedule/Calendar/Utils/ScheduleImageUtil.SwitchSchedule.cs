/*
 * Renders a fixed 92 by 92 point vector drawing into whatever UIKit graphics context is current,
 * scaled into a frame the caller supplies. The single static method maps the design space onto the
 * target frame through ResizingBehaviorApply and the context transform. It then paints a long
 * sequence of filled Bezier paths in painter's order, so each later fill covers earlier ones where
 * they overlap. All shapes share six opaque colours declared once near the top, and they share the
 * context's fill colour, which each SetFill call replaces before the following Fill. Nested
 * SaveState and RestoreState pairs undo the transform, the clip and the transparency layer before
 * the method returns.
 */
using CoreGraphics;
using UIKit;
using Foundation;
namespace Schedule.iOS.Schedule.Calendar.Utils
{
    public partial class ScheduleImageUtil : NSObject
    {
        /// <summary>
        /// Draws into the current context only; it creates no context or image and returns nothing.
        /// The caller must already be inside a drawing pass, such as a view's Draw or an image
        /// context, so that a current context exists. targetFrame is in the caller's coordinate
        /// space. resizing is passed unchanged to ResizingBehaviorApply, whose result decides where
        /// the 92 by 92 design rectangle sits inside targetFrame.
        /// </summary>
        public static void DrawSwitch_schedule (CGRect targetFrame, ScheduleImageUtil.ResizingBehavior resizing)
        {
            // UIGraphics.GetCurrentContext returns null when no UIKit context is current, and the
            // SaveState call below would then throw a NullReferenceException. The later
            // UIColor.SetFill and UIBezierPath.Fill calls also act on the current UIKit context
            // rather than on this variable, so the current context must not change while the
            // method runs.
            CGContext context = UIGraphics.GetCurrentContext ();
            // Outer save level: keeps the caller's transform, clip and colours so the final
            // RestoreState can undo the translate and scale below. This pair must stay balanced,
            // or the caller's later drawing inherits the scaled transform.
            context.SaveState ();
            
            //// Resize To Target Frame
            var resizedFrame = ResizingBehaviorApply (resizing, new CGRect (0, 0, 92, 92), targetFrame);
            // Moves the origin to the top-left of the rectangle returned by ResizingBehaviorApply,
            // so every coordinate below is measured from there in design points. Translating
            // before scaling keeps this offset in the caller's units rather than in scaled ones.
            context.TranslateCTM (resizedFrame.X, resizedFrame.Y);
            // Scales design points to the resized rectangle, with a separate factor on each axis.
            // Example: a 46 by 46 resized rectangle gives 46 / 92 = 0.5 on both axes, so the
            // disc's right edge at design x 89.4 lands 44.7 points right of the origin. Unequal
            // width and height stretch the drawing, and a zero width or height collapses it to
            // nothing.
            context.ScaleCTM (resizedFrame.Width / 92, resizedFrame.Height / 92);
            
            //// Color Declarations
            var fillColor = UIColor.FromRGBA (1.000f, 1.000f, 1.000f, 1.000f);
            // fillColor on the line above is opaque white and fills the card, the three small
            // rectangles and the three capsule interiors. fillColor2 is used once, for the
            // background disc that is painted first. All six colours have alpha 1.
            var fillColor2 = UIColor.FromRGBA (0.780f, 0.906f, 0.953f, 1.000f);
            // fillColor3 tints the lighter region on the left of the card and the seven small
            // shapes inside the grid of squares.
            var fillColor3 = UIColor.FromRGBA (0.878f, 0.945f, 0.980f, 1.000f);
            // fillColor4 is the darkest colour and fills every outline: the three capsule rings,
            // the horizontal bar, the frame edges, the two short top bars and the eight square
            // outlines.
            var fillColor4 = UIColor.FromRGBA (0.000f, 0.278f, 0.486f, 1.000f);
            // fillColor5 is used only for the band across the top of the card.
            var fillColor5 = UIColor.FromRGBA (0.976f, 0.773f, 0.659f, 1.000f);
            // fillColor6 is used only for the darker band painted over the lower part of the
            // fillColor5 band.
            var fillColor6 = UIColor.FromRGBA (0.969f, 0.663f, 0.490f, 1.000f);
            
            //// schedule
            {
            // Inner save level: it confines the clip set below to the drawing, and the inner
            // RestoreState removes it before the outer RestoreState removes the transform.
            context.SaveState ();
            // Collects every fill up to EndTransparencyLayer into one offscreen layer that is
            // composited in a single step. Any alpha, blend mode or shadow already set on the
            // caller's context therefore applies to the finished picture as a whole, not to each
            // overlapping shape. The null argument passes no auxiliary info dictionary.
            context.BeginTransparencyLayer (null);
            
            //// Clip Rounded Rectangle
            {
            // Clips all the fills in this block to an 87 by 87 square running from (3, 2) to (90,
            // 89) in design points. FromRect builds a plain rectangle, and AddClip intersects it
            // with the current clip until the inner RestoreState.
            UIBezierPath.FromRect (new CGRect (3, 2, 87, 87)).AddClip ();
            
            
            //// Bezier Drawing
            var bezierPath = new UIBezierPath ();
            // Starts the background disc at its rightmost point. The four curves trace a circle
            // centred at (46.2, 45.2) with radius 43.2. Each control point lies 23.86 along the
            // tangent from its end point, 0.552 of the radius, the usual factor for approximating
            // a quarter circle with one cubic curve. The disc spans x 3 to 89.4 and y 2 to 88.4,
            // inside the clip square.
            bezierPath.MoveTo (new CGPoint (89.4f, 45.2f));
            bezierPath.AddCurveToPoint (new CGPoint (46.2f, 88.4f), new CGPoint (89.4f, 69.06f), new CGPoint (70.06f, 88.4f));
            bezierPath.AddCurveToPoint (new CGPoint (3, 45.2f), new CGPoint (22.34f, 88.4f), new CGPoint (3, 69.06f));
            bezierPath.AddCurveToPoint (new CGPoint (46.2f, 2), new CGPoint (3, 21.34f), new CGPoint (22.34f, 2));
            bezierPath.AddCurveToPoint (new CGPoint (89.4f, 45.2f), new CGPoint (70.06f, 2), new CGPoint (89.4f, 21.34f));
            bezierPath.ClosePath ();
            // Painted first, so every later shape that overlaps the disc covers it.
            fillColor2.SetFill ();
            bezierPath.Fill ();
            
            
            //// Rounded Rectangle Drawing
            var roundedRectanglePath = UIBezierPath.FromRoundedRect (new CGRect (4.1f, 15.35f, 84.3f, 59.95f), 4.4f);
            // The white card spans x 4.1 to 88.4 and y 15.35 to 75.3 and has 4.4-point corners.
            // Every shape from here on is painted over it.
            fillColor.SetFill ();
            roundedRectanglePath.Fill ();
            
            
            //// Rectangle Drawing
            var rectanglePath = UIBezierPath.FromRect (new CGRect (16.48f, 9.22f, 4.95f, 9.8f));
            // The first of three identical white 4.95 by 9.8 rectangles at y 9.22 to 19.02, at x
            // 16.48, 42.52 and 68.53. Their centres sit within a third of a point of the centres
            // of the three capsules drawn later. The bands painted after them cover their parts
            // below y 15.05.
            fillColor.SetFill ();
            rectanglePath.Fill ();
            
            
            //// Rectangle 2 Drawing
            var rectangle2Path = UIBezierPath.FromRect (new CGRect (42.52f, 9.22f, 4.95f, 9.8f));
            fillColor.SetFill ();
            rectangle2Path.Fill ();
            
            
            //// Rectangle 3 Drawing
            var rectangle3Path = UIBezierPath.FromRect (new CGRect (68.53f, 9.22f, 4.95f, 9.8f));
            fillColor.SetFill ();
            rectangle3Path.Fill ();
            
            
            //// Bezier 2 Drawing
            var bezier2Path = new UIBezierPath ();
            // Light region on the left and lower part of the card, from x 3.5 to 36.76 and y 26.11
            // to 76.09, with straight edges on the left and bottom and curves on the right. It
            // tints the white card there. The outline frame painted later covers its straight left
            // and bottom edges.
            bezier2Path.MoveTo (new CGPoint (17.34f, 44.47f));
            bezier2Path.AddCurveToPoint (new CGPoint (14.53f, 26.11f), new CGPoint (25.11f, 34.61f), new CGPoint (15.88f, 27.39f));
            bezier2Path.AddLineTo (new CGPoint (3.5f, 26.11f));
            bezier2Path.AddLineTo (new CGPoint (4.02f, 72.26f));
            bezier2Path.AddLineTo (new CGPoint (5.58f, 75.13f));
            bezier2Path.AddLineTo (new CGPoint (7.76f, 76.09f));
            bezier2Path.AddLineTo (new CGPoint (29.61f, 76.09f));
            bezier2Path.AddLineTo (new CGPoint (36.76f, 76.09f));
            bezier2Path.AddCurveToPoint (new CGPoint (21.99f, 71.62f), new CGPoint (36.76f, 76.09f), new CGPoint (34.79f, 68.11f));
            bezier2Path.AddCurveToPoint (new CGPoint (17.34f, 44.47f), new CGPoint (13.22f, 74.03f), new CGPoint (8.72f, 55.39f));
            bezier2Path.ClosePath ();
            fillColor3.SetFill ();
            // This fill has to come after the card, or the card would hide it.
            bezier2Path.Fill ();
            
            
            //// Bezier 3 Drawing
            var bezier3Path = new UIBezierPath ();
            // Top band in fillColor5, roughly x 3.46 to 89.11 and y 15.05 to 25.79, with its top
            // corners rounded by curves. It paints over the top edge of the card and the lower
            // parts of the three white rectangles.
            bezier3Path.MoveTo (new CGPoint (88.64f, 25.79f));
            bezier3Path.AddLineTo (new CGPoint (3.89f, 25.79f));
            bezier3Path.AddCurveToPoint (new CGPoint (3.89f, 20.21f), new CGPoint (3.71f, 25.79f), new CGPoint (3.46f, 24.68f));
            bezier3Path.AddCurveToPoint (new CGPoint (8.23f, 15.25f), new CGPoint (4.32f, 15.75f), new CGPoint (6.96f, 15.05f));
            bezier3Path.AddLineTo (new CGPoint (84.15f, 15.25f));
            bezier3Path.AddCurveToPoint (new CGPoint (88.64f, 25.79f), new CGPoint (88.86f, 15.25f), new CGPoint (89.11f, 22.28f));
            bezier3Path.ClosePath ();
            fillColor5.SetFill ();
            bezier3Path.Fill ();
            
            
            //// Bezier 4 Drawing
            var bezier4Path = new UIBezierPath ();
            // Darker band in fillColor6, painted over the lower part of the top band. It runs
            // straight from (4.08, 18.85) down to y 26 and across to x 88.46. Its upper edge
            // curves from y 22.59 at the right back to (10.32, 21.33). Because it is painted after
            // Bezier 3, the lighter colour stays visible only above that curve.
            bezier4Path.MoveTo (new CGPoint (10.32f, 21.33f));
            bezier4Path.AddCurveToPoint (new CGPoint (6.46f, 16.19f), new CGPoint (7.38f, 19.39f), new CGPoint (7.71f, 16.92f));
            bezier4Path.AddLineTo (new CGPoint (4.08f, 18.85f));
            bezier4Path.AddLineTo (new CGPoint (4.08f, 26));
            bezier4Path.AddLineTo (new CGPoint (88.46f, 26));
            bezier4Path.AddLineTo (new CGPoint (88.46f, 22.59f));
            bezier4Path.AddCurveToPoint (new CGPoint (10.32f, 21.33f), new CGPoint (63.02f, 22.59f), new CGPoint (13.07f, 23.15f));
            bezier4Path.ClosePath ();
            fillColor6.SetFill ();
            bezier4Path.Fill ();
            
            
            
            //// Rounded Rectangle 3 Drawing
            var roundedRectangle3Path = UIBezierPath.FromRoundedRect (new CGRect (15.52f, 8.02f, 7.45f, 13.45f), 3.73f);
            // White capsule 7.45 by 13.45 with corner radius 3.73, just over half its width, so
            // its short ends are fully round. It is painted after the bands so the capsule's
            // centre is white. The ring in Path is painted next, so its dark band lies over the
            // capsule's edge.
            fillColor.SetFill ();
            roundedRectangle3Path.Fill ();
            
            
            //// Path Drawing
            var pathPath = new UIBezierPath ();
            // Ring around the first capsule, made of two contours. The inner contour runs from x
            // 17.7 to 20.82 and y 10.16 to 19.29. The outer contour, from the MoveTo further down,
            // runs from x 15.54 to 22.98 and y 8 to 21.45. That leaves a dark band 2.16 points
            // wide on each side.
            pathPath.MoveTo (new CGPoint (20.82f, 17.73f));
            pathPath.AddLineTo (new CGPoint (20.82f, 11.72f));
            pathPath.AddCurveToPoint (new CGPoint (19.26f, 10.16f), new CGPoint (20.82f, 10.86f), new CGPoint (20.12f, 10.16f));
            pathPath.AddCurveToPoint (new CGPoint (17.7f, 11.72f), new CGPoint (18.4f, 10.16f), new CGPoint (17.7f, 10.86f));
            pathPath.AddLineTo (new CGPoint (17.7f, 17.73f));
            pathPath.AddCurveToPoint (new CGPoint (19.26f, 19.29f), new CGPoint (17.7f, 18.6f), new CGPoint (18.4f, 19.29f));
            pathPath.AddCurveToPoint (new CGPoint (20.82f, 17.73f), new CGPoint (20.12f, 19.29f), new CGPoint (20.82f, 18.6f));
            pathPath.ClosePath ();
            pathPath.MoveTo (new CGPoint (19.26f, 8));
            pathPath.AddCurveToPoint (new CGPoint (15.54f, 11.72f), new CGPoint (17.21f, 8), new CGPoint (15.54f, 9.66f));
            pathPath.AddLineTo (new CGPoint (15.54f, 17.73f));
            pathPath.AddCurveToPoint (new CGPoint (19.26f, 21.45f), new CGPoint (15.54f, 19.79f), new CGPoint (17.21f, 21.45f));
            pathPath.AddCurveToPoint (new CGPoint (22.98f, 17.73f), new CGPoint (21.32f, 21.45f), new CGPoint (22.98f, 19.79f));
            pathPath.AddLineTo (new CGPoint (22.98f, 11.72f));
            pathPath.AddCurveToPoint (new CGPoint (19.26f, 8), new CGPoint (22.98f, 9.66f), new CGPoint (21.32f, 8));
            pathPath.ClosePath ();
            // Under the even-odd rule the area inside the inner contour is crossed twice, so it
            // stays unfilled and the white capsule shows through, whatever the winding directions.
            // This has to be set before Fill to take effect.
            pathPath.UsesEvenOddFillRule = true;
            fillColor4.SetFill ();
            pathPath.Fill ();
            
            
            //// Rounded Rectangle 4 Drawing
            var roundedRectangle4Path = UIBezierPath.FromRoundedRect (new CGRect (41.27f, 8.02f, 7.45f, 13.45f), 3.73f);
            // Second white capsule: the same size and radius as Rounded Rectangle 3, shifted 25.75
            // points right (x 15.52 to 41.27).
            fillColor.SetFill ();
            roundedRectangle4Path.Fill ();
            
            
            //// Path 2 Drawing
            var path2Path = new UIBezierPath ();
            // Second ring: the same two contours as Path, moved 25.73 points right (centre x 19.26
            // to 44.99). Even-odd filling again leaves its inner contour open over the white
            // capsule.
            path2Path.MoveTo (new CGPoint (46.55f, 17.73f));
            path2Path.AddLineTo (new CGPoint (46.55f, 11.72f));
            path2Path.AddCurveToPoint (new CGPoint (44.99f, 10.16f), new CGPoint (46.55f, 10.86f), new CGPoint (45.85f, 10.16f));
            path2Path.AddCurveToPoint (new CGPoint (43.43f, 11.72f), new CGPoint (44.13f, 10.16f), new CGPoint (43.43f, 10.86f));
            path2Path.AddLineTo (new CGPoint (43.43f, 17.73f));
            path2Path.AddCurveToPoint (new CGPoint (44.99f, 19.29f), new CGPoint (43.43f, 18.6f), new CGPoint (44.13f, 19.29f));
            path2Path.AddCurveToPoint (new CGPoint (46.55f, 17.73f), new CGPoint (45.85f, 19.29f), new CGPoint (46.55f, 18.6f));
            path2Path.ClosePath ();
            path2Path.MoveTo (new CGPoint (44.99f, 8));
            path2Path.AddCurveToPoint (new CGPoint (41.27f, 11.72f), new CGPoint (42.93f, 8), new CGPoint (41.27f, 9.66f));
            path2Path.AddLineTo (new CGPoint (41.27f, 17.73f));
            path2Path.AddCurveToPoint (new CGPoint (44.99f, 21.45f), new CGPoint (41.27f, 19.79f), new CGPoint (42.93f, 21.45f));
            path2Path.AddCurveToPoint (new CGPoint (48.71f, 17.73f), new CGPoint (47.04f, 21.45f), new CGPoint (48.71f, 19.79f));
            path2Path.AddLineTo (new CGPoint (48.71f, 11.72f));
            path2Path.AddCurveToPoint (new CGPoint (44.99f, 8), new CGPoint (48.71f, 9.66f), new CGPoint (47.04f, 8));
            path2Path.ClosePath ();
            path2Path.UsesEvenOddFillRule = true;
            fillColor4.SetFill ();
            path2Path.Fill ();
            
            
            //// Rounded Rectangle 5 Drawing
            var roundedRectangle5Path = UIBezierPath.FromRoundedRect (new CGRect (67.28f, 8.02f, 7.45f, 13.45f), 3.73f);
            // Third white capsule, 26.01 points right of the second (x 41.27 to 67.28).
            fillColor.SetFill ();
            roundedRectangle5Path.Fill ();
            
            
            //// Path 3 Drawing
            var path3Path = new UIBezierPath ();
            // Third ring, centred at x 71.02. Its outer contour starts at x 67.3, 0.02 right of
            // the capsule beneath it, and is filled even-odd like the other two.
            path3Path.MoveTo (new CGPoint (72.58f, 17.73f));
            path3Path.AddLineTo (new CGPoint (72.58f, 11.72f));
            path3Path.AddCurveToPoint (new CGPoint (71.02f, 10.16f), new CGPoint (72.58f, 10.86f), new CGPoint (71.88f, 10.16f));
            path3Path.AddCurveToPoint (new CGPoint (69.46f, 11.72f), new CGPoint (70.16f, 10.16f), new CGPoint (69.46f, 10.86f));
            path3Path.AddLineTo (new CGPoint (69.46f, 17.73f));
            path3Path.AddCurveToPoint (new CGPoint (71.02f, 19.29f), new CGPoint (69.46f, 18.6f), new CGPoint (70.16f, 19.29f));
            path3Path.AddCurveToPoint (new CGPoint (72.58f, 17.73f), new CGPoint (71.88f, 19.29f), new CGPoint (72.58f, 18.6f));
            path3Path.ClosePath ();
            path3Path.MoveTo (new CGPoint (71.02f, 8));
            path3Path.AddCurveToPoint (new CGPoint (67.3f, 11.72f), new CGPoint (68.96f, 8), new CGPoint (67.3f, 9.66f));
            path3Path.AddLineTo (new CGPoint (67.3f, 17.73f));
            path3Path.AddCurveToPoint (new CGPoint (71.02f, 21.45f), new CGPoint (67.3f, 19.79f), new CGPoint (68.96f, 21.45f));
            path3Path.AddCurveToPoint (new CGPoint (74.74f, 17.73f), new CGPoint (73.07f, 21.45f), new CGPoint (74.74f, 19.79f));
            path3Path.AddLineTo (new CGPoint (74.74f, 11.72f));
            path3Path.AddCurveToPoint (new CGPoint (71.02f, 8), new CGPoint (74.74f, 9.66f), new CGPoint (73.07f, 8));
            path3Path.ClosePath ();
            path3Path.UsesEvenOddFillRule = true;
            fillColor4.SetFill ();
            path3Path.Fill ();
            
            
            //// Bezier5 Drawing
            var bezier5Path = new UIBezierPath ();
            // Dark horizontal bar from x 3 to 85.63 and y 24.92 to 27.08. It is 2.16 points thick
            // with round ends of radius 1.08, and it runs across the bottom edge of the two bands,
            // which end near y 26.
            bezier5Path.MoveTo (new CGPoint (3, 26));
            bezier5Path.AddCurveToPoint (new CGPoint (4.08f, 24.92f), new CGPoint (3, 25.4f), new CGPoint (3.48f, 24.92f));
            bezier5Path.AddLineTo (new CGPoint (84.55f, 24.92f));
            bezier5Path.AddCurveToPoint (new CGPoint (85.63f, 26), new CGPoint (85.14f, 24.92f), new CGPoint (85.63f, 25.4f));
            bezier5Path.AddCurveToPoint (new CGPoint (84.55f, 27.08f), new CGPoint (85.63f, 26.59f), new CGPoint (85.14f, 27.08f));
            bezier5Path.AddLineTo (new CGPoint (4.08f, 27.08f));
            bezier5Path.AddCurveToPoint (new CGPoint (3, 26), new CGPoint (3.48f, 27.08f), new CGPoint (3, 26.59f));
            bezier5Path.ClosePath ();
            bezier5Path.UsesEvenOddFillRule = true;
            fillColor4.SetFill ();
            bezier5Path.Fill ();
            
            
            //// Bezier6 Drawing
            var bezier6Path = new UIBezierPath ();
            // Dark frame edge, 2.16 points thick, around the card's left side. It runs along the
            // top from a round cap at x 17.56, down between x 3 and 5.16 with an outer corner
            // radius of 5.4, and along the bottom to a round cap at x 80.59. Its top end lies
            // inside the first ring's dark left band, and the two overlap in the same colour.
            bezier6Path.MoveTo (new CGPoint (8.4f, 16.42f));
            bezier6Path.AddCurveToPoint (new CGPoint (5.16f, 19.66f), new CGPoint (6.61f, 16.42f), new CGPoint (5.16f, 17.87f));
            bezier6Path.AddLineTo (new CGPoint (5.16f, 70.95f));
            bezier6Path.AddCurveToPoint (new CGPoint (8.4f, 74.19f), new CGPoint (5.16f, 72.74f), new CGPoint (6.61f, 74.19f));
            bezier6Path.AddLineTo (new CGPoint (79.51f, 74.19f));
            bezier6Path.AddCurveToPoint (new CGPoint (80.59f, 75.27f), new CGPoint (80.11f, 74.19f), new CGPoint (80.59f, 74.67f));
            bezier6Path.AddCurveToPoint (new CGPoint (79.51f, 76.35f), new CGPoint (80.59f, 75.86f), new CGPoint (80.11f, 76.35f));
            bezier6Path.AddLineTo (new CGPoint (8.4f, 76.35f));
            bezier6Path.AddCurveToPoint (new CGPoint (3, 70.95f), new CGPoint (5.42f, 76.35f), new CGPoint (3, 73.93f));
            bezier6Path.AddLineTo (new CGPoint (3, 19.66f));
            bezier6Path.AddCurveToPoint (new CGPoint (8.4f, 14.26f), new CGPoint (3, 16.68f), new CGPoint (5.42f, 14.26f));
            bezier6Path.AddLineTo (new CGPoint (16.48f, 14.26f));
            bezier6Path.AddCurveToPoint (new CGPoint (17.56f, 15.34f), new CGPoint (17.08f, 14.26f), new CGPoint (17.56f, 14.74f));
            bezier6Path.AddCurveToPoint (new CGPoint (16.48f, 16.42f), new CGPoint (17.56f, 15.93f), new CGPoint (17.08f, 16.42f));
            bezier6Path.AddLineTo (new CGPoint (8.4f, 16.42f));
            bezier6Path.ClosePath ();
            bezier6Path.UsesEvenOddFillRule = true;
            fillColor4.SetFill ();
            // Filled even-odd like the rings; this outline is a single closed contour, so the rule
            // has no hole to cut here.
            bezier6Path.Fill ();
            
            
            //// Rounded Rectangle 6 Drawing
            var roundedRectangle6Path = UIBezierPath.FromRoundedRect (new CGRect (21.6f, 14.27f, 15.8f, 2.15f), 1);
            // Short top bar from x 21.6 to 37.4 at y 14.27 to 16.42, about as thick as the frame.
            // Its left end overlaps the first ring's right band (x 20.82 to 22.98), and there is
            // open space from 37.4 to the second ring at 41.27.
            fillColor4.SetFill ();
            roundedRectangle6Path.Fill ();
            
            
            //// Rounded Rectangle 7 Drawing
            var roundedRectangle7Path = UIBezierPath.FromRoundedRect (new CGRect (47.6f, 14.27f, 15.8f, 2.15f), 1);
            // Second short top bar from x 47.6 to 63.4, at the same height. Its left end overlaps
            // the second ring's right band (x 46.55 to 48.71).
            fillColor4.SetFill ();
            roundedRectangle7Path.Fill ();
            
            
            //// Bezier 7 Drawing
            var bezier7Path = new UIBezierPath ();
            // Dark frame edge around the card's right side. It starts with a round cap at x 73.04,
            // inside the third ring's right band (72.58 to 74.74), runs right to 84.05, and goes
            // down between x 87.29 and 89.45 to y 68.12. It then curves inward and ends in a round
            // cap around (83.06, 75.09), 2.47 points right of where the left frame's bottom edge
            // stops.
            bezier7Path.MoveTo (new CGPoint (84.05f, 16.42f));
            bezier7Path.AddCurveToPoint (new CGPoint (87.29f, 19.66f), new CGPoint (85.84f, 16.42f), new CGPoint (87.29f, 17.87f));
            bezier7Path.AddLineTo (new CGPoint (87.29f, 68.12f));
            bezier7Path.AddCurveToPoint (new CGPoint (86.81f, 72.37f), new CGPoint (87.29f, 69.71f), new CGPoint (87.26f, 71.24f));
            bezier7Path.AddCurveToPoint (new CGPoint (85.94f, 73.55f), new CGPoint (86.6f, 72.9f), new CGPoint (86.32f, 73.29f));
            bezier7Path.AddCurveToPoint (new CGPoint (84.14f, 74.01f), new CGPoint (85.57f, 73.81f), new CGPoint (85.01f, 74.01f));
            bezier7Path.AddCurveToPoint (new CGPoint (83.06f, 75.09f), new CGPoint (83.55f, 74.01f), new CGPoint (83.06f, 74.5f));
            bezier7Path.AddCurveToPoint (new CGPoint (84.14f, 76.17f), new CGPoint (83.06f, 75.69f), new CGPoint (83.55f, 76.17f));
            bezier7Path.AddCurveToPoint (new CGPoint (87.18f, 75.33f), new CGPoint (85.36f, 76.17f), new CGPoint (86.37f, 75.89f));
            bezier7Path.AddCurveToPoint (new CGPoint (88.82f, 73.16f), new CGPoint (87.98f, 74.76f), new CGPoint (88.5f, 73.99f));
            bezier7Path.AddCurveToPoint (new CGPoint (89.45f, 68.12f), new CGPoint (89.45f, 71.58f), new CGPoint (89.45f, 69.62f));
            bezier7Path.AddLineTo (new CGPoint (89.45f, 19.66f));
            bezier7Path.AddCurveToPoint (new CGPoint (84.05f, 14.26f), new CGPoint (89.45f, 16.68f), new CGPoint (87.03f, 14.26f));
            bezier7Path.AddLineTo (new CGPoint (74.12f, 14.26f));
            bezier7Path.AddCurveToPoint (new CGPoint (73.04f, 15.34f), new CGPoint (73.52f, 14.26f), new CGPoint (73.04f, 14.74f));
            bezier7Path.AddCurveToPoint (new CGPoint (74.12f, 16.42f), new CGPoint (73.04f, 15.93f), new CGPoint (73.52f, 16.42f));
            bezier7Path.AddLineTo (new CGPoint (84.05f, 16.42f));
            bezier7Path.ClosePath ();
            bezier7Path.UsesEvenOddFillRule = true;
            fillColor4.SetFill ();
            bezier7Path.Fill ();
            
            
            //// Bezier 8 Drawing
            var bezier8Path = new UIBezierPath ();
            // Light shape inside the second square of the upper row (outline x 31.17 to 42.42, y
            // 33.75 to 44.88). It covers the lower-left area from x 32 to 41.59 and y 34.94 to
            // 43.57. Bezier 8 to Bezier14 repeat this outline, each moved into one square, and
            // none is drawn for the first square of the upper row. They are painted before the
            // outlines so each outline covers their edges.
            bezier8Path.MoveTo (new CGPoint (37.39f, 40.56f));
            bezier8Path.AddCurveToPoint (new CGPoint (34.85f, 34.94f), new CGPoint (34.66f, 41.07f), new CGPoint (34.56f, 37.02f));
            bezier8Path.AddLineTo (new CGPoint (32, 35.73f));
            bezier8Path.AddLineTo (new CGPoint (32, 40.56f));
            bezier8Path.AddLineTo (new CGPoint (32.71f, 43.57f));
            bezier8Path.AddLineTo (new CGPoint (39.37f, 43.57f));
            bezier8Path.AddLineTo (new CGPoint (41.59f, 41.83f));
            bezier8Path.AddCurveToPoint (new CGPoint (37.39f, 40.56f), new CGPoint (41.32f, 41.2f), new CGPoint (40.11f, 40.05f));
            bezier8Path.ClosePath ();
            fillColor3.SetFill ();
            bezier8Path.Fill ();
            
            
            //// Bezier9 Drawing
            var bezier9Path = new UIBezierPath ();
            // The same shape moved 19.92 right and 0.47 up, into the third square of the upper
            // row.
            bezier9Path.MoveTo (new CGPoint (57.31f, 40.09f));
            bezier9Path.AddCurveToPoint (new CGPoint (54.78f, 34.46f), new CGPoint (54.59f, 40.59f), new CGPoint (54.49f, 36.55f));
            bezier9Path.AddLineTo (new CGPoint (51.93f, 35.25f));
            bezier9Path.AddLineTo (new CGPoint (51.93f, 40.09f));
            bezier9Path.AddLineTo (new CGPoint (52.64f, 43.1f));
            bezier9Path.AddLineTo (new CGPoint (59.29f, 43.1f));
            bezier9Path.AddLineTo (new CGPoint (61.51f, 41.35f));
            bezier9Path.AddCurveToPoint (new CGPoint (57.31f, 40.09f), new CGPoint (61.25f, 40.72f), new CGPoint (60.04f, 39.58f));
            bezier9Path.ClosePath ();
            fillColor3.SetFill ();
            bezier9Path.Fill ();
            
            
            //// Bezier10 Drawing
            var bezier10Path = new UIBezierPath ();
            // The same shape moved 38.84 right and 0.12 down from Bezier 8, into the fourth square
            // of the upper row.
            bezier10Path.MoveTo (new CGPoint (76.23f, 40.68f));
            bezier10Path.AddCurveToPoint (new CGPoint (73.69f, 35.06f), new CGPoint (73.5f, 41.19f), new CGPoint (73.4f, 37.14f));
            bezier10Path.AddLineTo (new CGPoint (70.84f, 35.85f));
            bezier10Path.AddLineTo (new CGPoint (70.84f, 40.68f));
            bezier10Path.AddLineTo (new CGPoint (71.55f, 43.69f));
            bezier10Path.AddLineTo (new CGPoint (78.21f, 43.69f));
            bezier10Path.AddLineTo (new CGPoint (80.43f, 41.95f));
            bezier10Path.AddCurveToPoint (new CGPoint (76.23f, 40.68f), new CGPoint (80.16f, 41.32f), new CGPoint (78.95f, 40.17f));
            bezier10Path.ClosePath ();
            fillColor3.SetFill ();
            bezier10Path.Fill ();
            
            
            //// Bezier11 Drawing
            var bezier11Path = new UIBezierPath ();
            // The same shape in the first square of the lower row (outline x 12.15 to 23.4, y
            // 50.01 to 61.14). Its right tip at x 23.62 is just past the outline's outer edge.
            bezier11Path.MoveTo (new CGPoint (19.42f, 56.94f));
            bezier11Path.AddCurveToPoint (new CGPoint (16.88f, 51.32f), new CGPoint (16.69f, 57.45f), new CGPoint (16.59f, 53.4f));
            bezier11Path.AddLineTo (new CGPoint (14.03f, 52.11f));
            bezier11Path.AddLineTo (new CGPoint (14.03f, 56.94f));
            bezier11Path.AddLineTo (new CGPoint (14.74f, 59.95f));
            bezier11Path.AddLineTo (new CGPoint (21.4f, 59.95f));
            bezier11Path.AddLineTo (new CGPoint (23.62f, 58.21f));
            bezier11Path.AddCurveToPoint (new CGPoint (19.42f, 56.94f), new CGPoint (23.35f, 57.58f), new CGPoint (22.14f, 56.44f));
            bezier11Path.ClosePath ();
            fillColor3.SetFill ();
            bezier11Path.Fill ();
            
            
            //// Bezier12 Drawing
            var bezier12Path = new UIBezierPath ();
            // The same shape in the second square of the lower row.
            bezier12Path.MoveTo (new CGPoint (38.43f, 56.15f));
            bezier12Path.AddCurveToPoint (new CGPoint (35.9f, 50.52f), new CGPoint (35.71f, 56.66f), new CGPoint (35.61f, 52.61f));
            bezier12Path.AddLineTo (new CGPoint (33.05f, 51.32f));
            bezier12Path.AddLineTo (new CGPoint (33.05f, 56.15f));
            bezier12Path.AddLineTo (new CGPoint (33.76f, 59.16f));
            bezier12Path.AddLineTo (new CGPoint (40.41f, 59.16f));
            bezier12Path.AddLineTo (new CGPoint (42.63f, 57.42f));
            bezier12Path.AddCurveToPoint (new CGPoint (38.43f, 56.15f), new CGPoint (42.37f, 56.78f), new CGPoint (41.16f, 55.64f));
            bezier12Path.ClosePath ();
            fillColor3.SetFill ();
            bezier12Path.Fill ();
            
            
            //// Bezier13 Drawing
            var bezier13Path = new UIBezierPath ();
            // The same shape in the third square of the lower row, shifted 19.05 right of
            // Bezier12.
            bezier13Path.MoveTo (new CGPoint (57.48f, 56.15f));
            bezier13Path.AddCurveToPoint (new CGPoint (54.95f, 50.52f), new CGPoint (54.76f, 56.66f), new CGPoint (54.66f, 52.61f));
            bezier13Path.AddLineTo (new CGPoint (52.09f, 51.32f));
            bezier13Path.AddLineTo (new CGPoint (52.09f, 56.15f));
            bezier13Path.AddLineTo (new CGPoint (52.81f, 59.16f));
            bezier13Path.AddLineTo (new CGPoint (59.46f, 59.16f));
            bezier13Path.AddLineTo (new CGPoint (61.68f, 57.42f));
            bezier13Path.AddCurveToPoint (new CGPoint (57.48f, 56.15f), new CGPoint (61.42f, 56.78f), new CGPoint (60.21f, 55.64f));
            bezier13Path.ClosePath ();
            fillColor3.SetFill ();
            bezier13Path.Fill ();
            
            
            //// Bezier14 Drawing
            var bezier14Path = new UIBezierPath ();
            // The same shape in the fourth square of the lower row, 18.7 right of Bezier13 at the
            // same height.
            bezier14Path.MoveTo (new CGPoint (76.18f, 56.15f));
            bezier14Path.AddCurveToPoint (new CGPoint (73.65f, 50.52f), new CGPoint (73.46f, 56.66f), new CGPoint (73.36f, 52.61f));
            bezier14Path.AddLineTo (new CGPoint (70.79f, 51.32f));
            bezier14Path.AddLineTo (new CGPoint (70.79f, 56.15f));
            bezier14Path.AddLineTo (new CGPoint (71.51f, 59.16f));
            bezier14Path.AddLineTo (new CGPoint (78.16f, 59.16f));
            bezier14Path.AddLineTo (new CGPoint (80.38f, 57.42f));
            bezier14Path.AddCurveToPoint (new CGPoint (76.18f, 56.15f), new CGPoint (80.12f, 56.78f), new CGPoint (78.91f, 55.64f));
            bezier14Path.ClosePath ();
            fillColor3.SetFill ();
            bezier14Path.Fill ();
            
            
            //// Bezier15 Drawing
            var bezier15Path = new UIBezierPath ();
            // Outline of the first square in the upper row. The outer rounded square runs from x
            // 12.15 to 23.4 and y 33.75 to 44.88, and the inner one, from the second MoveTo, is
            // inset by about 2.38. Even-odd filling leaves only the band between them dark, and
            // the card shows inside.
            bezier15Path.MoveTo (new CGPoint (12.15f, 37.31f));
            bezier15Path.AddCurveToPoint (new CGPoint (15.72f, 33.75f), new CGPoint (12.15f, 35.34f), new CGPoint (13.75f, 33.75f));
            bezier15Path.AddLineTo (new CGPoint (19.84f, 33.75f));
            bezier15Path.AddCurveToPoint (new CGPoint (23.4f, 37.31f), new CGPoint (21.81f, 33.75f), new CGPoint (23.4f, 35.34f));
            bezier15Path.AddLineTo (new CGPoint (23.4f, 41.32f));
            bezier15Path.AddCurveToPoint (new CGPoint (19.84f, 44.88f), new CGPoint (23.4f, 43.28f), new CGPoint (21.81f, 44.88f));
            bezier15Path.AddLineTo (new CGPoint (15.72f, 44.88f));
            bezier15Path.AddCurveToPoint (new CGPoint (12.15f, 41.32f), new CGPoint (13.75f, 44.88f), new CGPoint (12.15f, 43.28f));
            bezier15Path.AddLineTo (new CGPoint (12.15f, 37.31f));
            bezier15Path.ClosePath ();
            bezier15Path.MoveTo (new CGPoint (15.72f, 36.12f));
            bezier15Path.AddCurveToPoint (new CGPoint (14.53f, 37.31f), new CGPoint (15.06f, 36.12f), new CGPoint (14.53f, 36.66f));
            bezier15Path.AddLineTo (new CGPoint (14.53f, 41.32f));
            bezier15Path.AddCurveToPoint (new CGPoint (15.72f, 42.5f), new CGPoint (14.53f, 41.97f), new CGPoint (15.06f, 42.5f));
            bezier15Path.AddLineTo (new CGPoint (19.84f, 42.5f));
            bezier15Path.AddCurveToPoint (new CGPoint (21.03f, 41.32f), new CGPoint (20.49f, 42.5f), new CGPoint (21.03f, 41.97f));
            bezier15Path.AddLineTo (new CGPoint (21.03f, 37.31f));
            bezier15Path.AddCurveToPoint (new CGPoint (19.84f, 36.12f), new CGPoint (21.03f, 36.66f), new CGPoint (20.49f, 36.12f));
            bezier15Path.AddLineTo (new CGPoint (15.72f, 36.12f));
            bezier15Path.ClosePath ();
            bezier15Path.UsesEvenOddFillRule = true;
            fillColor4.SetFill ();
            bezier15Path.Fill ();
            
            
            //// Bezier16 Drawing
            var bezier16Path = new UIBezierPath ();
            // The same outline moved 19.02 right (x 31.17 to 42.42), around Bezier 8.
            bezier16Path.MoveTo (new CGPoint (31.17f, 37.31f));
            bezier16Path.AddCurveToPoint (new CGPoint (34.73f, 33.75f), new CGPoint (31.17f, 35.34f), new CGPoint (32.76f, 33.75f));
            bezier16Path.AddLineTo (new CGPoint (38.85f, 33.75f));
            bezier16Path.AddCurveToPoint (new CGPoint (42.42f, 37.31f), new CGPoint (40.82f, 33.75f), new CGPoint (42.42f, 35.34f));
            bezier16Path.AddLineTo (new CGPoint (42.42f, 41.32f));
            bezier16Path.AddCurveToPoint (new CGPoint (38.85f, 44.88f), new CGPoint (42.42f, 43.28f), new CGPoint (40.82f, 44.88f));
            bezier16Path.AddLineTo (new CGPoint (34.73f, 44.88f));
            bezier16Path.AddCurveToPoint (new CGPoint (31.17f, 41.32f), new CGPoint (32.76f, 44.88f), new CGPoint (31.17f, 43.28f));
            bezier16Path.AddLineTo (new CGPoint (31.17f, 37.31f));
            bezier16Path.ClosePath ();
            bezier16Path.MoveTo (new CGPoint (34.73f, 36.12f));
            bezier16Path.AddCurveToPoint (new CGPoint (33.54f, 37.31f), new CGPoint (34.08f, 36.12f), new CGPoint (33.54f, 36.66f));
            bezier16Path.AddLineTo (new CGPoint (33.54f, 41.32f));
            bezier16Path.AddCurveToPoint (new CGPoint (34.73f, 42.5f), new CGPoint (33.54f, 41.97f), new CGPoint (34.08f, 42.5f));
            bezier16Path.AddLineTo (new CGPoint (38.85f, 42.5f));
            bezier16Path.AddCurveToPoint (new CGPoint (40.04f, 41.32f), new CGPoint (39.51f, 42.5f), new CGPoint (40.04f, 41.97f));
            bezier16Path.AddLineTo (new CGPoint (40.04f, 37.31f));
            bezier16Path.AddCurveToPoint (new CGPoint (38.85f, 36.12f), new CGPoint (40.04f, 36.66f), new CGPoint (39.51f, 36.12f));
            bezier16Path.AddLineTo (new CGPoint (34.73f, 36.12f));
            bezier16Path.ClosePath ();
            bezier16Path.UsesEvenOddFillRule = true;
            fillColor4.SetFill ();
            bezier16Path.Fill ();
            
            
            //// Bezier17 Drawing
            var bezier17Path = new UIBezierPath ();
            // The same outline at x 50.18 to 61.43, around Bezier9, whose right tip at 61.51
            // reaches slightly past it.
            bezier17Path.MoveTo (new CGPoint (50.18f, 37.31f));
            bezier17Path.AddCurveToPoint (new CGPoint (53.75f, 33.75f), new CGPoint (50.18f, 35.34f), new CGPoint (51.78f, 33.75f));
            bezier17Path.AddLineTo (new CGPoint (57.87f, 33.75f));
            bezier17Path.AddCurveToPoint (new CGPoint (61.43f, 37.31f), new CGPoint (59.84f, 33.75f), new CGPoint (61.43f, 35.34f));
            bezier17Path.AddLineTo (new CGPoint (61.43f, 41.32f));
            bezier17Path.AddCurveToPoint (new CGPoint (57.87f, 44.88f), new CGPoint (61.43f, 43.28f), new CGPoint (59.84f, 44.88f));
            bezier17Path.AddLineTo (new CGPoint (53.75f, 44.88f));
            bezier17Path.AddCurveToPoint (new CGPoint (50.18f, 41.32f), new CGPoint (51.78f, 44.88f), new CGPoint (50.18f, 43.28f));
            bezier17Path.AddLineTo (new CGPoint (50.18f, 37.31f));
            bezier17Path.ClosePath ();
            bezier17Path.MoveTo (new CGPoint (53.75f, 36.12f));
            bezier17Path.AddCurveToPoint (new CGPoint (52.56f, 37.31f), new CGPoint (53.09f, 36.12f), new CGPoint (52.56f, 36.66f));
            bezier17Path.AddLineTo (new CGPoint (52.56f, 41.32f));
            bezier17Path.AddCurveToPoint (new CGPoint (53.75f, 42.5f), new CGPoint (52.56f, 41.97f), new CGPoint (53.09f, 42.5f));
            bezier17Path.AddLineTo (new CGPoint (57.87f, 42.5f));
            bezier17Path.AddCurveToPoint (new CGPoint (59.06f, 41.32f), new CGPoint (58.52f, 42.5f), new CGPoint (59.06f, 41.97f));
            bezier17Path.AddLineTo (new CGPoint (59.06f, 37.31f));
            bezier17Path.AddCurveToPoint (new CGPoint (57.87f, 36.12f), new CGPoint (59.06f, 36.66f), new CGPoint (58.52f, 36.12f));
            bezier17Path.AddLineTo (new CGPoint (53.75f, 36.12f));
            bezier17Path.ClosePath ();
            bezier17Path.UsesEvenOddFillRule = true;
            fillColor4.SetFill ();
            bezier17Path.Fill ();
            
            
            //// Bezier18 Drawing
            var bezier18Path = new UIBezierPath ();
            // The same outline at x 69.2 to 80.45, around Bezier10.
            bezier18Path.MoveTo (new CGPoint (69.2f, 37.31f));
            bezier18Path.AddCurveToPoint (new CGPoint (72.76f, 33.75f), new CGPoint (69.2f, 35.34f), new CGPoint (70.79f, 33.75f));
            bezier18Path.AddLineTo (new CGPoint (76.88f, 33.75f));
            bezier18Path.AddCurveToPoint (new CGPoint (80.45f, 37.31f), new CGPoint (78.85f, 33.75f), new CGPoint (80.45f, 35.34f));
            bezier18Path.AddLineTo (new CGPoint (80.45f, 41.32f));
            bezier18Path.AddCurveToPoint (new CGPoint (76.88f, 44.88f), new CGPoint (80.45f, 43.28f), new CGPoint (78.85f, 44.88f));
            bezier18Path.AddLineTo (new CGPoint (72.76f, 44.88f));
            bezier18Path.AddCurveToPoint (new CGPoint (69.2f, 41.32f), new CGPoint (70.79f, 44.88f), new CGPoint (69.2f, 43.28f));
            bezier18Path.AddLineTo (new CGPoint (69.2f, 37.31f));
            bezier18Path.ClosePath ();
            bezier18Path.MoveTo (new CGPoint (72.76f, 36.12f));
            bezier18Path.AddCurveToPoint (new CGPoint (71.57f, 37.31f), new CGPoint (72.11f, 36.12f), new CGPoint (71.57f, 36.66f));
            bezier18Path.AddLineTo (new CGPoint (71.57f, 41.32f));
            bezier18Path.AddCurveToPoint (new CGPoint (72.76f, 42.5f), new CGPoint (71.57f, 41.97f), new CGPoint (72.11f, 42.5f));
            bezier18Path.AddLineTo (new CGPoint (76.88f, 42.5f));
            bezier18Path.AddCurveToPoint (new CGPoint (78.07f, 41.32f), new CGPoint (77.54f, 42.5f), new CGPoint (78.07f, 41.97f));
            bezier18Path.AddLineTo (new CGPoint (78.07f, 37.31f));
            bezier18Path.AddCurveToPoint (new CGPoint (76.88f, 36.12f), new CGPoint (78.07f, 36.66f), new CGPoint (77.54f, 36.12f));
            bezier18Path.AddLineTo (new CGPoint (72.76f, 36.12f));
            bezier18Path.ClosePath ();
            bezier18Path.UsesEvenOddFillRule = true;
            fillColor4.SetFill ();
            bezier18Path.Fill ();
            
            
            //// Bezier19 Drawing
            var bezier19Path = new UIBezierPath ();
            // First square of the lower row: the Bezier15 outline moved 16.26 down (y 50.01 to
            // 61.14), around Bezier11.
            bezier19Path.MoveTo (new CGPoint (12.15f, 53.57f));
            bezier19Path.AddCurveToPoint (new CGPoint (15.72f, 50.01f), new CGPoint (12.15f, 51.6f), new CGPoint (13.75f, 50.01f));
            bezier19Path.AddLineTo (new CGPoint (19.84f, 50.01f));
            bezier19Path.AddCurveToPoint (new CGPoint (23.4f, 53.57f), new CGPoint (21.81f, 50.01f), new CGPoint (23.4f, 51.6f));
            bezier19Path.AddLineTo (new CGPoint (23.4f, 57.58f));
            bezier19Path.AddCurveToPoint (new CGPoint (19.84f, 61.14f), new CGPoint (23.4f, 59.54f), new CGPoint (21.81f, 61.14f));
            bezier19Path.AddLineTo (new CGPoint (15.72f, 61.14f));
            bezier19Path.AddCurveToPoint (new CGPoint (12.15f, 57.58f), new CGPoint (13.75f, 61.14f), new CGPoint (12.15f, 59.54f));
            bezier19Path.AddLineTo (new CGPoint (12.15f, 53.57f));
            bezier19Path.ClosePath ();
            bezier19Path.MoveTo (new CGPoint (15.72f, 52.38f));
            bezier19Path.AddCurveToPoint (new CGPoint (14.53f, 53.57f), new CGPoint (15.06f, 52.38f), new CGPoint (14.53f, 52.92f));
            bezier19Path.AddLineTo (new CGPoint (14.53f, 57.58f));
            bezier19Path.AddCurveToPoint (new CGPoint (15.72f, 58.76f), new CGPoint (14.53f, 58.23f), new CGPoint (15.06f, 58.76f));
            bezier19Path.AddLineTo (new CGPoint (19.84f, 58.76f));
            bezier19Path.AddCurveToPoint (new CGPoint (21.03f, 57.58f), new CGPoint (20.49f, 58.76f), new CGPoint (21.03f, 58.23f));
            bezier19Path.AddLineTo (new CGPoint (21.03f, 53.57f));
            bezier19Path.AddCurveToPoint (new CGPoint (19.84f, 52.38f), new CGPoint (21.03f, 52.92f), new CGPoint (20.49f, 52.38f));
            bezier19Path.AddLineTo (new CGPoint (15.72f, 52.38f));
            bezier19Path.ClosePath ();
            bezier19Path.UsesEvenOddFillRule = true;
            fillColor4.SetFill ();
            bezier19Path.Fill ();
            
            
            //// Bezier20 Drawing
            var bezier20Path = new UIBezierPath ();
            // The same lower-row outline at x 31.17 to 42.42, around Bezier12.
            bezier20Path.MoveTo (new CGPoint (31.17f, 53.57f));
            bezier20Path.AddCurveToPoint (new CGPoint (34.73f, 50.01f), new CGPoint (31.17f, 51.6f), new CGPoint (32.76f, 50.01f));
            bezier20Path.AddLineTo (new CGPoint (38.85f, 50.01f));
            bezier20Path.AddCurveToPoint (new CGPoint (42.42f, 53.57f), new CGPoint (40.82f, 50.01f), new CGPoint (42.42f, 51.6f));
            bezier20Path.AddLineTo (new CGPoint (42.42f, 57.58f));
            bezier20Path.AddCurveToPoint (new CGPoint (38.85f, 61.14f), new CGPoint (42.42f, 59.54f), new CGPoint (40.82f, 61.14f));
            bezier20Path.AddLineTo (new CGPoint (34.73f, 61.14f));
            bezier20Path.AddCurveToPoint (new CGPoint (31.17f, 57.58f), new CGPoint (32.76f, 61.14f), new CGPoint (31.17f, 59.54f));
            bezier20Path.AddLineTo (new CGPoint (31.17f, 53.57f));
            bezier20Path.ClosePath ();
            bezier20Path.MoveTo (new CGPoint (34.73f, 52.38f));
            bezier20Path.AddCurveToPoint (new CGPoint (33.54f, 53.57f), new CGPoint (34.08f, 52.38f), new CGPoint (33.54f, 52.92f));
            bezier20Path.AddLineTo (new CGPoint (33.54f, 57.58f));
            bezier20Path.AddCurveToPoint (new CGPoint (34.73f, 58.76f), new CGPoint (33.54f, 58.23f), new CGPoint (34.08f, 58.76f));
            bezier20Path.AddLineTo (new CGPoint (38.85f, 58.76f));
            bezier20Path.AddCurveToPoint (new CGPoint (40.04f, 57.58f), new CGPoint (39.51f, 58.76f), new CGPoint (40.04f, 58.23f));
            bezier20Path.AddLineTo (new CGPoint (40.04f, 53.57f));
            bezier20Path.AddCurveToPoint (new CGPoint (38.85f, 52.38f), new CGPoint (40.04f, 52.92f), new CGPoint (39.51f, 52.38f));
            bezier20Path.AddLineTo (new CGPoint (34.73f, 52.38f));
            bezier20Path.ClosePath ();
            bezier20Path.UsesEvenOddFillRule = true;
            fillColor4.SetFill ();
            bezier20Path.Fill ();
            
            
            //// Bezier21 Drawing
            var bezier21Path = new UIBezierPath ();
            // The same lower-row outline at x 50.22, 0.04 right of Bezier17's column, around
            // Bezier13.
            bezier21Path.MoveTo (new CGPoint (50.22f, 53.57f));
            bezier21Path.AddCurveToPoint (new CGPoint (53.78f, 50.01f), new CGPoint (50.22f, 51.6f), new CGPoint (51.81f, 50.01f));
            bezier21Path.AddLineTo (new CGPoint (57.9f, 50.01f));
            bezier21Path.AddCurveToPoint (new CGPoint (61.47f, 53.57f), new CGPoint (59.87f, 50.01f), new CGPoint (61.47f, 51.6f));
            bezier21Path.AddLineTo (new CGPoint (61.47f, 57.58f));
            bezier21Path.AddCurveToPoint (new CGPoint (57.9f, 61.14f), new CGPoint (61.47f, 59.54f), new CGPoint (59.87f, 61.14f));
            bezier21Path.AddLineTo (new CGPoint (53.78f, 61.14f));
            bezier21Path.AddCurveToPoint (new CGPoint (50.22f, 57.58f), new CGPoint (51.81f, 61.14f), new CGPoint (50.22f, 59.54f));
            bezier21Path.AddLineTo (new CGPoint (50.22f, 53.57f));
            bezier21Path.ClosePath ();
            bezier21Path.MoveTo (new CGPoint (53.78f, 52.38f));
            bezier21Path.AddCurveToPoint (new CGPoint (52.59f, 53.57f), new CGPoint (53.12f, 52.38f), new CGPoint (52.59f, 52.92f));
            bezier21Path.AddLineTo (new CGPoint (52.59f, 57.58f));
            bezier21Path.AddCurveToPoint (new CGPoint (53.78f, 58.76f), new CGPoint (52.59f, 58.23f), new CGPoint (53.12f, 58.76f));
            bezier21Path.AddLineTo (new CGPoint (57.9f, 58.76f));
            bezier21Path.AddCurveToPoint (new CGPoint (59.09f, 57.58f), new CGPoint (58.56f, 58.76f), new CGPoint (59.09f, 58.23f));
            bezier21Path.AddLineTo (new CGPoint (59.09f, 53.57f));
            bezier21Path.AddCurveToPoint (new CGPoint (57.9f, 52.38f), new CGPoint (59.09f, 52.92f), new CGPoint (58.56f, 52.38f));
            bezier21Path.AddLineTo (new CGPoint (53.78f, 52.38f));
            bezier21Path.ClosePath ();
            bezier21Path.UsesEvenOddFillRule = true;
            fillColor4.SetFill ();
            bezier21Path.Fill ();
            
            
            //// Bezier22 Drawing
            var bezier22Path = new UIBezierPath ();
            // The same lower-row outline at x 68.92, 0.28 left of Bezier18's column, around
            // Bezier14. This is the last fill in the layer.
            bezier22Path.MoveTo (new CGPoint (68.92f, 53.57f));
            bezier22Path.AddCurveToPoint (new CGPoint (72.48f, 50.01f), new CGPoint (68.92f, 51.6f), new CGPoint (70.51f, 50.01f));
            bezier22Path.AddLineTo (new CGPoint (76.6f, 50.01f));
            bezier22Path.AddCurveToPoint (new CGPoint (80.17f, 53.57f), new CGPoint (78.57f, 50.01f), new CGPoint (80.17f, 51.6f));
            bezier22Path.AddLineTo (new CGPoint (80.17f, 57.58f));
            bezier22Path.AddCurveToPoint (new CGPoint (76.6f, 61.14f), new CGPoint (80.17f, 59.54f), new CGPoint (78.57f, 61.14f));
            bezier22Path.AddLineTo (new CGPoint (72.48f, 61.14f));
            bezier22Path.AddCurveToPoint (new CGPoint (68.92f, 57.58f), new CGPoint (70.51f, 61.14f), new CGPoint (68.92f, 59.54f));
            bezier22Path.AddLineTo (new CGPoint (68.92f, 53.57f));
            bezier22Path.ClosePath ();
            bezier22Path.MoveTo (new CGPoint (72.48f, 52.38f));
            bezier22Path.AddCurveToPoint (new CGPoint (71.29f, 53.57f), new CGPoint (71.82f, 52.38f), new CGPoint (71.29f, 52.92f));
            bezier22Path.AddLineTo (new CGPoint (71.29f, 57.58f));
            bezier22Path.AddCurveToPoint (new CGPoint (72.48f, 58.76f), new CGPoint (71.29f, 58.23f), new CGPoint (71.82f, 58.76f));
            bezier22Path.AddLineTo (new CGPoint (76.6f, 58.76f));
            bezier22Path.AddCurveToPoint (new CGPoint (77.79f, 57.58f), new CGPoint (77.26f, 58.76f), new CGPoint (77.79f, 58.23f));
            bezier22Path.AddLineTo (new CGPoint (77.79f, 53.57f));
            bezier22Path.AddCurveToPoint (new CGPoint (76.6f, 52.38f), new CGPoint (77.79f, 52.92f), new CGPoint (77.26f, 52.38f));
            bezier22Path.AddLineTo (new CGPoint (72.48f, 52.38f));
            bezier22Path.ClosePath ();
            bezier22Path.UsesEvenOddFillRule = true;
            fillColor4.SetFill ();
            bezier22Path.Fill ();
            
            // Closes the layer opened after the inner SaveState and composites the whole group
            // onto the context at once. It has to come before the inner RestoreState so the begin
            // and end calls sit at the same save level.
            context.EndTransparencyLayer ();
            // Pops the inner save level, which removes the 87 by 87 clip and keeps the translate
            // and scale.
            context.RestoreState ();
            }
            // Pops the outer save level, so the caller's transform and clip come back as they were
            // and the last fill colour set here, fillColor4, does not carry into the caller's
            // later drawing.
            context.RestoreState ();
            }
        }
    }
}
