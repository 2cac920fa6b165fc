/*
 * Renders a fixed vector illustration into the current UIKit graphics context. The illustration is
 * laid out on a 108 by 108 design canvas and mapped onto a frame the caller supplies.
 * DrawCalendar_vacation passes the resizing choice, that canvas and the target to
 * ResizingBehaviorApply, another member of this partial class. It then translates and scales the
 * context so every hard-coded coordinate below lands in the returned frame. All shapes are filled
 * in painter's order inside one clip and one transparency layer, so each fill covers whatever
 * earlier fills it overlaps. Every SaveState is matched by a RestoreState, so the caller's
 * transform and clip are back in place when the method returns; no state is kept between calls.
 */
namespace Schedule.iOS.Schedule.Calendar.Utils;

using System;
using Foundation;
using UIKit;

public partial class ScheduleImageUtil : NSObject
{
    #region Canvas Drawings

    /// <summary>
    /// Draws into whatever context is current, so it must run while one is active, for example
    /// inside a view's Draw override or an image renderer's drawing block. When no context is
    /// current, UIGraphics.GetCurrentContext gives null and the first call made on context throws.
    /// targetFrame is in the caller's coordinates. resizing is handed straight to
    /// ResizingBehaviorApply. Nothing is returned; the result is the paint left in the context.
    /// </summary>
    public static void DrawCalendar_vacation(CoreGraphics.CGRect targetFrame, ResizingBehavior resizing)
    {

        //// General Declarations
        var context = UIGraphics.GetCurrentContext();

        //// Resize to Target Frame
        context.SaveState();
        // The SaveState just above pairs with the RestoreState at the very end of the method,
        // which keeps the translate and scale below out of the caller's later drawing.
        // ResizingBehaviorApply receives the 108-square design rectangle and targetFrame and
        // returns the frame the drawing will fill. Every coordinate further down is written for
        // that 108-unit square.
        var resizedFrame = ResizingBehaviorApply(resizing, new CoreGraphics.CGRect(0, 0, 108, 108), targetFrame);
        // The origin is moved before the scale is applied. Quartz applies later transform calls to
        // points first, so a design point is scaled and then offset, and the offset stays in the
        // caller's units rather than being scaled.
        context.TranslateCTM(resizedFrame.X, resizedFrame.Y);
        // Dividing by 108 turns the frame's size into one factor per axis. For example, if the
        // resized frame is 216 by 162 at (10, 20), x is scaled by 2 and y by 1.5, so the
        // background disc's corner (2, 1.7) lands at (14, 22.55). The two factors are independent,
        // so a frame that is not square stretches the drawing, and a zero width or height flattens
        // it to nothing.
        context.ScaleCTM(resizedFrame.Width / 108, resizedFrame.Height / 108);

        //// Color Declarations
        UIColor color = UIColor.FromRGBA((nfloat)1.000, (nfloat)1.000, (nfloat)1.000, (nfloat)1.000);
        // Components are red, green, blue and alpha on a 0 to 1 scale, and every color here is
        // fully opaque. color is white and fills the page and the tab backings. color2 is used
        // only for the background disc and color3 only for the shaded region on the left of the
        // page.
        UIColor color2 = UIColor.FromRGBA((nfloat)0.780, (nfloat)0.906, (nfloat)0.953, (nfloat)1.000);
        UIColor color3 = UIColor.FromRGBA((nfloat)0.878, (nfloat)0.945, (nfloat)0.980, (nfloat)1.000);
        // color4 fills every path that uses the even-odd rule, plus the rotated rounded rectangle,
        // so recoloring it changes all outlines, rings and strokes together.
        UIColor color4 = UIColor.FromRGBA((nfloat)0.000, (nfloat)0.278, (nfloat)0.486, (nfloat)1.000);
        // color5 and color6 each appear both in the header band and in the shapes in the middle of
        // the page, so changing either one recolors both places.
        UIColor color5 = UIColor.FromRGBA((nfloat)0.976, (nfloat)0.773, (nfloat)0.659, (nfloat)1.000);
        UIColor color6 = UIColor.FromRGBA((nfloat)0.969, (nfloat)0.663, (nfloat)0.490, (nfloat)1.000);

        //// Group
        {
            //// Clip
            context.SaveState();
            // The shapes between here and EndTransparencyLayer are rendered into a separate layer
            // and composited onto the context in one step. The SaveState just above and the
            // RestoreState after the layer ends bracket both the layer and the clip. Passing null
            // supplies no auxiliary info dictionary.
            context.BeginTransparencyLayer(null);
            // The clip spans -11 to 119 design units on both axes, wider than the 0 to 108 canvas,
            // so it removes nothing the shapes below reach. The largest extents drawn are x 106.12
            // and y 105.7. Like every later path, it is expressed in the scaled coordinates set up
            // above.
            UIBezierPath.FromRect(new CoreGraphics.CGRect(-11, -11, 130, 130)).AddClip();


            //// bg
            UIBezierPath bgPath = UIBezierPath.FromOval(new CoreGraphics.CGRect(2, 1.7f, 104, 104));
            // The disc is 104 units across, from (2, 1.7) to (106, 105.7). It is filled first, so
            // every later shape covers it where they overlap.
            color2.SetFill();
            bgPath.Fill();


            //// Page
            UIBezierPath pagePath = UIBezierPath.FromRoundedRect(new CoreGraphics.CGRect(3.38f, 14.99f, 101.45f, 72.15f), 5.2f);
            // The white page is a rounded rectangle with corner radius 5.2, spanning x 3.38 to
            // 104.83 and y 14.99 to 87.14 (origin plus 101.45 by 72.15). It sits on top of the
            // disc.
            color.SetFill();
            pagePath.Fill();


            //// Rectangle5
            UIBezierPath rectangle5Path = UIBezierPath.FromRect(new CoreGraphics.CGRect(18.27f, 7.62f, 5.95f, 11.8f));
            // Three white bars, each 5.95 by 11.8, run from y 7.62 to 19.42. The header band
            // filled next covers their lower part from about y 14.9 down, so only their tops stay
            // visible above the page.
            color.SetFill();
            rectangle5Path.Fill();


            //// Rectangle5 Copy
            UIBezierPath rectangle5CopyPath = UIBezierPath.FromRect(new CoreGraphics.CGRect(49.62f, 7.62f, 5.95f, 11.8f));
            // The same bar as above, shifted right by 31.35 to start at x 49.62.
            color.SetFill();
            rectangle5CopyPath.Fill();


            //// Rectangle5 Copy 2
            UIBezierPath rectangle5Copy2Path = UIBezierPath.FromRect(new CoreGraphics.CGRect(80.98f, 7.62f, 5.95f, 11.8f));
            // The third bar, another 31.36 to the right, at x 80.98.
            color.SetFill();
            rectangle5Copy2Path.Fill();


            //// Rectangle
            UIBezierPath rectanglePath = new UIBezierPath();
            // One closed outline filled with color3 over the white page. From (19.32, 50.05) it
            // curves up to the top at y 27.96, runs left to x 2.66, and goes down the left edge to
            // the bottom at y 88.12. It then crosses to x 42.70 and returns to the start in two
            // curves. The result is a shaded region on the left of the page below the header.
            rectanglePath.MoveTo(new CoreGraphics.CGPoint(19.32f, 50.05f));
            // AddCurveToPoint takes the end point first and then the two control points. The line
            // reads end (15.94, 27.96), pulled toward (28.67, 38.19) and (17.56, 29.5).
            rectanglePath.AddCurveToPoint(new CoreGraphics.CGPoint(15.94f, 27.96f), new CoreGraphics.CGPoint(28.67f, 38.19f), new CoreGraphics.CGPoint(17.56f, 29.5f));
            rectanglePath.AddLineTo(new CoreGraphics.CGPoint(2.66f, 27.96f));
            rectanglePath.AddLineTo(new CoreGraphics.CGPoint(3.28f, 83.51f));
            rectanglePath.AddLineTo(new CoreGraphics.CGPoint(5.16f, 86.96f));
            rectanglePath.AddLineTo(new CoreGraphics.CGPoint(7.79f, 88.12f));
            // Both this step and the next stay on y 88.12, so together they draw one straight
            // bottom edge from x 7.79 to 42.70.
            rectanglePath.AddLineTo(new CoreGraphics.CGPoint(34.09f, 88.12f));
            rectanglePath.AddLineTo(new CoreGraphics.CGPoint(42.70f, 88.12f));
            // Control points lie on both sides of the curve's ends. The first control equals the
            // current point (42.70, 88.12), so the curve leaves it along the direction of the
            // second control.
            rectanglePath.AddCurveToPoint(new CoreGraphics.CGPoint(24.92f, 82.74f), new CoreGraphics.CGPoint(42.70f, 88.12f), new CoreGraphics.CGPoint(40.32f, 78.51f));
            rectanglePath.AddCurveToPoint(new CoreGraphics.CGPoint(19.32f, 50.05f), new CoreGraphics.CGPoint(14.36f, 85.64f), new CoreGraphics.CGPoint(8.94f, 63.20f));
            rectanglePath.ClosePath();
            color3.SetFill();
            rectanglePath.Fill();


            //// Rectangle Copy
            {
                // The braces only limit the variable's scope. The band runs between end points x
                // 3.13 and 105.14, from about y 14.9 down to 27.57, with rounded top corners. It
                // is filled with color5 across the top of the page and over the lower parts of the
                // three white bars.
                UIBezierPath rectangleCopyPath = new UIBezierPath();
                rectangleCopyPath.MoveTo(new CoreGraphics.CGPoint(105.14f, 27.57f));
                rectangleCopyPath.AddLineTo(new CoreGraphics.CGPoint(3.13f, 27.57f));
                // The two curves at the left form the rounded top-left corner. The control points
                // sit just outside the band's edge (x 2.91 and 2.60), which pulls the curve
                // outward into a bulge.
                rectangleCopyPath.AddCurveToPoint(new CoreGraphics.CGPoint(3.13f, 20.86f), new CoreGraphics.CGPoint(2.91f, 27.57f), new CoreGraphics.CGPoint(2.60f, 26.23f));
                rectangleCopyPath.AddCurveToPoint(new CoreGraphics.CGPoint(8.35f, 14.89f), new CoreGraphics.CGPoint(3.65f, 15.48f), new CoreGraphics.CGPoint(6.83f, 14.64f));
                rectangleCopyPath.AddLineTo(new CoreGraphics.CGPoint(99.73f, 14.89f));
                // This closing curve forms the rounded top-right corner and ends back at the
                // starting point (105.14, 27.57).
                rectangleCopyPath.AddCurveToPoint(new CoreGraphics.CGPoint(105.14f, 27.57f), new CoreGraphics.CGPoint(105.41f, 14.89f), new CoreGraphics.CGPoint(105.70f, 23.34f));
                rectangleCopyPath.ClosePath();
                color5.SetFill();
                rectangleCopyPath.Fill();
            }


            //// Rectangle Copy 4
            {
                // This color6 shape is filled over the color5 band. It covers the band's bottom
                // strip from about y 22 to 27.82 across the full width, with a small rise at the
                // left up to y 16.01, so the band shows two tones.
                UIBezierPath rectangleCopy4Path = new UIBezierPath();
                rectangleCopy4Path.MoveTo(new CoreGraphics.CGPoint(10.87f, 22.20f));
                rectangleCopy4Path.AddCurveToPoint(new CoreGraphics.CGPoint(6.23f, 16.01f), new CoreGraphics.CGPoint(7.33f, 19.87f), new CoreGraphics.CGPoint(7.73f, 16.89f));
                rectangleCopy4Path.AddLineTo(new CoreGraphics.CGPoint(3.36f, 19.21f));
                rectangleCopy4Path.AddLineTo(new CoreGraphics.CGPoint(3.36f, 27.82f));
                rectangleCopy4Path.AddLineTo(new CoreGraphics.CGPoint(104.93f, 27.82f));
                rectangleCopy4Path.AddLineTo(new CoreGraphics.CGPoint(104.93f, 23.72f));
                // The long curve from (104.93, 23.72) back to (10.87, 22.20) keeps its controls
                // near y 24. That gives the strip a slightly sagging top edge rather than a
                // straight one.
                rectangleCopy4Path.AddCurveToPoint(new CoreGraphics.CGPoint(10.87f, 22.20f), new CoreGraphics.CGPoint(74.31f, 23.72f), new CoreGraphics.CGPoint(14.17f, 24.39f));
                rectangleCopy4Path.ClosePath();
                color6.SetFill();
                rectangleCopy4Path.Fill();
            }


            //// Rectangle Copy 2
            UIBezierPath rectangleCopy2Path = UIBezierPath.FromRoundedRect(new CoreGraphics.CGRect(17.17f, 6.16f, 8.95f, 16.20f), 4.4f);
            // A white capsule 8.95 wide and 16.2 tall with radius 4.4, just under half its width,
            // is repainted over the header. The ring drawn next therefore sits on white rather
            // than on the band. Its x-range of 17.17 to 26.12 matches the ring's outer edge.
            color.SetFill();
            rectangleCopy2Path.Fill();


            //// Rectangle Copy 3
            UIBezierPath rectangleCopy3Path = new UIBezierPath();
            // This path has two closed subpaths. The first is an inner capsule from x 19.76 to
            // 23.51 and y 8.76 to 19.75; the second is an outer one from x 17.16 to 26.11 and y
            // 6.16 to 22.35. Under the even-odd rule set below, points inside both count twice and
            // stay unfilled, so only a ring 2.6 units thick is painted (17.16 to 19.76 on the
            // left, 6.16 to 8.76 at the top).
            rectangleCopy3Path.MoveTo(new CoreGraphics.CGPoint(23.51f, 17.87f));
            rectangleCopy3Path.AddLineTo(new CoreGraphics.CGPoint(23.51f, 10.63f));
            // Each rounded end is made of two quarter-circle curves of radius about 1.87 (23.51 −
            // 21.63). The control points sit 1.03 along the tangent (10.63 − 9.60), about 0.55 of
            // the radius, the usual proportion for approximating a quarter circle with one cubic
            // curve.
            rectangleCopy3Path.AddCurveToPoint(new CoreGraphics.CGPoint(21.63f, 8.76f), new CoreGraphics.CGPoint(23.51f, 9.60f), new CoreGraphics.CGPoint(22.67f, 8.76f));
            rectangleCopy3Path.AddCurveToPoint(new CoreGraphics.CGPoint(19.76f, 10.63f), new CoreGraphics.CGPoint(20.60f, 8.76f), new CoreGraphics.CGPoint(19.76f, 9.60f));
            rectangleCopy3Path.AddLineTo(new CoreGraphics.CGPoint(19.76f, 17.87f));
            rectangleCopy3Path.AddCurveToPoint(new CoreGraphics.CGPoint(21.63f, 19.75f), new CoreGraphics.CGPoint(19.76f, 18.91f), new CoreGraphics.CGPoint(20.60f, 19.75f));
            rectangleCopy3Path.AddCurveToPoint(new CoreGraphics.CGPoint(23.51f, 17.87f), new CoreGraphics.CGPoint(22.67f, 19.75f), new CoreGraphics.CGPoint(23.51f, 18.91f));
            rectangleCopy3Path.ClosePath();
            // The outer subpath starts only after the inner one has been closed. A MoveTo here
            // begins a new subpath in the same UIBezierPath instead of drawing a connecting line.
            rectangleCopy3Path.MoveTo(new CoreGraphics.CGPoint(21.63f, 6.16f));
            rectangleCopy3Path.AddCurveToPoint(new CoreGraphics.CGPoint(17.16f, 10.63f), new CoreGraphics.CGPoint(19.16f, 6.16f), new CoreGraphics.CGPoint(17.16f, 8.16f));
            rectangleCopy3Path.AddLineTo(new CoreGraphics.CGPoint(17.16f, 17.87f));
            rectangleCopy3Path.AddCurveToPoint(new CoreGraphics.CGPoint(21.63f, 22.35f), new CoreGraphics.CGPoint(17.16f, 20.35f), new CoreGraphics.CGPoint(19.16f, 22.35f));
            rectangleCopy3Path.AddCurveToPoint(new CoreGraphics.CGPoint(26.11f, 17.87f), new CoreGraphics.CGPoint(24.10f, 22.35f), new CoreGraphics.CGPoint(26.11f, 20.35f));
            rectangleCopy3Path.AddLineTo(new CoreGraphics.CGPoint(26.11f, 10.63f));
            rectangleCopy3Path.AddCurveToPoint(new CoreGraphics.CGPoint(21.63f, 6.16f), new CoreGraphics.CGPoint(26.11f, 8.16f), new CoreGraphics.CGPoint(24.10f, 6.16f));
            rectangleCopy3Path.ClosePath();
            // Both subpaths run the same way around, so under the default nonzero winding rule the
            // inner area would count twice and be filled too. The ring would then become a solid
            // dark capsule; the even-odd rule is what leaves the hole.
            rectangleCopy3Path.UsesEvenOddFillRule = true;
            color4.SetFill();
            rectangleCopy3Path.Fill();


            //// Rectangle Copy 6
            UIBezierPath rectangleCopy6Path = UIBezierPath.FromRoundedRect(new CoreGraphics.CGRect(48.12f, 6.16f, 8.95f, 16.20f), 4.4f);
            // The second white backing is the same 8.95 by 16.2 capsule as the first, moved to x
            // 48.12, 30.95 units to the right.
            color.SetFill();
            rectangleCopy6Path.Fill();


            //// Rectangle Copy 7
            UIBezierPath rectangleCopy7Path = new UIBezierPath();
            // The second ring repeats the two-subpath construction of the first, with its outer
            // edge at x 48.12 to 57.07 and its inner hole at x 50.72 to 54.47. It is filled with
            // the even-odd rule for the same reason as the first.
            rectangleCopy7Path.MoveTo(new CoreGraphics.CGPoint(54.47f, 17.87f));
            rectangleCopy7Path.AddLineTo(new CoreGraphics.CGPoint(54.47f, 10.63f));
            rectangleCopy7Path.AddCurveToPoint(new CoreGraphics.CGPoint(52.60f, 8.76f), new CoreGraphics.CGPoint(54.47f, 9.60f), new CoreGraphics.CGPoint(53.63f, 8.76f));
            rectangleCopy7Path.AddCurveToPoint(new CoreGraphics.CGPoint(50.72f, 10.63f), new CoreGraphics.CGPoint(51.56f, 8.76f), new CoreGraphics.CGPoint(50.72f, 9.60f));
            rectangleCopy7Path.AddLineTo(new CoreGraphics.CGPoint(50.72f, 17.87f));
            rectangleCopy7Path.AddCurveToPoint(new CoreGraphics.CGPoint(52.60f, 19.75f), new CoreGraphics.CGPoint(50.72f, 18.91f), new CoreGraphics.CGPoint(51.56f, 19.75f));
            rectangleCopy7Path.AddCurveToPoint(new CoreGraphics.CGPoint(54.47f, 17.87f), new CoreGraphics.CGPoint(53.63f, 19.75f), new CoreGraphics.CGPoint(54.47f, 18.91f));
            rectangleCopy7Path.ClosePath();
            rectangleCopy7Path.MoveTo(new CoreGraphics.CGPoint(52.60f, 6.16f));
            rectangleCopy7Path.AddCurveToPoint(new CoreGraphics.CGPoint(48.12f, 10.63f), new CoreGraphics.CGPoint(50.13f, 6.16f), new CoreGraphics.CGPoint(48.12f, 8.16f));
            rectangleCopy7Path.AddLineTo(new CoreGraphics.CGPoint(48.12f, 17.87f));
            rectangleCopy7Path.AddCurveToPoint(new CoreGraphics.CGPoint(52.60f, 22.35f), new CoreGraphics.CGPoint(48.12f, 20.35f), new CoreGraphics.CGPoint(50.13f, 22.35f));
            rectangleCopy7Path.AddCurveToPoint(new CoreGraphics.CGPoint(57.07f, 17.87f), new CoreGraphics.CGPoint(55.07f, 22.35f), new CoreGraphics.CGPoint(57.07f, 20.35f));
            rectangleCopy7Path.AddLineTo(new CoreGraphics.CGPoint(57.07f, 10.63f));
            rectangleCopy7Path.AddCurveToPoint(new CoreGraphics.CGPoint(52.60f, 6.16f), new CoreGraphics.CGPoint(57.07f, 8.16f), new CoreGraphics.CGPoint(55.07f, 6.16f));
            rectangleCopy7Path.ClosePath();
            rectangleCopy7Path.UsesEvenOddFillRule = true;
            color4.SetFill();
            rectangleCopy7Path.Fill();


            //// Rectangle Copy 8
            UIBezierPath rectangleCopy8Path = UIBezierPath.FromRoundedRect(new CoreGraphics.CGRect(79.48f, 6.16f, 8.95f, 16.20f), 4.4f);
            // The third white backing, at x 79.48, is 31.36 to the right of the second.
            color.SetFill();
            rectangleCopy8Path.Fill();


            //// Rectangle Copy 9
            UIBezierPath rectangleCopy9Path = new UIBezierPath();
            // The third ring has an outer edge at x 79.45 to 88.41 and a hole at x 82.05 to 85.81.
            // The y-ranges match the other two rings, 6.16 to 22.35 outside and 8.76 to 19.75
            // inside.
            rectangleCopy9Path.MoveTo(new CoreGraphics.CGPoint(85.81f, 17.87f));
            rectangleCopy9Path.AddLineTo(new CoreGraphics.CGPoint(85.81f, 10.63f));
            rectangleCopy9Path.AddCurveToPoint(new CoreGraphics.CGPoint(83.93f, 8.76f), new CoreGraphics.CGPoint(85.81f, 9.60f), new CoreGraphics.CGPoint(84.97f, 8.76f));
            rectangleCopy9Path.AddCurveToPoint(new CoreGraphics.CGPoint(82.05f, 10.63f), new CoreGraphics.CGPoint(82.89f, 8.76f), new CoreGraphics.CGPoint(82.05f, 9.60f));
            rectangleCopy9Path.AddLineTo(new CoreGraphics.CGPoint(82.05f, 17.87f));
            rectangleCopy9Path.AddCurveToPoint(new CoreGraphics.CGPoint(83.93f, 19.75f), new CoreGraphics.CGPoint(82.05f, 18.91f), new CoreGraphics.CGPoint(82.89f, 19.75f));
            rectangleCopy9Path.AddCurveToPoint(new CoreGraphics.CGPoint(85.81f, 17.87f), new CoreGraphics.CGPoint(84.97f, 19.75f), new CoreGraphics.CGPoint(85.81f, 18.91f));
            rectangleCopy9Path.ClosePath();
            rectangleCopy9Path.MoveTo(new CoreGraphics.CGPoint(83.93f, 6.16f));
            rectangleCopy9Path.AddCurveToPoint(new CoreGraphics.CGPoint(79.45f, 10.63f), new CoreGraphics.CGPoint(81.46f, 6.16f), new CoreGraphics.CGPoint(79.45f, 8.16f));
            rectangleCopy9Path.AddLineTo(new CoreGraphics.CGPoint(79.45f, 17.87f));
            rectangleCopy9Path.AddCurveToPoint(new CoreGraphics.CGPoint(83.93f, 22.35f), new CoreGraphics.CGPoint(79.45f, 20.35f), new CoreGraphics.CGPoint(81.46f, 22.35f));
            rectangleCopy9Path.AddCurveToPoint(new CoreGraphics.CGPoint(88.41f, 17.87f), new CoreGraphics.CGPoint(86.40f, 22.35f), new CoreGraphics.CGPoint(88.41f, 20.35f));
            rectangleCopy9Path.AddLineTo(new CoreGraphics.CGPoint(88.41f, 10.63f));
            rectangleCopy9Path.AddCurveToPoint(new CoreGraphics.CGPoint(83.93f, 6.16f), new CoreGraphics.CGPoint(88.41f, 8.16f), new CoreGraphics.CGPoint(86.40f, 6.16f));
            rectangleCopy9Path.ClosePath();
            rectangleCopy9Path.UsesEvenOddFillRule = true;
            color4.SetFill();
            rectangleCopy9Path.Fill();


            //// Rectangle Copy 10
            UIBezierPath rectangleCopy10Path = new UIBezierPath();
            // A single capsule 2.6 units thick, from y 26.52 to 29.12, runs from x 2.06 to 101.51
            // along y 27.82, which is the bottom edge of the color6 strip. It separates the header
            // from the page body. With one simple closed subpath, the even-odd flag fills the same
            // area the default rule would.
            rectangleCopy10Path.MoveTo(new CoreGraphics.CGPoint(2.06f, 27.82f));
            rectangleCopy10Path.AddCurveToPoint(new CoreGraphics.CGPoint(3.36f, 26.52f), new CoreGraphics.CGPoint(2.06f, 27.10f), new CoreGraphics.CGPoint(2.64f, 26.52f));
            rectangleCopy10Path.AddLineTo(new CoreGraphics.CGPoint(100.21f, 26.52f));
            rectangleCopy10Path.AddCurveToPoint(new CoreGraphics.CGPoint(101.51f, 27.82f), new CoreGraphics.CGPoint(100.93f, 26.52f), new CoreGraphics.CGPoint(101.51f, 27.10f));
            rectangleCopy10Path.AddCurveToPoint(new CoreGraphics.CGPoint(100.21f, 29.12f), new CoreGraphics.CGPoint(101.51f, 28.54f), new CoreGraphics.CGPoint(100.93f, 29.12f));
            rectangleCopy10Path.AddLineTo(new CoreGraphics.CGPoint(3.36f, 29.12f));
            rectangleCopy10Path.AddCurveToPoint(new CoreGraphics.CGPoint(2.06f, 27.82f), new CoreGraphics.CGPoint(2.64f, 29.12f), new CoreGraphics.CGPoint(2.06f, 28.54f));
            rectangleCopy10Path.ClosePath();
            rectangleCopy10Path.UsesEvenOddFillRule = true;
            color4.SetFill();
            rectangleCopy10Path.Fill();


            //// Rectangle Copy 11
            UIBezierPath rectangleCopy11Path = new UIBezierPath();
            // One closed outline, 2.6 units thick, traces the page's left side. From the top-left
            // corner it goes down between x 2.06 and 4.66. It then runs along the bottom between y
            // 85.83 and 88.43 as far as x 95.46, ending in a rounded cap, and along the top
            // between y 13.69 and 16.29 as far as x 19.58. The corners have an outer radius of 6.5
            // (8.56 − 2.06) and an inner radius of 3.9 (8.56 − 4.66).
            rectangleCopy11Path.MoveTo(new CoreGraphics.CGPoint(8.56f, 16.29f));
            rectangleCopy11Path.AddCurveToPoint(new CoreGraphics.CGPoint(4.66f, 20.19f), new CoreGraphics.CGPoint(6.41f, 16.29f), new CoreGraphics.CGPoint(4.66f, 18.03f));
            rectangleCopy11Path.AddLineTo(new CoreGraphics.CGPoint(4.66f, 81.93f));
            rectangleCopy11Path.AddCurveToPoint(new CoreGraphics.CGPoint(8.56f, 85.83f), new CoreGraphics.CGPoint(4.66f, 84.08f), new CoreGraphics.CGPoint(6.41f, 85.83f));
            rectangleCopy11Path.AddLineTo(new CoreGraphics.CGPoint(94.16f, 85.83f));
            // Two curves of radius 1.3, half the 2.6 thickness, round off the bottom edge's right
            // end at x 95.46.
            rectangleCopy11Path.AddCurveToPoint(new CoreGraphics.CGPoint(95.46f, 87.13f), new CoreGraphics.CGPoint(94.87f, 85.83f), new CoreGraphics.CGPoint(95.46f, 86.41f));
            rectangleCopy11Path.AddCurveToPoint(new CoreGraphics.CGPoint(94.16f, 88.43f), new CoreGraphics.CGPoint(95.46f, 87.84f), new CoreGraphics.CGPoint(94.87f, 88.43f));
            rectangleCopy11Path.AddLineTo(new CoreGraphics.CGPoint(8.56f, 88.43f));
            rectangleCopy11Path.AddCurveToPoint(new CoreGraphics.CGPoint(2.06f, 81.93f), new CoreGraphics.CGPoint(4.97f, 88.43f), new CoreGraphics.CGPoint(2.06f, 85.52f));
            rectangleCopy11Path.AddLineTo(new CoreGraphics.CGPoint(2.06f, 20.19f));
            rectangleCopy11Path.AddCurveToPoint(new CoreGraphics.CGPoint(8.56f, 13.69f), new CoreGraphics.CGPoint(2.06f, 16.60f), new CoreGraphics.CGPoint(4.97f, 13.69f));
            // The top segment ends at x 19.58, inside the first ring's x-range of 17.16 to 26.11.
            // The ring, drawn earlier in this sequence but on the same row, covers the join.
            rectangleCopy11Path.AddLineTo(new CoreGraphics.CGPoint(18.28f, 13.69f));
            rectangleCopy11Path.AddCurveToPoint(new CoreGraphics.CGPoint(19.58f, 14.99f), new CoreGraphics.CGPoint(19.00f, 13.69f), new CoreGraphics.CGPoint(19.58f, 14.27f));
            rectangleCopy11Path.AddCurveToPoint(new CoreGraphics.CGPoint(18.28f, 16.29f), new CoreGraphics.CGPoint(19.58f, 15.71f), new CoreGraphics.CGPoint(19.00f, 16.29f));
            rectangleCopy11Path.AddLineTo(new CoreGraphics.CGPoint(8.56f, 16.29f));
            rectangleCopy11Path.ClosePath();
            rectangleCopy11Path.UsesEvenOddFillRule = true;
            color4.SetFill();
            rectangleCopy11Path.Fill();


            //// Rectangle Copy 14
            UIBezierPath rectangleCopy14Path = new UIBezierPath();
            // The top edge segment from x 24.44 to 43.45 is 2.6 thick with rounded ends. Its left
            // end lies within the first ring (17.16 to 26.11), and its right end stops 4.67 short
            // of the second ring's outer edge at 48.12.
            rectangleCopy14Path.MoveTo(new CoreGraphics.CGPoint(24.44f, 14.99f));
            rectangleCopy14Path.AddCurveToPoint(new CoreGraphics.CGPoint(25.74f, 13.69f), new CoreGraphics.CGPoint(24.44f, 14.27f), new CoreGraphics.CGPoint(25.02f, 13.69f));
            rectangleCopy14Path.AddLineTo(new CoreGraphics.CGPoint(42.15f, 13.69f));
            rectangleCopy14Path.AddCurveToPoint(new CoreGraphics.CGPoint(43.45f, 14.99f), new CoreGraphics.CGPoint(42.87f, 13.69f), new CoreGraphics.CGPoint(43.45f, 14.27f));
            rectangleCopy14Path.AddCurveToPoint(new CoreGraphics.CGPoint(42.15f, 16.29f), new CoreGraphics.CGPoint(43.45f, 15.71f), new CoreGraphics.CGPoint(42.87f, 16.29f));
            rectangleCopy14Path.AddLineTo(new CoreGraphics.CGPoint(25.74f, 16.29f));
            rectangleCopy14Path.AddCurveToPoint(new CoreGraphics.CGPoint(24.44f, 14.99f), new CoreGraphics.CGPoint(25.02f, 16.29f), new CoreGraphics.CGPoint(24.44f, 15.71f));
            rectangleCopy14Path.ClosePath();
            rectangleCopy14Path.UsesEvenOddFillRule = true;
            color4.SetFill();
            rectangleCopy14Path.Fill();


            //// Rectangle Copy 15
            UIBezierPath rectangleCopy15Path = new UIBezierPath();
            // The next top edge segment runs from x 55.77 to 74.79. It starts within the second
            // ring (48.12 to 57.07) and stops 4.66 short of the third ring at 79.45.
            rectangleCopy15Path.MoveTo(new CoreGraphics.CGPoint(55.77f, 14.99f));
            rectangleCopy15Path.AddCurveToPoint(new CoreGraphics.CGPoint(57.07f, 13.69f), new CoreGraphics.CGPoint(55.77f, 14.27f), new CoreGraphics.CGPoint(56.36f, 13.69f));
            rectangleCopy15Path.AddLineTo(new CoreGraphics.CGPoint(73.49f, 13.69f));
            rectangleCopy15Path.AddCurveToPoint(new CoreGraphics.CGPoint(74.79f, 14.99f), new CoreGraphics.CGPoint(74.20f, 13.69f), new CoreGraphics.CGPoint(74.79f, 14.27f));
            rectangleCopy15Path.AddCurveToPoint(new CoreGraphics.CGPoint(73.49f, 16.29f), new CoreGraphics.CGPoint(74.79f, 15.71f), new CoreGraphics.CGPoint(74.20f, 16.29f));
            rectangleCopy15Path.AddLineTo(new CoreGraphics.CGPoint(57.07f, 16.29f));
            rectangleCopy15Path.AddCurveToPoint(new CoreGraphics.CGPoint(55.77f, 14.99f), new CoreGraphics.CGPoint(56.36f, 16.29f), new CoreGraphics.CGPoint(55.77f, 15.71f));
            rectangleCopy15Path.ClosePath();
            rectangleCopy15Path.UsesEvenOddFillRule = true;
            color4.SetFill();
            rectangleCopy15Path.Fill();


            //// Rectangle Copy 16
            UIBezierPath rectangleCopy16Path = new UIBezierPath();
            // This outline mirrors the left one on the right side. It goes down between x 103.52
            // and 106.12, rounds the bottom-right corner, and ends in a short rounded stub
            // reaching left to x 98.43 on the bottom line. It then returns along the top from x
            // 99.62 to 86.36, which lies within the third ring (79.45 to 88.41). The bottom stub
            // stops at 98.43, while the left outline's bottom edge stops at 95.46.
            rectangleCopy16Path.MoveTo(new CoreGraphics.CGPoint(99.62f, 16.29f));
            rectangleCopy16Path.AddCurveToPoint(new CoreGraphics.CGPoint(103.52f, 20.19f), new CoreGraphics.CGPoint(101.77f, 16.29f), new CoreGraphics.CGPoint(103.52f, 18.03f));
            rectangleCopy16Path.AddLineTo(new CoreGraphics.CGPoint(103.52f, 78.52f));
            rectangleCopy16Path.AddCurveToPoint(new CoreGraphics.CGPoint(102.94f, 83.64f), new CoreGraphics.CGPoint(103.52f, 80.44f), new CoreGraphics.CGPoint(103.48f, 82.28f));
            rectangleCopy16Path.AddCurveToPoint(new CoreGraphics.CGPoint(101.89f, 85.06f), new CoreGraphics.CGPoint(102.69f, 84.28f), new CoreGraphics.CGPoint(102.35f, 84.75f));
            rectangleCopy16Path.AddCurveToPoint(new CoreGraphics.CGPoint(99.73f, 85.62f), new CoreGraphics.CGPoint(101.44f, 85.37f), new CoreGraphics.CGPoint(100.78f, 85.62f));
            rectangleCopy16Path.AddCurveToPoint(new CoreGraphics.CGPoint(98.43f, 86.92f), new CoreGraphics.CGPoint(99.01f, 85.62f), new CoreGraphics.CGPoint(98.43f, 86.20f));
            rectangleCopy16Path.AddCurveToPoint(new CoreGraphics.CGPoint(99.73f, 88.22f), new CoreGraphics.CGPoint(98.43f, 87.63f), new CoreGraphics.CGPoint(99.01f, 88.22f));
            // The bottom-right corner is built from several short curves rather than one arc. They
            // run from the stub at (99.73, 88.22) through (103.38, 87.19) and (105.36, 84.59) to
            // the straight edge at (106.12, 78.52).
            rectangleCopy16Path.AddCurveToPoint(new CoreGraphics.CGPoint(103.38f, 87.19f), new CoreGraphics.CGPoint(101.19f, 88.22f), new CoreGraphics.CGPoint(102.41f, 87.87f));
            rectangleCopy16Path.AddCurveToPoint(new CoreGraphics.CGPoint(105.36f, 84.59f), new CoreGraphics.CGPoint(104.35f, 86.52f), new CoreGraphics.CGPoint(104.97f, 85.58f));
            rectangleCopy16Path.AddCurveToPoint(new CoreGraphics.CGPoint(106.12f, 78.52f), new CoreGraphics.CGPoint(106.11f, 82.69f), new CoreGraphics.CGPoint(106.12f, 80.33f));
            rectangleCopy16Path.AddLineTo(new CoreGraphics.CGPoint(106.12f, 20.19f));
            rectangleCopy16Path.AddCurveToPoint(new CoreGraphics.CGPoint(99.62f, 13.69f), new CoreGraphics.CGPoint(106.12f, 16.60f), new CoreGraphics.CGPoint(103.21f, 13.69f));
            rectangleCopy16Path.AddLineTo(new CoreGraphics.CGPoint(87.66f, 13.69f));
            rectangleCopy16Path.AddCurveToPoint(new CoreGraphics.CGPoint(86.36f, 14.99f), new CoreGraphics.CGPoint(86.94f, 13.69f), new CoreGraphics.CGPoint(86.36f, 14.27f));
            rectangleCopy16Path.AddCurveToPoint(new CoreGraphics.CGPoint(87.66f, 16.29f), new CoreGraphics.CGPoint(86.36f, 15.71f), new CoreGraphics.CGPoint(86.94f, 16.29f));
            rectangleCopy16Path.AddLineTo(new CoreGraphics.CGPoint(99.62f, 16.29f));
            rectangleCopy16Path.ClosePath();
            rectangleCopy16Path.UsesEvenOddFillRule = true;
            color4.SetFill();
            rectangleCopy16Path.Fill();


            //// Oval Copy
            UIBezierPath ovalCopyPath = UIBezierPath.FromOval(new CoreGraphics.CGRect(70.50f, 41.71f, 13.20f, 13.20f));
            // A color5 disc of diameter 13.2, centred on (77.1, 48.31). Its radius of 6.6 lies
            // between the next ring's inner radius of 5.32 and outer radius of 7.92, so the ring
            // drawn on top hides the disc's edge.
            color5.SetFill();
            ovalCopyPath.Fill();


            //// Oval Copy 17
            UIBezierPath oval17Path = new UIBezierPath();
            // This path holds two concentric circles around (77.12, 48.37), each built from four
            // curves: radius 5.32 (77.12 − 71.80) and then radius 7.92 (77.12 − 69.20). Even-odd
            // filling paints only the 2.6-wide annulus between them in color4.
            oval17Path.MoveTo(new CoreGraphics.CGPoint(77.12f, 43.05f));
            oval17Path.AddCurveToPoint(new CoreGraphics.CGPoint(71.80f, 48.37f), new CoreGraphics.CGPoint(74.18f, 43.05f), new CoreGraphics.CGPoint(71.80f, 45.43f));
            oval17Path.AddCurveToPoint(new CoreGraphics.CGPoint(77.12f, 53.69f), new CoreGraphics.CGPoint(71.80f, 51.31f), new CoreGraphics.CGPoint(74.18f, 53.69f));
            oval17Path.AddCurveToPoint(new CoreGraphics.CGPoint(82.44f, 48.37f), new CoreGraphics.CGPoint(80.06f, 53.69f), new CoreGraphics.CGPoint(82.44f, 51.31f));
            oval17Path.AddCurveToPoint(new CoreGraphics.CGPoint(77.12f, 43.05f), new CoreGraphics.CGPoint(82.44f, 45.43f), new CoreGraphics.CGPoint(80.06f, 43.05f));
            oval17Path.ClosePath();
            oval17Path.MoveTo(new CoreGraphics.CGPoint(69.20f, 48.37f));
            // The control points sit 4.37 from each end point along the tangent (77.12 − 72.75),
            // which is about 0.552 of the 7.92 radius. The inner circle uses 2.94 against 5.32,
            // the same ratio, so both curves stay close to true circles.
            oval17Path.AddCurveToPoint(new CoreGraphics.CGPoint(77.12f, 40.45f), new CoreGraphics.CGPoint(69.20f, 44.00f), new CoreGraphics.CGPoint(72.75f, 40.45f));
            oval17Path.AddCurveToPoint(new CoreGraphics.CGPoint(85.04f, 48.37f), new CoreGraphics.CGPoint(81.49f, 40.45f), new CoreGraphics.CGPoint(85.04f, 44.00f));
            oval17Path.AddCurveToPoint(new CoreGraphics.CGPoint(77.12f, 56.29f), new CoreGraphics.CGPoint(85.04f, 52.75f), new CoreGraphics.CGPoint(81.49f, 56.29f));
            oval17Path.AddCurveToPoint(new CoreGraphics.CGPoint(69.20f, 48.37f), new CoreGraphics.CGPoint(72.75f, 56.29f), new CoreGraphics.CGPoint(69.20f, 52.75f));
            oval17Path.ClosePath();
            oval17Path.UsesEvenOddFillRule = true;
            color4.SetFill();
            oval17Path.Fill();


            //// Oval Copy 18
            UIBezierPath oval18Path = new UIBezierPath();
            // A short tilted capsule centred near (74.05, 35.45), above the ring. It is one of
            // eight similar dark capsules spread around the ring centre. The seven built from
            // explicit points, this one through the one at the lower left, have centres about 13.3
            // units from (77.12, 48.37).
            oval18Path.MoveTo(new CoreGraphics.CGPoint(73.28f, 32.57f));
            oval18Path.AddCurveToPoint(new CoreGraphics.CGPoint(74.88f, 33.49f), new CoreGraphics.CGPoint(73.98f, 32.38f), new CoreGraphics.CGPoint(74.69f, 32.79f));
            oval18Path.AddLineTo(new CoreGraphics.CGPoint(75.74f, 36.73f));
            oval18Path.AddCurveToPoint(new CoreGraphics.CGPoint(74.82f, 38.32f), new CoreGraphics.CGPoint(75.93f, 37.42f), new CoreGraphics.CGPoint(75.52f, 38.13f));
            oval18Path.AddCurveToPoint(new CoreGraphics.CGPoint(73.23f, 37.40f), new CoreGraphics.CGPoint(74.13f, 38.51f), new CoreGraphics.CGPoint(73.42f, 38.09f));
            oval18Path.AddLineTo(new CoreGraphics.CGPoint(72.36f, 34.16f));
            oval18Path.AddCurveToPoint(new CoreGraphics.CGPoint(73.28f, 32.57f), new CoreGraphics.CGPoint(72.18f, 33.47f), new CoreGraphics.CGPoint(72.59f, 32.75f));
            oval18Path.ClosePath();
            oval18Path.UsesEvenOddFillRule = true;
            color4.SetFill();
            oval18Path.Fill();


            //// Oval Copy 19
            UIBezierPath oval19Path = new UIBezierPath();
            // The capsule below the ring, centred near (80.9, 61.1), on the opposite side of the
            // ring centre from the one above.
            oval19Path.MoveTo(new CoreGraphics.CGPoint(80.16f, 58.23f));
            oval19Path.AddCurveToPoint(new CoreGraphics.CGPoint(81.75f, 59.15f), new CoreGraphics.CGPoint(80.85f, 58.04f), new CoreGraphics.CGPoint(81.56f, 58.45f));
            oval19Path.AddLineTo(new CoreGraphics.CGPoint(82.62f, 62.39f));
            oval19Path.AddCurveToPoint(new CoreGraphics.CGPoint(81.70f, 63.98f), new CoreGraphics.CGPoint(82.80f, 63.08f), new CoreGraphics.CGPoint(82.39f, 63.79f));
            oval19Path.AddCurveToPoint(new CoreGraphics.CGPoint(80.11f, 63.06f), new CoreGraphics.CGPoint(81.01f, 64.16f), new CoreGraphics.CGPoint(80.29f, 63.75f));
            oval19Path.AddLineTo(new CoreGraphics.CGPoint(79.24f, 59.82f));
            oval19Path.AddCurveToPoint(new CoreGraphics.CGPoint(80.16f, 58.23f), new CoreGraphics.CGPoint(79.05f, 59.13f), new CoreGraphics.CGPoint(79.46f, 58.41f));
            oval19Path.ClosePath();
            oval19Path.UsesEvenOddFillRule = true;
            color4.SetFill();
            oval19Path.Fill();


            //// Oval Copy 20
            UIBezierPath oval20Path = new UIBezierPath();
            // The capsule to the right of the ring, centred near (89.8, 44.3) and lying nearly
            // horizontal, with a slight tilt.
            oval20Path.MoveTo(new CoreGraphics.CGPoint(86.91f, 45.11f));
            oval20Path.AddCurveToPoint(new CoreGraphics.CGPoint(87.83f, 43.52f), new CoreGraphics.CGPoint(86.73f, 44.42f), new CoreGraphics.CGPoint(87.14f, 43.71f));
            oval20Path.AddLineTo(new CoreGraphics.CGPoint(91.07f, 42.65f));
            oval20Path.AddCurveToPoint(new CoreGraphics.CGPoint(92.67f, 43.57f), new CoreGraphics.CGPoint(91.77f, 42.47f), new CoreGraphics.CGPoint(92.48f, 42.88f));
            oval20Path.AddCurveToPoint(new CoreGraphics.CGPoint(91.75f, 45.16f), new CoreGraphics.CGPoint(92.85f, 44.27f), new CoreGraphics.CGPoint(92.44f, 44.98f));
            oval20Path.AddLineTo(new CoreGraphics.CGPoint(88.51f, 46.03f));
            oval20Path.AddCurveToPoint(new CoreGraphics.CGPoint(86.91f, 45.11f), new CoreGraphics.CGPoint(87.81f, 46.22f), new CoreGraphics.CGPoint(87.10f, 45.81f));
            oval20Path.ClosePath();
            oval20Path.UsesEvenOddFillRule = true;
            color4.SetFill();
            oval20Path.Fill();


            //// Oval Copy 21
            UIBezierPath oval21Path = new UIBezierPath();
            // The capsule to the left of the ring, centred near (64.1, 51.2), opposite the
            // right-hand one.
            oval21Path.MoveTo(new CoreGraphics.CGPoint(61.26f, 51.99f));
            oval21Path.AddCurveToPoint(new CoreGraphics.CGPoint(62.17f, 50.40f), new CoreGraphics.CGPoint(61.07f, 51.30f), new CoreGraphics.CGPoint(61.48f, 50.58f));
            oval21Path.AddLineTo(new CoreGraphics.CGPoint(65.41f, 49.53f));
            oval21Path.AddCurveToPoint(new CoreGraphics.CGPoint(67.01f, 50.45f), new CoreGraphics.CGPoint(66.11f, 49.34f), new CoreGraphics.CGPoint(66.82f, 49.75f));
            oval21Path.AddCurveToPoint(new CoreGraphics.CGPoint(66.09f, 52.04f), new CoreGraphics.CGPoint(67.19f, 51.14f), new CoreGraphics.CGPoint(66.78f, 51.85f));
            oval21Path.AddLineTo(new CoreGraphics.CGPoint(62.85f, 52.91f));
            oval21Path.AddCurveToPoint(new CoreGraphics.CGPoint(61.26f, 51.99f), new CoreGraphics.CGPoint(62.15f, 53.09f), new CoreGraphics.CGPoint(61.44f, 52.68f));
            oval21Path.ClosePath();
            oval21Path.UsesEvenOddFillRule = true;
            color4.SetFill();
            oval21Path.Fill();


            //// Oval Copy 22
            UIBezierPath oval22Path = new UIBezierPath();
            // The capsule at the upper left, centred near (65.8, 41.4), slanting down toward the
            // right.
            oval22Path.MoveTo(new CoreGraphics.CGPoint(63.23f, 39.91f));
            oval22Path.AddCurveToPoint(new CoreGraphics.CGPoint(65.01f, 39.43f), new CoreGraphics.CGPoint(63.59f, 39.29f), new CoreGraphics.CGPoint(64.39f, 39.08f));
            oval22Path.AddLineTo(new CoreGraphics.CGPoint(67.91f, 41.11f));
            oval22Path.AddCurveToPoint(new CoreGraphics.CGPoint(68.39f, 42.89f), new CoreGraphics.CGPoint(68.53f, 41.47f), new CoreGraphics.CGPoint(68.75f, 42.27f));
            oval22Path.AddCurveToPoint(new CoreGraphics.CGPoint(66.61f, 43.36f), new CoreGraphics.CGPoint(68.03f, 43.51f), new CoreGraphics.CGPoint(67.23f, 43.72f));
            oval22Path.AddLineTo(new CoreGraphics.CGPoint(63.71f, 41.69f));
            oval22Path.AddCurveToPoint(new CoreGraphics.CGPoint(63.23f, 39.91f), new CoreGraphics.CGPoint(63.09f, 41.33f), new CoreGraphics.CGPoint(62.87f, 40.53f));
            oval22Path.ClosePath();
            oval22Path.UsesEvenOddFillRule = true;
            color4.SetFill();
            oval22Path.Fill();


            //// Rectangle Copy 12
            {
                // This SaveState pairs with the RestoreState below, so the translate and rotate
                // affect only this one shape. Moving the origin to (88.8, 53.02) before rotating
                // makes the rectangle, which is defined centred on the origin, turn about its own
                // centre.
                context.SaveState();
                context.TranslateCTM((nfloat)88.8f, (nfloat)53.02f);
                // Converts 30 degrees to radians: 30 × π / 180 ≈ 0.524. In UIKit's y-down drawing
                // coordinates, a positive angle turns the shape clockwise as seen on screen.
                context.RotateCTM((nfloat)30 * ObjCRuntime.NMath.PI / (nfloat)180);

                // A rounded rectangle 5.95 by 2.6 with radius 1.2, spanning -2.98 to 2.97 across
                // and -1.30 to 1.30 down, so its centre sits at the new origin. After the
                // transform its centre is at (88.8, 53.02), about 12.6 units from the ring centre.
                UIBezierPath rectangleCopy12Path = UIBezierPath.FromRoundedRect(new CoreGraphics.CGRect(-2.98f, -1.30f, 5.95f, 2.60f), 1.2f);
                color4.SetFill();
                rectangleCopy12Path.Fill();

                // Restoring here removes the rotation. Without it, every later path would be drawn
                // rotated 30 degrees about (88.8, 53.02).
                context.RestoreState();
            }


            //// Oval Copy 23
            UIBezierPath oval23Path = new UIBezierPath();
            // The capsule at the upper right, centred near (83.2, 36.6), slanting the other way
            // from the one at the upper left.
            oval23Path.MoveTo(new CoreGraphics.CGPoint(81.74f, 39.14f));
            oval23Path.AddCurveToPoint(new CoreGraphics.CGPoint(81.27f, 37.37f), new CoreGraphics.CGPoint(81.12f, 38.78f), new CoreGraphics.CGPoint(80.91f, 37.99f));
            oval23Path.AddLineTo(new CoreGraphics.CGPoint(82.94f, 34.46f));
            oval23Path.AddCurveToPoint(new CoreGraphics.CGPoint(84.72f, 33.99f), new CoreGraphics.CGPoint(83.30f, 33.84f), new CoreGraphics.CGPoint(84.10f, 33.63f));
            oval23Path.AddCurveToPoint(new CoreGraphics.CGPoint(85.19f, 35.76f), new CoreGraphics.CGPoint(85.34f, 34.34f), new CoreGraphics.CGPoint(85.55f, 35.14f));
            oval23Path.AddLineTo(new CoreGraphics.CGPoint(83.52f, 38.67f));
            oval23Path.AddCurveToPoint(new CoreGraphics.CGPoint(81.74f, 39.14f), new CoreGraphics.CGPoint(83.16f, 39.29f), new CoreGraphics.CGPoint(82.36f, 39.50f));
            oval23Path.ClosePath();
            oval23Path.UsesEvenOddFillRule = true;
            color4.SetFill();
            oval23Path.Fill();


            //// Oval Copy 24
            UIBezierPath oval24Path = new UIBezierPath();
            // The capsule at the lower left, centred near (70.0, 59.6).
            oval24Path.MoveTo(new CoreGraphics.CGPoint(68.46f, 62.15f));
            oval24Path.AddCurveToPoint(new CoreGraphics.CGPoint(67.98f, 60.37f), new CoreGraphics.CGPoint(67.84f, 61.79f), new CoreGraphics.CGPoint(67.62f, 60.99f));
            oval24Path.AddLineTo(new CoreGraphics.CGPoint(69.66f, 57.47f));
            oval24Path.AddCurveToPoint(new CoreGraphics.CGPoint(71.44f, 56.99f), new CoreGraphics.CGPoint(70.02f, 56.84f), new CoreGraphics.CGPoint(70.81f, 56.63f));
            oval24Path.AddCurveToPoint(new CoreGraphics.CGPoint(71.91f, 58.77f), new CoreGraphics.CGPoint(72.06f, 57.35f), new CoreGraphics.CGPoint(72.27f, 58.14f));
            oval24Path.AddLineTo(new CoreGraphics.CGPoint(70.23f, 61.67f));
            oval24Path.AddCurveToPoint(new CoreGraphics.CGPoint(68.46f, 62.15f), new CoreGraphics.CGPoint(69.88f, 62.29f), new CoreGraphics.CGPoint(69.08f, 62.51f));
            oval24Path.ClosePath();
            oval24Path.UsesEvenOddFillRule = true;
            color4.SetFill();
            oval24Path.Fill();


            //// B-Copy 2
            UIBezierPath bCopy2Path = new UIBezierPath();
            // A color5 shape spanning about x 19.9 to 49.6 and y 42.3 to 61.5. Its nearly straight
            // lower edge runs from (49.61, 53.53) down to (19.89, 61.49), and an arched upper edge
            // returns to the start. It is filled before the color6 pieces and the dark outline
            // drawn over it.
            bCopy2Path.MoveTo(new CoreGraphics.CGPoint(49.61f, 53.53f));
            bCopy2Path.AddCurveToPoint(new CoreGraphics.CGPoint(34.75f, 57.51f), new CoreGraphics.CGPoint(43.74f, 55.10f), new CoreGraphics.CGPoint(42.96f, 55.31f));
            bCopy2Path.AddCurveToPoint(new CoreGraphics.CGPoint(19.89f, 61.49f), new CoreGraphics.CGPoint(26.54f, 59.71f), new CoreGraphics.CGPoint(26.96f, 59.60f));
            bCopy2Path.AddCurveToPoint(new CoreGraphics.CGPoint(31.26f, 44.49f), new CoreGraphics.CGPoint(17.96f, 54.30f), new CoreGraphics.CGPoint(23.05f, 46.69f));
            bCopy2Path.AddCurveToPoint(new CoreGraphics.CGPoint(49.61f, 53.53f), new CoreGraphics.CGPoint(39.47f, 42.29f), new CoreGraphics.CGPoint(47.69f, 46.34f));
            bCopy2Path.ClosePath();
            color5.SetFill();
            bCopy2Path.Fill();


            //// Polygon Copy
            UIBezierPath polygonCopyPath = new UIBezierPath();
            // A color6 polygon with eight distinct corners covers the left part of the arch,
            // between x 19.42 and 30.67. The final line returns to the start point (21.47, 49.82)
            // before ClosePath.
            polygonCopyPath.MoveTo(new CoreGraphics.CGPoint(21.47f, 49.82f));
            polygonCopyPath.AddLineTo(new CoreGraphics.CGPoint(28.08f, 44.55f));
            polygonCopyPath.AddLineTo(new CoreGraphics.CGPoint(30.67f, 43.57f));
            polygonCopyPath.AddLineTo(new CoreGraphics.CGPoint(28.61f, 46.96f));
            polygonCopyPath.AddLineTo(new CoreGraphics.CGPoint(27.18f, 53.57f));
            polygonCopyPath.AddLineTo(new CoreGraphics.CGPoint(28.61f, 58.30f));
            polygonCopyPath.AddLineTo(new CoreGraphics.CGPoint(19.42f, 60.27f));
            polygonCopyPath.AddLineTo(new CoreGraphics.CGPoint(19.42f, 54.73f));
            polygonCopyPath.AddLineTo(new CoreGraphics.CGPoint(21.47f, 49.82f));
            polygonCopyPath.ClosePath();
            color6.SetFill();
            polygonCopyPath.Fill();


            //// Polygon Copy 2
            UIBezierPath polygonCopy2Path = new UIBezierPath();
            // The color6 counterpart on the right, between x 31.32 and 49.41, also with eight
            // distinct corners and ending back at (42.41, 45.15).
            polygonCopy2Path.MoveTo(new CoreGraphics.CGPoint(42.41f, 45.15f));
            polygonCopy2Path.AddLineTo(new CoreGraphics.CGPoint(34.05f, 43.89f));
            polygonCopy2Path.AddLineTo(new CoreGraphics.CGPoint(31.32f, 44.34f));
            polygonCopy2Path.AddLineTo(new CoreGraphics.CGPoint(34.79f, 46.25f));
            polygonCopy2Path.AddLineTo(new CoreGraphics.CGPoint(39.33f, 51.26f));
            polygonCopy2Path.AddLineTo(new CoreGraphics.CGPoint(40.46f, 56.07f));
            polygonCopy2Path.AddLineTo(new CoreGraphics.CGPoint(49.41f, 53.17f));
            polygonCopy2Path.AddLineTo(new CoreGraphics.CGPoint(46.64f, 48.38f));
            polygonCopy2Path.AddLineTo(new CoreGraphics.CGPoint(42.41f, 45.15f));
            polygonCopy2Path.ClosePath();
            color6.SetFill();
            polygonCopy2Path.Fill();


            //// B-Copy 5
            UIBezierPath bCopy5Path = new UIBezierPath();
            // Outline of the arched shape, built from two subpaths. The first, starting at (20.14,
            // 60.18), is a slightly smaller copy of the shape. The second, starting at (17.88,
            // 62.13), is the outer edge. Even-odd filling paints only the band between them, so
            // the color5 and color6 fills underneath stay visible inside.
            bCopy5Path.MoveTo(new CoreGraphics.CGPoint(20.14f, 60.18f));
            bCopy5Path.AddLineTo(new CoreGraphics.CGPoint(47.74f, 52.78f));
            bCopy5Path.AddCurveToPoint(new CoreGraphics.CGPoint(31.10f, 45.88f), new CoreGraphics.CGPoint(45.45f, 47.15f), new CoreGraphics.CGPoint(38.42f, 43.92f));
            bCopy5Path.AddCurveToPoint(new CoreGraphics.CGPoint(20.14f, 60.18f), new CoreGraphics.CGPoint(23.78f, 47.85f), new CoreGraphics.CGPoint(19.30f, 54.16f));
            bCopy5Path.ClosePath();
            bCopy5Path.MoveTo(new CoreGraphics.CGPoint(17.88f, 62.13f));
            bCopy5Path.AddCurveToPoint(new CoreGraphics.CGPoint(30.43f, 43.37f), new CoreGraphics.CGPoint(15.71f, 54.03f), new CoreGraphics.CGPoint(21.55f, 45.75f));
            bCopy5Path.AddCurveToPoint(new CoreGraphics.CGPoint(50.66f, 53.34f), new CoreGraphics.CGPoint(39.30f, 40.99f), new CoreGraphics.CGPoint(48.49f, 45.25f));
            bCopy5Path.AddCurveToPoint(new CoreGraphics.CGPoint(49.74f, 54.93f), new CoreGraphics.CGPoint(50.85f, 54.04f), new CoreGraphics.CGPoint(50.44f, 54.75f));
            // The lower edge of the outer subpath runs from (49.74, 54.93) to (19.47, 63.05),
            // about 2 units below the inner lower edge, which sets the thickness of the bottom
            // line.
            bCopy5Path.AddLineTo(new CoreGraphics.CGPoint(19.47f, 63.05f));
            bCopy5Path.AddCurveToPoint(new CoreGraphics.CGPoint(17.88f, 62.13f), new CoreGraphics.CGPoint(18.78f, 63.23f), new CoreGraphics.CGPoint(18.07f, 62.82f));
            bCopy5Path.ClosePath();
            bCopy5Path.UsesEvenOddFillRule = true;
            color4.SetFill();
            bCopy5Path.Fill();


            //// B-Copy 7
            UIBezierPath bCopy7Path = new UIBezierPath();
            // A thin closed curved stroke, drawn as a single outline. It runs from the top of the
            // arch near (32.2, 43.3) down to about (40.9, 56.2) and back. It lies over the right
            // color6 polygon and is widest toward its lower end.
            bCopy7Path.MoveTo(new CoreGraphics.CGPoint(31.88f, 45.83f));
            bCopy7Path.AddCurveToPoint(new CoreGraphics.CGPoint(30.90f, 44.56f), new CoreGraphics.CGPoint(31.32f, 45.68f), new CoreGraphics.CGPoint(30.90f, 45.17f));
            bCopy7Path.AddCurveToPoint(new CoreGraphics.CGPoint(32.21f, 43.26f), new CoreGraphics.CGPoint(30.91f, 43.84f), new CoreGraphics.CGPoint(31.49f, 43.26f));
            bCopy7Path.AddCurveToPoint(new CoreGraphics.CGPoint(32.70f, 43.35f), new CoreGraphics.CGPoint(32.44f, 43.27f), new CoreGraphics.CGPoint(32.62f, 43.32f));
            bCopy7Path.AddCurveToPoint(new CoreGraphics.CGPoint(32.98f, 43.46f), new CoreGraphics.CGPoint(32.81f, 43.39f), new CoreGraphics.CGPoint(32.90f, 43.43f));
            bCopy7Path.AddCurveToPoint(new CoreGraphics.CGPoint(33.46f, 43.74f), new CoreGraphics.CGPoint(33.13f, 43.54f), new CoreGraphics.CGPoint(33.30f, 43.64f));
            bCopy7Path.AddCurveToPoint(new CoreGraphics.CGPoint(34.62f, 44.58f), new CoreGraphics.CGPoint(33.79f, 43.95f), new CoreGraphics.CGPoint(34.19f, 44.24f));
            bCopy7Path.AddCurveToPoint(new CoreGraphics.CGPoint(37.58f, 47.41f), new CoreGraphics.CGPoint(35.49f, 45.28f), new CoreGraphics.CGPoint(36.56f, 46.25f));
            bCopy7Path.AddCurveToPoint(new CoreGraphics.CGPoint(40.24f, 51.41f), new CoreGraphics.CGPoint(38.59f, 48.56f), new CoreGraphics.CGPoint(39.58f, 49.93f));
            bCopy7Path.AddCurveToPoint(new CoreGraphics.CGPoint(40.91f, 56.24f), new CoreGraphics.CGPoint(40.90f, 52.88f), new CoreGraphics.CGPoint(41.27f, 54.55f));
            bCopy7Path.AddCurveToPoint(new CoreGraphics.CGPoint(39.36f, 57.24f), new CoreGraphics.CGPoint(40.76f, 56.94f), new CoreGraphics.CGPoint(40.06f, 57.39f));
            bCopy7Path.AddCurveToPoint(new CoreGraphics.CGPoint(38.36f, 55.69f), new CoreGraphics.CGPoint(38.66f, 57.09f), new CoreGraphics.CGPoint(38.21f, 56.39f));
            bCopy7Path.AddCurveToPoint(new CoreGraphics.CGPoint(37.86f, 52.47f), new CoreGraphics.CGPoint(38.57f, 54.72f), new CoreGraphics.CGPoint(38.38f, 53.63f));
            bCopy7Path.AddCurveToPoint(new CoreGraphics.CGPoint(35.62f, 49.13f), new CoreGraphics.CGPoint(37.34f, 51.31f), new CoreGraphics.CGPoint(36.53f, 50.16f));
            bCopy7Path.AddCurveToPoint(new CoreGraphics.CGPoint(33.00f, 46.61f), new CoreGraphics.CGPoint(34.72f, 48.10f), new CoreGraphics.CGPoint(33.77f, 47.22f));
            bCopy7Path.AddCurveToPoint(new CoreGraphics.CGPoint(32.07f, 45.93f), new CoreGraphics.CGPoint(32.62f, 46.31f), new CoreGraphics.CGPoint(32.30f, 46.08f));
            bCopy7Path.AddCurveToPoint(new CoreGraphics.CGPoint(31.88f, 45.83f), new CoreGraphics.CGPoint(31.99f, 45.88f), new CoreGraphics.CGPoint(31.92f, 45.85f));
            bCopy7Path.ClosePath();
            bCopy7Path.UsesEvenOddFillRule = true;
            color4.SetFill();
            bCopy7Path.Fill();


            //// B-Copy 17
            UIBezierPath bCopy17Path = new UIBezierPath();
            // The mirrored stroke on the left runs from the top of the arch near (30.1, 43.9) down
            // to about (29.0, 59.9). It is likewise one closed outline, so the even-odd flag
            // changes nothing here.
            bCopy17Path.MoveTo(new CoreGraphics.CGPoint(31.46f, 46.07f));
            bCopy17Path.AddCurveToPoint(new CoreGraphics.CGPoint(31.86f, 44.52f), new CoreGraphics.CGPoint(31.92f, 45.72f), new CoreGraphics.CGPoint(32.10f, 45.08f));
            bCopy17Path.AddCurveToPoint(new CoreGraphics.CGPoint(30.14f, 43.85f), new CoreGraphics.CGPoint(31.57f, 43.86f), new CoreGraphics.CGPoint(30.80f, 43.57f));
            bCopy17Path.AddCurveToPoint(new CoreGraphics.CGPoint(29.72f, 44.13f), new CoreGraphics.CGPoint(29.93f, 43.95f), new CoreGraphics.CGPoint(29.79f, 44.07f));
            bCopy17Path.AddCurveToPoint(new CoreGraphics.CGPoint(29.51f, 44.35f), new CoreGraphics.CGPoint(29.64f, 44.21f), new CoreGraphics.CGPoint(29.57f, 44.28f));
            bCopy17Path.AddCurveToPoint(new CoreGraphics.CGPoint(29.18f, 44.80f), new CoreGraphics.CGPoint(29.40f, 44.48f), new CoreGraphics.CGPoint(29.29f, 44.64f));
            bCopy17Path.AddCurveToPoint(new CoreGraphics.CGPoint(28.44f, 46.06f), new CoreGraphics.CGPoint(28.96f, 45.13f), new CoreGraphics.CGPoint(28.70f, 45.56f));
            bCopy17Path.AddCurveToPoint(new CoreGraphics.CGPoint(26.82f, 49.90f), new CoreGraphics.CGPoint(27.91f, 47.06f), new CoreGraphics.CGPoint(27.30f, 48.41f));
            bCopy17Path.AddCurveToPoint(new CoreGraphics.CGPoint(25.93f, 54.72f), new CoreGraphics.CGPoint(26.34f, 51.39f), new CoreGraphics.CGPoint(25.96f, 53.07f));
            bCopy17Path.AddCurveToPoint(new CoreGraphics.CGPoint(27.18f, 59.53f), new CoreGraphics.CGPoint(25.89f, 56.37f), new CoreGraphics.CGPoint(26.20f, 58.08f));
            bCopy17Path.AddCurveToPoint(new CoreGraphics.CGPoint(28.99f, 59.87f), new CoreGraphics.CGPoint(27.59f, 60.12f), new CoreGraphics.CGPoint(28.40f, 60.27f));
            bCopy17Path.AddCurveToPoint(new CoreGraphics.CGPoint(29.33f, 58.06f), new CoreGraphics.CGPoint(29.58f, 59.47f), new CoreGraphics.CGPoint(29.73f, 58.66f));
            bCopy17Path.AddCurveToPoint(new CoreGraphics.CGPoint(28.53f, 54.78f), new CoreGraphics.CGPoint(28.75f, 57.21f), new CoreGraphics.CGPoint(28.50f, 56.10f));
            bCopy17Path.AddCurveToPoint(new CoreGraphics.CGPoint(29.29f, 50.70f), new CoreGraphics.CGPoint(28.55f, 53.46f), new CoreGraphics.CGPoint(28.86f, 52.05f));
            bCopy17Path.AddCurveToPoint(new CoreGraphics.CGPoint(30.74f, 47.27f), new CoreGraphics.CGPoint(29.72f, 49.37f), new CoreGraphics.CGPoint(30.27f, 48.16f));
            bCopy17Path.AddCurveToPoint(new CoreGraphics.CGPoint(31.33f, 46.25f), new CoreGraphics.CGPoint(30.97f, 46.83f), new CoreGraphics.CGPoint(31.18f, 46.48f));
            bCopy17Path.AddCurveToPoint(new CoreGraphics.CGPoint(31.46f, 46.07f), new CoreGraphics.CGPoint(31.39f, 46.17f), new CoreGraphics.CGPoint(31.43f, 46.11f));
            bCopy17Path.ClosePath();
            bCopy17Path.UsesEvenOddFillRule = true;
            color4.SetFill();
            bCopy17Path.Fill();


            //// B-Copy 18
            UIBezierPath bCopy18Path = new UIBezierPath();
            // A straight capsule about 2.6 wide, from (33.45, 57.14) down to (39.22, 78.40). Its
            // top end starts at the lower edge of the arch outline, and the short curves at each
            // end round its caps.
            bCopy18Path.MoveTo(new CoreGraphics.CGPoint(33.45f, 57.14f));
            bCopy18Path.AddCurveToPoint(new CoreGraphics.CGPoint(35.05f, 58.06f), new CoreGraphics.CGPoint(34.14f, 56.96f), new CoreGraphics.CGPoint(34.86f, 57.36f));
            bCopy18Path.AddLineTo(new CoreGraphics.CGPoint(40.14f, 76.81f));
            bCopy18Path.AddCurveToPoint(new CoreGraphics.CGPoint(39.22f, 78.40f), new CoreGraphics.CGPoint(40.32f, 77.50f), new CoreGraphics.CGPoint(39.91f, 78.22f));
            bCopy18Path.AddCurveToPoint(new CoreGraphics.CGPoint(37.63f, 77.49f), new CoreGraphics.CGPoint(38.53f, 78.59f), new CoreGraphics.CGPoint(37.81f, 78.18f));
            bCopy18Path.AddLineTo(new CoreGraphics.CGPoint(32.54f, 58.74f));
            bCopy18Path.AddCurveToPoint(new CoreGraphics.CGPoint(33.45f, 57.14f), new CoreGraphics.CGPoint(32.35f, 58.05f), new CoreGraphics.CGPoint(32.76f, 57.33f));
            bCopy18Path.ClosePath();
            bCopy18Path.UsesEvenOddFillRule = true;
            color4.SetFill();
            bCopy18Path.Fill();


            //// B-Copy 19
            UIBezierPath bCopy19Path = new UIBezierPath();
            // A long curved band about 2.6 units thick, for example y 72.55 to 75.15 near x 70. It
            // runs from about x 40.7 to 100.4, dropping on screen from y near 73 at its left end
            // to about 80 at its right end, with rounded caps at both ends.
            bCopy19Path.MoveTo(new CoreGraphics.CGPoint(69.85f, 75.15f));
            bCopy19Path.AddCurveToPoint(new CoreGraphics.CGPoint(42.08f, 74.92f), new CoreGraphics.CGPoint(59.06f, 74.43f), new CoreGraphics.CGPoint(48.50f, 74.57f));
            bCopy19Path.AddCurveToPoint(new CoreGraphics.CGPoint(40.71f, 73.70f), new CoreGraphics.CGPoint(41.36f, 74.96f), new CoreGraphics.CGPoint(40.75f, 74.41f));
            bCopy19Path.AddCurveToPoint(new CoreGraphics.CGPoint(41.94f, 72.33f), new CoreGraphics.CGPoint(40.67f, 72.98f), new CoreGraphics.CGPoint(41.22f, 72.37f));
            bCopy19Path.AddCurveToPoint(new CoreGraphics.CGPoint(70.02f, 72.55f), new CoreGraphics.CGPoint(48.45f, 71.97f), new CoreGraphics.CGPoint(59.12f, 71.82f));
            bCopy19Path.AddCurveToPoint(new CoreGraphics.CGPoint(99.74f, 78.08f), new CoreGraphics.CGPoint(80.88f, 73.28f), new CoreGraphics.CGPoint(92.14f, 74.88f));
            bCopy19Path.AddCurveToPoint(new CoreGraphics.CGPoint(100.43f, 79.79f), new CoreGraphics.CGPoint(100.40f, 78.36f), new CoreGraphics.CGPoint(100.71f, 79.12f));
            bCopy19Path.AddCurveToPoint(new CoreGraphics.CGPoint(98.72f, 80.48f), new CoreGraphics.CGPoint(100.15f, 80.45f), new CoreGraphics.CGPoint(99.39f, 80.76f));
            bCopy19Path.AddCurveToPoint(new CoreGraphics.CGPoint(69.85f, 75.15f), new CoreGraphics.CGPoint(91.56f, 77.45f), new CoreGraphics.CGPoint(80.67f, 75.87f));
            bCopy19Path.ClosePath();
            bCopy19Path.UsesEvenOddFillRule = true;
            color4.SetFill();
            bCopy19Path.Fill();


            //// Day
            UIBezierPath dayPath = new UIBezierPath();
            // A curved band about 2.6 units thick with rounded ends, from about x 7.1 to 35.8. Its
            // left end sits lower on screen (y about 78.6) than its right end (about 74.3), so it
            // slopes the opposite way to the long band before it.
            dayPath.MoveTo(new CoreGraphics.CGPoint(35.76f, 74.27f));
            dayPath.AddCurveToPoint(new CoreGraphics.CGPoint(34.56f, 75.66f), new CoreGraphics.CGPoint(35.81f, 74.99f), new CoreGraphics.CGPoint(35.27f, 75.61f));
            dayPath.AddCurveToPoint(new CoreGraphics.CGPoint(8.66f, 79.65f), new CoreGraphics.CGPoint(26.54f, 76.23f), new CoreGraphics.CGPoint(14.94f, 78.37f));
            dayPath.AddCurveToPoint(new CoreGraphics.CGPoint(7.12f, 78.64f), new CoreGraphics.CGPoint(7.95f, 79.80f), new CoreGraphics.CGPoint(7.27f, 79.34f));
            dayPath.AddCurveToPoint(new CoreGraphics.CGPoint(8.14f, 77.11f), new CoreGraphics.CGPoint(6.98f, 77.94f), new CoreGraphics.CGPoint(7.43f, 77.25f));
            dayPath.AddCurveToPoint(new CoreGraphics.CGPoint(34.38f, 73.06f), new CoreGraphics.CGPoint(14.42f, 75.82f), new CoreGraphics.CGPoint(26.17f, 73.65f));
            dayPath.AddCurveToPoint(new CoreGraphics.CGPoint(35.76f, 74.27f), new CoreGraphics.CGPoint(35.09f, 73.01f), new CoreGraphics.CGPoint(35.71f, 73.55f));
            dayPath.ClosePath();
            dayPath.UsesEvenOddFillRule = true;
            color4.SetFill();
            dayPath.Fill();
            // Ending the layer composites every fill made since BeginTransparencyLayer onto the
            // context in one step, limited by the clip set at the start of the group. Calling it
            // before the RestoreState below keeps the layer nested inside that save and restore
            // pair.
            context.EndTransparencyLayer();
            // Pops the state saved before the layer and clip, which removes the clip and returns
            // to the translated and scaled state set up at the top.
            context.RestoreState();
        }

        // Matches the first SaveState and undoes the translate and scale. The caller's context
        // gets its original transform back, and anything it draws next is unaffected by the
        // 108-unit design space.
        context.RestoreState();
    }

    #endregion
}
