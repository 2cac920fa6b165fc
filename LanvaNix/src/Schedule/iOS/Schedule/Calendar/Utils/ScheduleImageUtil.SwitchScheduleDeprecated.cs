/*
 * Paints a fixed vector icon into the current UIKit graphics context, mapping a 92 by 92 design
 * box onto a caller-chosen frame. The static method asks ResizingBehaviorApply for the rectangle
 * the box should occupy, turns it into a translate-then-scale transform, and fills thirty paths in
 * painter's order, so each later shape covers earlier ones where they overlap. The transform and
 * fill color change inside a SaveState and RestoreState pair, so the caller gets its context back
 * as it was. It has to run while a context is current, such as inside a view's Draw override.
 */
using UIKit;
using CoreGraphics;
using Foundation;

namespace Schedule.iOS.Schedule.Calendar.Utils
{
    public partial class ScheduleImageUtil : NSObject
    {
        //// MARK: - Drawing Methods

        public static void DrawSwitch_schedule_deprecated(CGRect targetFrame, ResizingBehavior resizing)
        {
            //// General Declarations
            CGContext g = UIGraphics.GetCurrentContext();

            //// Resize to Target Frame
            g.SaveState();
            // Every coordinate below lies in a 92 by 92 box with its origin at zero.
            // ResizingBehaviorApply receives the resizing mode, that box and targetFrame, and only
            // the X, Y, Width and Height of the rectangle it returns are used afterwards. g must
            // be non-null by this point: UIGraphics.GetCurrentContext returns null when no context
            // is current, and the SaveState call just above would then throw.
            CGRect resizedFrame_schedule_deprecated = ResizingBehaviorApply(resizing, new CGRect(0F, 0F, 92F, 92F), targetFrame);
            // Translation is applied before scaling, so a design point p lands at the returned
            // origin plus p times the scale factor. If the two calls were swapped, the offset
            // would be multiplied by the scale as well and the icon would drift away from
            // targetFrame.
            g.TranslateCTM(resizedFrame_schedule_deprecated.X, resizedFrame_schedule_deprecated.Y);
            // Width and height are scaled independently, so a returned rectangle that is not
            // square stretches the icon. Example: a returned rectangle of (10, 20, 46, 46) gives a
            // factor of 0.5 on both axes, so the design point (88, 88) is painted at (10 + 44, 20
            // + 44) = (54, 64). A zero width or height gives a zero factor, and nothing visible is
            // painted.
            g.ScaleCTM(resizedFrame_schedule_deprecated.Width / 92, resizedFrame_schedule_deprecated.Height / 92);

            //// Color Declarations
            var fillColor50_schedule_deprecated = UIColor.FromRGBA(1F, 1F, 1F, 1F);
            // Color components are fractions from 0 to 1, all at full alpha. This light blue fills
            // only the background disc, and the opaque white declared just above is used only for
            // the screen rectangle.
            var shadow2Color_schedule_deprecated = UIColor.FromRGBA(0.78F, 0.906F, 0.953F, 1F);
            // This pale blue is used for the lens band and for the eight small patches inside the
            // channel rings. Each of these is painted before any dark shape that overlaps it.
            var fillColor51_schedule_deprecated = UIColor.FromRGBA(0.878F, 0.945F, 0.98F, 1F);
            // This dark blue is the outline color: the ears, channel rings, case, button bars,
            // border and the final bottom-right piece all use it.
            var fillColor54_schedule_deprecated = UIColor.FromRGBA(0F, 0.278F, 0.486F, 1F);
            // Used only for the three dial rectangles.
            var warningColor_schedule_deprecated = UIColor.FromRGBA(0.976F, 0.773F, 0.659F, 1F);

            //// Round Up
            var roundUpPath_schedule_deprecated = UIBezierPath.FromOval(new CGRect(2F, 2F, 88F, 88F));
            // SetFill sets the fill color of the current context, and the Fill call that follows
            // paints the path with that color. The disc is centred at (46, 46) with radius 44,
            // leaving a 2-unit margin inside the 92-unit box. Nothing later clips to this disc, so
            // shapes that reach past it still paint outside it.
            shadow2Color_schedule_deprecated.SetFill();
            roundUpPath_schedule_deprecated.Fill();

            //// TV - Rounded Rectangle
            var tVRoundedRectanglePath_schedule_deprecated = UIBezierPath.FromRoundedRect(new CGRect(3.2F, 10.76F, 86.2F, 61.3F), 4.8F);
            // The screen rectangle is painted second, so it covers the disc. Its corners reach
            // beyond the circle: at y = 10.76 the disc spans only x from about 19.7 to 72.3, while
            // the rectangle starts at x = 3.2. The top corners therefore paint outside the disc,
            // over whatever the context already held.
            fillColor50_schedule_deprecated.SetFill();
            // The 4.8 radius rounds all four corners. The dark outline pieces painted later
            // straddle the left edge: the case band runs from x 2.03 to 4.4, while this rectangle
            // starts at x 3.2.
            tVRoundedRectanglePath_schedule_deprecated.Fill();


            //// TV - Dial 1
            var tVDial1Path_schedule_deprecated = UIBezierPath.FromRect(new CGRect(15.93F, 4.49F, 5.05F, 10F));
            // Each dial is 5.05 wide and 10 high from y = 4.49, so it reaches y = 14.49 and
            // overlaps the top of the screen rectangle, which starts at y = 10.76. Painted later,
            // the dial covers that strip of white.
            warningColor_schedule_deprecated.SetFill();
            // The dial's horizontal centre, 15.93 + 5.05 / 2 ≈ 18.46, lines up with the centre of
            // the first ear ring at 18.43, which is painted over it later.
            tVDial1Path_schedule_deprecated.Fill();


            //// TV - Dial 2
            var tVDial2Path_schedule_deprecated = UIBezierPath.FromRect(new CGRect(42.53F, 4.49F, 5.05F, 10F));
            // Each block sets its own color even when it matches the previous one. A block can
            // then be moved or removed without changing the color the next block paints with.
            warningColor_schedule_deprecated.SetFill();
            // Dial 2 spans x 42.53 to 47.58, centred at about 45.06, under the second ear ring
            // centred at 45.05. The dials sit about 26.6 units apart (42.53 − 15.93 = 26.6).
            tVDial2Path_schedule_deprecated.Fill();


            //// TV - Dial 3
            var tVDial3Path_schedule_deprecated = UIBezierPath.FromRect(new CGRect(69.12F, 4.49F, 5.05F, 10F));
            // Dial 3 spans x 69.12 to 74.17, centred at about 71.65, under the third ear ring at
            // 71.67.
            warningColor_schedule_deprecated.SetFill();
            tVDial3Path_schedule_deprecated.Fill();


            //// Lens
            var lensPath_schedule_deprecated = new UIBezierPath();
            // The lens is one closed contour filled with the default nonzero rule, since
            // UsesEvenOddFillRule is left at its default. It starts and ends at (11.93, 28.54),
            // runs up to the top-left corner, down the left edge, along the bottom and back up a
            // curve, so it covers a band along the screen's left and bottom edges.
            lensPath_schedule_deprecated.MoveTo(new CGPoint(11.93F, 28.54F));
            // AddCurveToPoint takes the end point first and then the two control points. Here the
            // curve ends at (7.49, 11.36) near the screen's top-left corner, with controls at
            // (20.8, 16.66) and (9.04, 12.9), so it bulges to the right before turning back.
            lensPath_schedule_deprecated.AddCurveToPoint(new CGPoint(7.49F, 11.36F), new CGPoint(20.8F, 16.66F), new CGPoint(9.04F, 12.9F));
            // These straight segments run down the left edge from y 12.61 to 67.41 and then step
            // in to (7.49, 72.03). The bottom-left corner is cut by two short diagonals rather
            // than a curve.
            lensPath_schedule_deprecated.AddLineTo(new CGPoint(2.58F, 12.61F));
            lensPath_schedule_deprecated.AddLineTo(new CGPoint(3.22F, 67.41F));
            lensPath_schedule_deprecated.AddLineTo(new CGPoint(5F, 70.87F));
            lensPath_schedule_deprecated.AddLineTo(new CGPoint(7.49F, 72.03F));
            // The segments to x 32.44 and then to 48.38 both stay at y = 72.03. Together they form
            // one straight bottom edge, and the intermediate point does not change the filled
            // shape.
            lensPath_schedule_deprecated.AddLineTo(new CGPoint(32.44F, 72.03F));
            lensPath_schedule_deprecated.AddLineTo(new CGPoint(48.38F, 72.03F));
            // The first control point equals the current point (48.38, 72.03), so the curve leaves
            // toward the second control point (38.36, 62.4) before ending at (23.74, 66.64).
            lensPath_schedule_deprecated.AddCurveToPoint(new CGPoint(23.74F, 66.64F), new CGPoint(48.38F, 72.03F), new CGPoint(38.36F, 62.4F));
            // This last curve climbs back to the starting point and forms the band's inner edge.
            // The ClosePath on the next line adds no visible segment, because the end already
            // equals the start.
            lensPath_schedule_deprecated.AddCurveToPoint(new CGPoint(11.93F, 28.54F), new CGPoint(13.72F, 69.54F), new CGPoint(2.09F, 41.72F));
            lensPath_schedule_deprecated.ClosePath();
            // Painted after the white screen, so the pale band shows on top of it.
            fillColor51_schedule_deprecated.SetFill();
            lensPath_schedule_deprecated.Fill();


            //// Rabbit Ears
            //// Rabbit Ear 2 Path
            var rabbitEar2Path_schedule_deprecated = new UIBezierPath();
            // Each ear ring is one path with two contours. An inner capsule (x 17 to 19.86, y 5.61
            // to 14.62) is traced first, then an outer capsule (x 14.62 to 22.23, y 3.23 to
            // 16.99). Each has rounded ends built from pairs of curves, for example radius 1.43
            // around x 18.43 for the inner capsule.
            rabbitEar2Path_schedule_deprecated.MoveTo(new CGPoint(19.86F, 13.19F));
            rabbitEar2Path_schedule_deprecated.AddLineTo(new CGPoint(19.86F, 7.04F));
            rabbitEar2Path_schedule_deprecated.AddCurveToPoint(new CGPoint(18.43F, 5.61F), new CGPoint(19.86F, 6.25F), new CGPoint(19.22F, 5.61F));
            rabbitEar2Path_schedule_deprecated.AddCurveToPoint(new CGPoint(17F, 7.04F), new CGPoint(17.64F, 5.61F), new CGPoint(17F, 6.25F));
            rabbitEar2Path_schedule_deprecated.AddLineTo(new CGPoint(17F, 13.19F));
            rabbitEar2Path_schedule_deprecated.AddCurveToPoint(new CGPoint(18.43F, 14.62F), new CGPoint(17F, 13.98F), new CGPoint(17.64F, 14.62F));
            rabbitEar2Path_schedule_deprecated.AddCurveToPoint(new CGPoint(19.86F, 13.19F), new CGPoint(19.22F, 14.62F), new CGPoint(19.86F, 13.98F));
            rabbitEar2Path_schedule_deprecated.ClosePath();
            // MoveTo begins the outer capsule as a separate subpath of the same path instead of
            // joining it to the inner one with a line.
            rabbitEar2Path_schedule_deprecated.MoveTo(new CGPoint(18.43F, 3.23F));
            rabbitEar2Path_schedule_deprecated.AddCurveToPoint(new CGPoint(14.62F, 7.04F), new CGPoint(16.33F, 3.23F), new CGPoint(14.62F, 4.93F));
            rabbitEar2Path_schedule_deprecated.AddLineTo(new CGPoint(14.62F, 13.19F));
            rabbitEar2Path_schedule_deprecated.AddCurveToPoint(new CGPoint(18.43F, 16.99F), new CGPoint(14.62F, 15.29F), new CGPoint(16.33F, 16.99F));
            rabbitEar2Path_schedule_deprecated.AddCurveToPoint(new CGPoint(22.23F, 13.19F), new CGPoint(20.53F, 16.99F), new CGPoint(22.23F, 15.29F));
            rabbitEar2Path_schedule_deprecated.AddLineTo(new CGPoint(22.23F, 7.04F));
            rabbitEar2Path_schedule_deprecated.AddCurveToPoint(new CGPoint(18.43F, 3.23F), new CGPoint(22.23F, 4.93F), new CGPoint(20.53F, 3.23F));
            rabbitEar2Path_schedule_deprecated.ClosePath();
            // Both contours run the same way, down the left side and up the right. Under the
            // default nonzero rule the centre would have a winding count of 2 and be filled solid.
            // With even-odd, a point such as (18.43, 10) lies inside both contours, giving an even
            // count, and stays unpainted, while (15.5, 10) lies only inside the outer contour and
            // is filled.
            rabbitEar2Path_schedule_deprecated.UsesEvenOddFillRule = true;
            fillColor54_schedule_deprecated.SetFill();
            // Painted after the first dial, so the band covers part of the dial. Through the open
            // centre (x 17 to 19.86) the dial's color still shows.
            rabbitEar2Path_schedule_deprecated.Fill();


            //// Rabbit Ear 4 Path
            var rabbitEar4Path_schedule_deprecated = new UIBezierPath();
            // Same two-contour ring as the first ear, shifted right by about 26.62 units with
            // every y unchanged, for example 19.86 + 26.62 = 46.48 and 17 + 26.62 = 43.62.
            rabbitEar4Path_schedule_deprecated.MoveTo(new CGPoint(46.48F, 13.19F));
            rabbitEar4Path_schedule_deprecated.AddLineTo(new CGPoint(46.48F, 7.04F));
            rabbitEar4Path_schedule_deprecated.AddCurveToPoint(new CGPoint(45.05F, 5.61F), new CGPoint(46.48F, 6.25F), new CGPoint(45.84F, 5.61F));
            rabbitEar4Path_schedule_deprecated.AddCurveToPoint(new CGPoint(43.62F, 7.04F), new CGPoint(44.26F, 5.61F), new CGPoint(43.62F, 6.25F));
            rabbitEar4Path_schedule_deprecated.AddLineTo(new CGPoint(43.62F, 13.19F));
            rabbitEar4Path_schedule_deprecated.AddCurveToPoint(new CGPoint(45.05F, 14.62F), new CGPoint(43.62F, 13.98F), new CGPoint(44.26F, 14.62F));
            rabbitEar4Path_schedule_deprecated.AddCurveToPoint(new CGPoint(46.48F, 13.19F), new CGPoint(45.84F, 14.62F), new CGPoint(46.48F, 13.98F));
            rabbitEar4Path_schedule_deprecated.ClosePath();
            // As with the first ear, the outer capsule is its own subpath started by MoveTo.
            rabbitEar4Path_schedule_deprecated.MoveTo(new CGPoint(45.05F, 3.23F));
            rabbitEar4Path_schedule_deprecated.AddCurveToPoint(new CGPoint(41.25F, 7.04F), new CGPoint(42.95F, 3.23F), new CGPoint(41.25F, 4.93F));
            rabbitEar4Path_schedule_deprecated.AddLineTo(new CGPoint(41.25F, 13.19F));
            rabbitEar4Path_schedule_deprecated.AddCurveToPoint(new CGPoint(45.05F, 16.99F), new CGPoint(41.25F, 15.29F), new CGPoint(42.95F, 16.99F));
            rabbitEar4Path_schedule_deprecated.AddCurveToPoint(new CGPoint(48.85F, 13.19F), new CGPoint(47.15F, 16.99F), new CGPoint(48.85F, 15.29F));
            rabbitEar4Path_schedule_deprecated.AddLineTo(new CGPoint(48.85F, 7.04F));
            rabbitEar4Path_schedule_deprecated.AddCurveToPoint(new CGPoint(45.05F, 3.23F), new CGPoint(48.85F, 4.93F), new CGPoint(47.15F, 3.23F));
            rabbitEar4Path_schedule_deprecated.ClosePath();
            // Needed for the same reason as the first ear: both contours wind the same way, so
            // only the even-odd rule leaves the centre open over the second dial.
            rabbitEar4Path_schedule_deprecated.UsesEvenOddFillRule = true;
            fillColor54_schedule_deprecated.SetFill();
            rabbitEar4Path_schedule_deprecated.Fill();


            //// Rabbit Ear 6 Path
            var rabbitEar6Path_schedule_deprecated = new UIBezierPath();
            // Third ear: the first ear shifted right by about 53.24 units (19.86 + 53.24 = 73.1),
            // with the y values unchanged again.
            rabbitEar6Path_schedule_deprecated.MoveTo(new CGPoint(73.1F, 13.19F));
            rabbitEar6Path_schedule_deprecated.AddLineTo(new CGPoint(73.1F, 7.04F));
            rabbitEar6Path_schedule_deprecated.AddCurveToPoint(new CGPoint(71.67F, 5.61F), new CGPoint(73.1F, 6.25F), new CGPoint(72.46F, 5.61F));
            rabbitEar6Path_schedule_deprecated.AddCurveToPoint(new CGPoint(70.24F, 7.04F), new CGPoint(70.88F, 5.61F), new CGPoint(70.24F, 6.25F));
            rabbitEar6Path_schedule_deprecated.AddLineTo(new CGPoint(70.24F, 13.19F));
            rabbitEar6Path_schedule_deprecated.AddCurveToPoint(new CGPoint(71.67F, 14.62F), new CGPoint(70.24F, 13.98F), new CGPoint(70.88F, 14.62F));
            rabbitEar6Path_schedule_deprecated.AddCurveToPoint(new CGPoint(73.1F, 13.19F), new CGPoint(72.46F, 14.62F), new CGPoint(73.1F, 13.98F));
            rabbitEar6Path_schedule_deprecated.ClosePath();
            rabbitEar6Path_schedule_deprecated.MoveTo(new CGPoint(71.67F, 3.23F));
            rabbitEar6Path_schedule_deprecated.AddCurveToPoint(new CGPoint(67.87F, 7.04F), new CGPoint(69.57F, 3.23F), new CGPoint(67.87F, 4.93F));
            rabbitEar6Path_schedule_deprecated.AddLineTo(new CGPoint(67.87F, 13.19F));
            rabbitEar6Path_schedule_deprecated.AddCurveToPoint(new CGPoint(71.67F, 16.99F), new CGPoint(67.87F, 15.29F), new CGPoint(69.57F, 16.99F));
            rabbitEar6Path_schedule_deprecated.AddCurveToPoint(new CGPoint(75.47F, 13.19F), new CGPoint(73.77F, 16.99F), new CGPoint(75.47F, 15.29F));
            rabbitEar6Path_schedule_deprecated.AddLineTo(new CGPoint(75.47F, 7.04F));
            rabbitEar6Path_schedule_deprecated.AddCurveToPoint(new CGPoint(71.67F, 3.23F), new CGPoint(75.47F, 4.93F), new CGPoint(73.77F, 3.23F));
            rabbitEar6Path_schedule_deprecated.ClosePath();
            // As with the other ears, even-odd leaves the centre open so the third dial shows
            // through.
            rabbitEar6Path_schedule_deprecated.UsesEvenOddFillRule = true;
            fillColor54_schedule_deprecated.SetFill();
            rabbitEar6Path_schedule_deprecated.Fill();


            //// Channel - S
            var channelSPath_schedule_deprecated = new UIBezierPath();
            // The eight pale patches that follow share one outline moved to eight spots. Each
            // starts at a point, curves up-left, follows a fixed chain of straight segments and
            // closes with a curve. Each lies within a channel ring painted later. This one spans x
            // 14.62 to 24.21 and y 27.11 to 35.75, inside ring 1's outer bounds of x 13.44 to
            // 24.69 and y 25.81 to 36.94.
            channelSPath_schedule_deprecated.MoveTo(new CGPoint(20.01F, 32.74F));
            channelSPath_schedule_deprecated.AddCurveToPoint(new CGPoint(17.48F, 27.11F), new CGPoint(17.29F, 33.25F), new CGPoint(17.19F, 29.2F));
            // These straight segments are one closed contour under the default rule, so the patch
            // is filled solid.
            channelSPath_schedule_deprecated.AddLineTo(new CGPoint(14.62F, 27.91F));
            channelSPath_schedule_deprecated.AddLineTo(new CGPoint(14.62F, 32.74F));
            channelSPath_schedule_deprecated.AddLineTo(new CGPoint(15.34F, 35.75F));
            channelSPath_schedule_deprecated.AddLineTo(new CGPoint(21.99F, 35.75F));
            channelSPath_schedule_deprecated.AddLineTo(new CGPoint(24.21F, 34.01F));
            channelSPath_schedule_deprecated.AddCurveToPoint(new CGPoint(20.01F, 32.74F), new CGPoint(23.95F, 33.37F), new CGPoint(22.74F, 32.23F));
            channelSPath_schedule_deprecated.ClosePath();
            // Painted before the ring that surrounds it. The ring's band covers whatever part of
            // the patch reaches it, and the rest shows through the open centre.
            fillColor51_schedule_deprecated.SetFill();
            channelSPath_schedule_deprecated.Fill();


            //// Channel - C
            var channelCPath_schedule_deprecated = new UIBezierPath();
            // The C patch is the S outline moved right by 18.66 (20.01 + 18.66 = 38.67) and up by
            // about 0.12. Its ring, ring 2, is ring 1 moved right by 19.01, so this patch sits
            // about 0.35 units further left inside its ring than the first patch.
            channelCPath_schedule_deprecated.MoveTo(new CGPoint(38.67F, 32.62F));
            channelCPath_schedule_deprecated.AddCurveToPoint(new CGPoint(36.14F, 27F), new CGPoint(35.95F, 33.13F), new CGPoint(35.84F, 29.08F));
            channelCPath_schedule_deprecated.AddLineTo(new CGPoint(33.28F, 27.79F));
            channelCPath_schedule_deprecated.AddLineTo(new CGPoint(33.28F, 32.62F));
            channelCPath_schedule_deprecated.AddLineTo(new CGPoint(34F, 35.63F));
            channelCPath_schedule_deprecated.AddLineTo(new CGPoint(40.65F, 35.63F));
            channelCPath_schedule_deprecated.AddLineTo(new CGPoint(42.87F, 33.89F));
            channelCPath_schedule_deprecated.AddCurveToPoint(new CGPoint(38.67F, 32.62F), new CGPoint(42.61F, 33.26F), new CGPoint(41.4F, 32.12F));
            channelCPath_schedule_deprecated.ClosePath();
            fillColor51_schedule_deprecated.SetFill();
            channelCPath_schedule_deprecated.Fill();


            //// Channel - X
            var channelXPath_schedule_deprecated = new UIBezierPath();
            // The X patch spans x 53.21 to 62.8 and y about 26.52 to 35.16, drawn under ring 3,
            // which is the path with the _1 suffix and spans x 51.47 to 62.72.
            channelXPath_schedule_deprecated.MoveTo(new CGPoint(58.6F, 32.15F));
            channelXPath_schedule_deprecated.AddCurveToPoint(new CGPoint(56.06F, 26.52F), new CGPoint(55.87F, 32.65F), new CGPoint(55.77F, 28.61F));
            channelXPath_schedule_deprecated.AddLineTo(new CGPoint(53.21F, 27.31F));
            channelXPath_schedule_deprecated.AddLineTo(new CGPoint(53.21F, 32.15F));
            channelXPath_schedule_deprecated.AddLineTo(new CGPoint(53.92F, 35.16F));
            channelXPath_schedule_deprecated.AddLineTo(new CGPoint(60.58F, 35.16F));
            channelXPath_schedule_deprecated.AddLineTo(new CGPoint(62.8F, 33.42F));
            channelXPath_schedule_deprecated.AddCurveToPoint(new CGPoint(58.6F, 32.15F), new CGPoint(62.53F, 32.78F), new CGPoint(61.32F, 31.64F));
            channelXPath_schedule_deprecated.ClosePath();
            fillColor51_schedule_deprecated.SetFill();
            channelXPath_schedule_deprecated.Fill();


            //// Channel - W
            var channelWPath_schedule_deprecated = new UIBezierPath();
            // The W patch is the S outline moved right by 57.5 (20.01 + 57.5 = 77.51) with nearly
            // the same y values, under ring 4 at x 70.48 to 81.73.
            channelWPath_schedule_deprecated.MoveTo(new CGPoint(77.51F, 32.74F));
            channelWPath_schedule_deprecated.AddCurveToPoint(new CGPoint(74.98F, 27.12F), new CGPoint(74.78F, 33.25F), new CGPoint(74.68F, 29.2F));
            channelWPath_schedule_deprecated.AddLineTo(new CGPoint(72.12F, 27.91F));
            channelWPath_schedule_deprecated.AddLineTo(new CGPoint(72.12F, 32.74F));
            channelWPath_schedule_deprecated.AddLineTo(new CGPoint(72.84F, 35.75F));
            channelWPath_schedule_deprecated.AddLineTo(new CGPoint(79.49F, 35.75F));
            channelWPath_schedule_deprecated.AddLineTo(new CGPoint(81.71F, 34.01F));
            channelWPath_schedule_deprecated.AddCurveToPoint(new CGPoint(77.51F, 32.74F), new CGPoint(81.45F, 33.38F), new CGPoint(80.24F, 32.24F));
            channelWPath_schedule_deprecated.ClosePath();
            fillColor51_schedule_deprecated.SetFill();
            channelWPath_schedule_deprecated.Fill();


            //// Channel - N1
            var channelN1Path_schedule_deprecated = new UIBezierPath();
            // The second row begins here. The N1 patch is the S outline moved down by 16.26 (32.74
            // + 16.26 = 49) and right by 0.69. The second-row rings are the first-row rings moved
            // down by the same 16.26 (29.37 + 16.26 = 45.63).
            channelN1Path_schedule_deprecated.MoveTo(new CGPoint(20.7F, 49F));
            channelN1Path_schedule_deprecated.AddCurveToPoint(new CGPoint(18.17F, 43.38F), new CGPoint(17.98F, 49.51F), new CGPoint(17.88F, 45.47F));
            channelN1Path_schedule_deprecated.AddLineTo(new CGPoint(15.32F, 44.17F));
            channelN1Path_schedule_deprecated.AddLineTo(new CGPoint(15.32F, 49F));
            channelN1Path_schedule_deprecated.AddLineTo(new CGPoint(16.03F, 52.01F));
            channelN1Path_schedule_deprecated.AddLineTo(new CGPoint(22.68F, 52.01F));
            channelN1Path_schedule_deprecated.AddLineTo(new CGPoint(24.9F, 50.27F));
            channelN1Path_schedule_deprecated.AddCurveToPoint(new CGPoint(20.7F, 49F), new CGPoint(24.64F, 49.64F), new CGPoint(23.43F, 48.5F));
            channelN1Path_schedule_deprecated.ClosePath();
            fillColor51_schedule_deprecated.SetFill();
            channelN1Path_schedule_deprecated.Fill();


            //// Channel - N2
            var channelN2Path_schedule_deprecated = new UIBezierPath();
            // The N2 patch spans x 34.33 to 43.92 and y about 42.59 to 51.22, under ring 6 at x
            // 32.45 to 43.7 and y 42.07 to 53.2.
            channelN2Path_schedule_deprecated.MoveTo(new CGPoint(39.72F, 48.21F));
            channelN2Path_schedule_deprecated.AddCurveToPoint(new CGPoint(37.18F, 42.59F), new CGPoint(36.99F, 48.72F), new CGPoint(36.89F, 44.67F));
            channelN2Path_schedule_deprecated.AddLineTo(new CGPoint(34.33F, 43.38F));
            channelN2Path_schedule_deprecated.AddLineTo(new CGPoint(34.33F, 48.21F));
            channelN2Path_schedule_deprecated.AddLineTo(new CGPoint(35.04F, 51.22F));
            channelN2Path_schedule_deprecated.AddLineTo(new CGPoint(41.7F, 51.22F));
            channelN2Path_schedule_deprecated.AddLineTo(new CGPoint(43.92F, 49.48F));
            channelN2Path_schedule_deprecated.AddCurveToPoint(new CGPoint(39.72F, 48.21F), new CGPoint(43.65F, 48.85F), new CGPoint(42.44F, 47.7F));
            channelN2Path_schedule_deprecated.ClosePath();
            fillColor51_schedule_deprecated.SetFill();
            channelN2Path_schedule_deprecated.Fill();


            //// Channel - 3
            var channel3Path_schedule_deprecated = new UIBezierPath();
            // Both this pale patch and a later ring block are headed Channel - 3. The ring's local
            // takes the _1 suffix because C# rejects two locals with the same name in one method
            // scope, so any rename must keep them distinct. This patch is the N2 patch moved right
            // by 19.05 (39.72 + 19.05 = 58.77).
            channel3Path_schedule_deprecated.MoveTo(new CGPoint(58.77F, 48.21F));
            channel3Path_schedule_deprecated.AddCurveToPoint(new CGPoint(56.23F, 42.59F), new CGPoint(56.04F, 48.72F), new CGPoint(55.94F, 44.67F));
            channel3Path_schedule_deprecated.AddLineTo(new CGPoint(53.38F, 43.38F));
            channel3Path_schedule_deprecated.AddLineTo(new CGPoint(53.38F, 48.21F));
            channel3Path_schedule_deprecated.AddLineTo(new CGPoint(54.09F, 51.22F));
            channel3Path_schedule_deprecated.AddLineTo(new CGPoint(60.75F, 51.22F));
            channel3Path_schedule_deprecated.AddLineTo(new CGPoint(62.97F, 49.48F));
            channel3Path_schedule_deprecated.AddCurveToPoint(new CGPoint(58.77F, 48.21F), new CGPoint(62.7F, 48.85F), new CGPoint(61.49F, 47.7F));
            channel3Path_schedule_deprecated.ClosePath();
            fillColor51_schedule_deprecated.SetFill();
            channel3Path_schedule_deprecated.Fill();


            //// Channel - N3
            var channelN3Path_schedule_deprecated = new UIBezierPath();
            // The N3 patch is the N2 outline moved right by 37.75 (39.72 + 37.75 = 77.47), under
            // ring 8 at x 70.2 to 81.45.
            channelN3Path_schedule_deprecated.MoveTo(new CGPoint(77.47F, 48.21F));
            channelN3Path_schedule_deprecated.AddCurveToPoint(new CGPoint(74.93F, 42.59F), new CGPoint(74.74F, 48.72F), new CGPoint(74.64F, 44.67F));
            channelN3Path_schedule_deprecated.AddLineTo(new CGPoint(72.08F, 43.38F));
            channelN3Path_schedule_deprecated.AddLineTo(new CGPoint(72.08F, 48.21F));
            channelN3Path_schedule_deprecated.AddLineTo(new CGPoint(72.79F, 51.22F));
            channelN3Path_schedule_deprecated.AddLineTo(new CGPoint(79.45F, 51.22F));
            channelN3Path_schedule_deprecated.AddLineTo(new CGPoint(81.66F, 49.48F));
            channelN3Path_schedule_deprecated.AddCurveToPoint(new CGPoint(77.47F, 48.21F), new CGPoint(81.4F, 48.85F), new CGPoint(80.19F, 47.7F));
            channelN3Path_schedule_deprecated.ClosePath();
            fillColor51_schedule_deprecated.SetFill();
            channelN3Path_schedule_deprecated.Fill();


            //// Channel - 1
            var channel1Path_schedule_deprecated = new UIBezierPath();
            // Ring 1 is a rounded-rectangle band. The outer contour spans x 13.44 to 24.69 and y
            // 25.81 to 36.94, with corners 3.56 across. The inner contour spans x 15.81 to 22.31
            // and y 28.19 to 34.57, with corners 1.19 across. This leaves a band 2.37 to 2.38
            // units wide on every side (15.81 − 13.44 = 2.37).
            channel1Path_schedule_deprecated.MoveTo(new CGPoint(13.44F, 29.37F));
            channel1Path_schedule_deprecated.AddCurveToPoint(new CGPoint(17F, 25.81F), new CGPoint(13.44F, 27.41F), new CGPoint(15.03F, 25.81F));
            channel1Path_schedule_deprecated.AddLineTo(new CGPoint(21.12F, 25.81F));
            channel1Path_schedule_deprecated.AddCurveToPoint(new CGPoint(24.69F, 29.37F), new CGPoint(23.09F, 25.81F), new CGPoint(24.69F, 27.41F));
            channel1Path_schedule_deprecated.AddLineTo(new CGPoint(24.69F, 33.38F));
            channel1Path_schedule_deprecated.AddCurveToPoint(new CGPoint(21.12F, 36.94F), new CGPoint(24.69F, 35.35F), new CGPoint(23.09F, 36.94F));
            channel1Path_schedule_deprecated.AddLineTo(new CGPoint(17F, 36.94F));
            channel1Path_schedule_deprecated.AddCurveToPoint(new CGPoint(13.44F, 33.38F), new CGPoint(15.03F, 36.94F), new CGPoint(13.44F, 35.35F));
            // This line returns to the start point, so the ClosePath that follows adds no length.
            channel1Path_schedule_deprecated.AddLineTo(new CGPoint(13.44F, 29.37F));
            channel1Path_schedule_deprecated.ClosePath();
            // The inner contour starts a new subpath and runs opposite to the outer one: down its
            // left side and up its right, while the outer contour goes down its right side and up
            // its left. The hole would therefore stay open under either fill rule.
            channel1Path_schedule_deprecated.MoveTo(new CGPoint(17F, 28.19F));
            channel1Path_schedule_deprecated.AddCurveToPoint(new CGPoint(15.81F, 29.37F), new CGPoint(16.34F, 28.19F), new CGPoint(15.81F, 28.72F));
            channel1Path_schedule_deprecated.AddLineTo(new CGPoint(15.81F, 33.38F));
            channel1Path_schedule_deprecated.AddCurveToPoint(new CGPoint(17F, 34.57F), new CGPoint(15.81F, 34.03F), new CGPoint(16.34F, 34.57F));
            channel1Path_schedule_deprecated.AddLineTo(new CGPoint(21.12F, 34.57F));
            channel1Path_schedule_deprecated.AddCurveToPoint(new CGPoint(22.31F, 33.38F), new CGPoint(21.78F, 34.57F), new CGPoint(22.31F, 34.03F));
            channel1Path_schedule_deprecated.AddLineTo(new CGPoint(22.31F, 29.37F));
            channel1Path_schedule_deprecated.AddCurveToPoint(new CGPoint(21.12F, 28.19F), new CGPoint(22.31F, 28.72F), new CGPoint(21.78F, 28.19F));
            channel1Path_schedule_deprecated.AddLineTo(new CGPoint(17F, 28.19F));
            channel1Path_schedule_deprecated.ClosePath();
            // Because the two contours already wind in opposite directions, even-odd gives the
            // same result here as the default rule.
            channel1Path_schedule_deprecated.UsesEvenOddFillRule = true;
            fillColor54_schedule_deprecated.SetFill();
            // Painted after the S patch, so the band covers the patch where they overlap.
            channel1Path_schedule_deprecated.Fill();


            //// Channel - 2
            var channel2Path_schedule_deprecated = new UIBezierPath();
            // Ring 2 is ring 1 moved right by 19.01 units (13.44 + 19.01 = 32.45), with identical
            // y values.
            channel2Path_schedule_deprecated.MoveTo(new CGPoint(32.45F, 29.37F));
            channel2Path_schedule_deprecated.AddCurveToPoint(new CGPoint(36.02F, 25.81F), new CGPoint(32.45F, 27.41F), new CGPoint(34.05F, 25.81F));
            channel2Path_schedule_deprecated.AddLineTo(new CGPoint(40.14F, 25.81F));
            channel2Path_schedule_deprecated.AddCurveToPoint(new CGPoint(43.7F, 29.37F), new CGPoint(42.11F, 25.81F), new CGPoint(43.7F, 27.41F));
            channel2Path_schedule_deprecated.AddLineTo(new CGPoint(43.7F, 33.38F));
            channel2Path_schedule_deprecated.AddCurveToPoint(new CGPoint(40.14F, 36.94F), new CGPoint(43.7F, 35.35F), new CGPoint(42.11F, 36.94F));
            channel2Path_schedule_deprecated.AddLineTo(new CGPoint(36.02F, 36.94F));
            channel2Path_schedule_deprecated.AddCurveToPoint(new CGPoint(32.45F, 33.38F), new CGPoint(34.05F, 36.94F), new CGPoint(32.45F, 35.35F));
            channel2Path_schedule_deprecated.AddLineTo(new CGPoint(32.45F, 29.37F));
            channel2Path_schedule_deprecated.ClosePath();
            channel2Path_schedule_deprecated.MoveTo(new CGPoint(36.02F, 28.19F));
            channel2Path_schedule_deprecated.AddCurveToPoint(new CGPoint(34.83F, 29.37F), new CGPoint(35.36F, 28.19F), new CGPoint(34.83F, 28.72F));
            channel2Path_schedule_deprecated.AddLineTo(new CGPoint(34.83F, 33.38F));
            channel2Path_schedule_deprecated.AddCurveToPoint(new CGPoint(36.02F, 34.57F), new CGPoint(34.83F, 34.03F), new CGPoint(35.36F, 34.57F));
            channel2Path_schedule_deprecated.AddLineTo(new CGPoint(40.14F, 34.57F));
            channel2Path_schedule_deprecated.AddCurveToPoint(new CGPoint(41.33F, 33.38F), new CGPoint(40.79F, 34.57F), new CGPoint(41.33F, 34.03F));
            channel2Path_schedule_deprecated.AddLineTo(new CGPoint(41.33F, 29.37F));
            channel2Path_schedule_deprecated.AddCurveToPoint(new CGPoint(40.14F, 28.19F), new CGPoint(41.33F, 28.72F), new CGPoint(40.79F, 28.19F));
            channel2Path_schedule_deprecated.AddLineTo(new CGPoint(36.02F, 28.19F));
            channel2Path_schedule_deprecated.ClosePath();
            channel2Path_schedule_deprecated.UsesEvenOddFillRule = true;
            fillColor54_schedule_deprecated.SetFill();
            channel2Path_schedule_deprecated.Fill();


            //// Channel - 3
            var channel3Path_schedule_deprecated_1 = new UIBezierPath();
            // Ring 3 is ring 1 moved right by 38.03 (13.44 + 38.03 = 51.47). Its _1 suffix keeps
            // it distinct from the pale Channel - 3 patch above.
            channel3Path_schedule_deprecated_1.MoveTo(new CGPoint(51.47F, 29.37F));
            channel3Path_schedule_deprecated_1.AddCurveToPoint(new CGPoint(55.03F, 25.81F), new CGPoint(51.47F, 27.41F), new CGPoint(53.06F, 25.81F));
            channel3Path_schedule_deprecated_1.AddLineTo(new CGPoint(59.15F, 25.81F));
            channel3Path_schedule_deprecated_1.AddCurveToPoint(new CGPoint(62.72F, 29.37F), new CGPoint(61.12F, 25.81F), new CGPoint(62.72F, 27.41F));
            channel3Path_schedule_deprecated_1.AddLineTo(new CGPoint(62.72F, 33.38F));
            channel3Path_schedule_deprecated_1.AddCurveToPoint(new CGPoint(59.15F, 36.94F), new CGPoint(62.72F, 35.35F), new CGPoint(61.12F, 36.94F));
            channel3Path_schedule_deprecated_1.AddLineTo(new CGPoint(55.03F, 36.94F));
            channel3Path_schedule_deprecated_1.AddCurveToPoint(new CGPoint(51.47F, 33.38F), new CGPoint(53.06F, 36.94F), new CGPoint(51.47F, 35.35F));
            channel3Path_schedule_deprecated_1.AddLineTo(new CGPoint(51.47F, 29.37F));
            channel3Path_schedule_deprecated_1.ClosePath();
            channel3Path_schedule_deprecated_1.MoveTo(new CGPoint(55.03F, 28.19F));
            channel3Path_schedule_deprecated_1.AddCurveToPoint(new CGPoint(53.84F, 29.37F), new CGPoint(54.38F, 28.19F), new CGPoint(53.84F, 28.72F));
            channel3Path_schedule_deprecated_1.AddLineTo(new CGPoint(53.84F, 33.38F));
            channel3Path_schedule_deprecated_1.AddCurveToPoint(new CGPoint(55.03F, 34.57F), new CGPoint(53.84F, 34.03F), new CGPoint(54.38F, 34.57F));
            channel3Path_schedule_deprecated_1.AddLineTo(new CGPoint(59.15F, 34.57F));
            channel3Path_schedule_deprecated_1.AddCurveToPoint(new CGPoint(60.34F, 33.38F), new CGPoint(59.81F, 34.57F), new CGPoint(60.34F, 34.03F));
            channel3Path_schedule_deprecated_1.AddLineTo(new CGPoint(60.34F, 29.37F));
            channel3Path_schedule_deprecated_1.AddCurveToPoint(new CGPoint(59.15F, 28.19F), new CGPoint(60.34F, 28.72F), new CGPoint(59.81F, 28.19F));
            channel3Path_schedule_deprecated_1.AddLineTo(new CGPoint(55.03F, 28.19F));
            channel3Path_schedule_deprecated_1.ClosePath();
            channel3Path_schedule_deprecated_1.UsesEvenOddFillRule = true;
            fillColor54_schedule_deprecated.SetFill();
            channel3Path_schedule_deprecated_1.Fill();


            //// Channel - 4
            var channel4Path_schedule_deprecated = new UIBezierPath();
            // Ring 4 is ring 1 moved right by 57.04 (13.44 + 57.04 = 70.48), so the first-row
            // rings sit about 19 units apart.
            channel4Path_schedule_deprecated.MoveTo(new CGPoint(70.48F, 29.37F));
            channel4Path_schedule_deprecated.AddCurveToPoint(new CGPoint(74.05F, 25.81F), new CGPoint(70.48F, 27.41F), new CGPoint(72.08F, 25.81F));
            channel4Path_schedule_deprecated.AddLineTo(new CGPoint(78.17F, 25.81F));
            channel4Path_schedule_deprecated.AddCurveToPoint(new CGPoint(81.73F, 29.37F), new CGPoint(80.14F, 25.81F), new CGPoint(81.73F, 27.41F));
            channel4Path_schedule_deprecated.AddLineTo(new CGPoint(81.73F, 33.38F));
            channel4Path_schedule_deprecated.AddCurveToPoint(new CGPoint(78.17F, 36.94F), new CGPoint(81.73F, 35.35F), new CGPoint(80.14F, 36.94F));
            channel4Path_schedule_deprecated.AddLineTo(new CGPoint(74.05F, 36.94F));
            channel4Path_schedule_deprecated.AddCurveToPoint(new CGPoint(70.48F, 33.38F), new CGPoint(72.08F, 36.94F), new CGPoint(70.48F, 35.35F));
            channel4Path_schedule_deprecated.AddLineTo(new CGPoint(70.48F, 29.37F));
            channel4Path_schedule_deprecated.ClosePath();
            channel4Path_schedule_deprecated.MoveTo(new CGPoint(74.05F, 28.19F));
            channel4Path_schedule_deprecated.AddCurveToPoint(new CGPoint(72.86F, 29.37F), new CGPoint(73.39F, 28.19F), new CGPoint(72.86F, 28.72F));
            channel4Path_schedule_deprecated.AddLineTo(new CGPoint(72.86F, 33.38F));
            channel4Path_schedule_deprecated.AddCurveToPoint(new CGPoint(74.05F, 34.57F), new CGPoint(72.86F, 34.03F), new CGPoint(73.39F, 34.57F));
            channel4Path_schedule_deprecated.AddLineTo(new CGPoint(78.17F, 34.57F));
            channel4Path_schedule_deprecated.AddCurveToPoint(new CGPoint(79.36F, 33.38F), new CGPoint(78.82F, 34.57F), new CGPoint(79.36F, 34.03F));
            channel4Path_schedule_deprecated.AddLineTo(new CGPoint(79.36F, 29.37F));
            channel4Path_schedule_deprecated.AddCurveToPoint(new CGPoint(78.17F, 28.19F), new CGPoint(79.36F, 28.72F), new CGPoint(78.82F, 28.19F));
            channel4Path_schedule_deprecated.AddLineTo(new CGPoint(74.05F, 28.19F));
            channel4Path_schedule_deprecated.ClosePath();
            channel4Path_schedule_deprecated.UsesEvenOddFillRule = true;
            fillColor54_schedule_deprecated.SetFill();
            channel4Path_schedule_deprecated.Fill();


            //// Channel - 5
            var channel5Path_schedule_deprecated = new UIBezierPath();
            // Ring 5 is ring 1 moved down by 16.26 (29.37 + 16.26 = 45.63) with the same x values.
            // This leaves 42.07 − 36.94 = 5.13 units of screen between the two rows of bands.
            channel5Path_schedule_deprecated.MoveTo(new CGPoint(13.44F, 45.63F));
            channel5Path_schedule_deprecated.AddCurveToPoint(new CGPoint(17F, 42.07F), new CGPoint(13.44F, 43.67F), new CGPoint(15.03F, 42.07F));
            channel5Path_schedule_deprecated.AddLineTo(new CGPoint(21.12F, 42.07F));
            channel5Path_schedule_deprecated.AddCurveToPoint(new CGPoint(24.69F, 45.63F), new CGPoint(23.09F, 42.07F), new CGPoint(24.69F, 43.67F));
            channel5Path_schedule_deprecated.AddLineTo(new CGPoint(24.69F, 49.64F));
            channel5Path_schedule_deprecated.AddCurveToPoint(new CGPoint(21.12F, 53.2F), new CGPoint(24.69F, 51.61F), new CGPoint(23.09F, 53.2F));
            channel5Path_schedule_deprecated.AddLineTo(new CGPoint(17F, 53.2F));
            channel5Path_schedule_deprecated.AddCurveToPoint(new CGPoint(13.44F, 49.64F), new CGPoint(15.03F, 53.2F), new CGPoint(13.44F, 51.61F));
            channel5Path_schedule_deprecated.AddLineTo(new CGPoint(13.44F, 45.63F));
            channel5Path_schedule_deprecated.ClosePath();
            channel5Path_schedule_deprecated.MoveTo(new CGPoint(17F, 44.45F));
            channel5Path_schedule_deprecated.AddCurveToPoint(new CGPoint(15.81F, 45.63F), new CGPoint(16.34F, 44.45F), new CGPoint(15.81F, 44.98F));
            channel5Path_schedule_deprecated.AddLineTo(new CGPoint(15.81F, 49.64F));
            channel5Path_schedule_deprecated.AddCurveToPoint(new CGPoint(17F, 50.83F), new CGPoint(15.81F, 50.29F), new CGPoint(16.34F, 50.83F));
            channel5Path_schedule_deprecated.AddLineTo(new CGPoint(21.12F, 50.83F));
            channel5Path_schedule_deprecated.AddCurveToPoint(new CGPoint(22.31F, 49.64F), new CGPoint(21.78F, 50.83F), new CGPoint(22.31F, 50.29F));
            channel5Path_schedule_deprecated.AddLineTo(new CGPoint(22.31F, 45.63F));
            channel5Path_schedule_deprecated.AddCurveToPoint(new CGPoint(21.12F, 44.45F), new CGPoint(22.31F, 44.98F), new CGPoint(21.78F, 44.45F));
            channel5Path_schedule_deprecated.AddLineTo(new CGPoint(17F, 44.45F));
            channel5Path_schedule_deprecated.ClosePath();
            channel5Path_schedule_deprecated.UsesEvenOddFillRule = true;
            fillColor54_schedule_deprecated.SetFill();
            channel5Path_schedule_deprecated.Fill();


            //// Channel - 6
            var channel6Path_schedule_deprecated = new UIBezierPath();
            // Ring 6 uses ring 2's x values and ring 5's y values.
            channel6Path_schedule_deprecated.MoveTo(new CGPoint(32.45F, 45.63F));
            channel6Path_schedule_deprecated.AddCurveToPoint(new CGPoint(36.02F, 42.07F), new CGPoint(32.45F, 43.67F), new CGPoint(34.05F, 42.07F));
            channel6Path_schedule_deprecated.AddLineTo(new CGPoint(40.14F, 42.07F));
            channel6Path_schedule_deprecated.AddCurveToPoint(new CGPoint(43.7F, 45.63F), new CGPoint(42.11F, 42.07F), new CGPoint(43.7F, 43.67F));
            channel6Path_schedule_deprecated.AddLineTo(new CGPoint(43.7F, 49.64F));
            channel6Path_schedule_deprecated.AddCurveToPoint(new CGPoint(40.14F, 53.2F), new CGPoint(43.7F, 51.61F), new CGPoint(42.11F, 53.2F));
            channel6Path_schedule_deprecated.AddLineTo(new CGPoint(36.02F, 53.2F));
            channel6Path_schedule_deprecated.AddCurveToPoint(new CGPoint(32.45F, 49.64F), new CGPoint(34.05F, 53.2F), new CGPoint(32.45F, 51.61F));
            channel6Path_schedule_deprecated.AddLineTo(new CGPoint(32.45F, 45.63F));
            channel6Path_schedule_deprecated.ClosePath();
            channel6Path_schedule_deprecated.MoveTo(new CGPoint(36.02F, 44.45F));
            channel6Path_schedule_deprecated.AddCurveToPoint(new CGPoint(34.83F, 45.63F), new CGPoint(35.36F, 44.45F), new CGPoint(34.83F, 44.98F));
            channel6Path_schedule_deprecated.AddLineTo(new CGPoint(34.83F, 49.64F));
            channel6Path_schedule_deprecated.AddCurveToPoint(new CGPoint(36.02F, 50.83F), new CGPoint(34.83F, 50.29F), new CGPoint(35.36F, 50.83F));
            channel6Path_schedule_deprecated.AddLineTo(new CGPoint(40.14F, 50.83F));
            channel6Path_schedule_deprecated.AddCurveToPoint(new CGPoint(41.33F, 49.64F), new CGPoint(40.79F, 50.83F), new CGPoint(41.33F, 50.29F));
            channel6Path_schedule_deprecated.AddLineTo(new CGPoint(41.33F, 45.63F));
            channel6Path_schedule_deprecated.AddCurveToPoint(new CGPoint(40.14F, 44.45F), new CGPoint(41.33F, 44.98F), new CGPoint(40.79F, 44.45F));
            channel6Path_schedule_deprecated.AddLineTo(new CGPoint(36.02F, 44.45F));
            channel6Path_schedule_deprecated.ClosePath();
            channel6Path_schedule_deprecated.UsesEvenOddFillRule = true;
            fillColor54_schedule_deprecated.SetFill();
            channel6Path_schedule_deprecated.Fill();


            //// Channel - 7
            var channel7Path_schedule_deprecated = new UIBezierPath();
            // Ring 7 starts at x 51.5, 0.03 to the right of ring 3's 51.47.
            channel7Path_schedule_deprecated.MoveTo(new CGPoint(51.5F, 45.63F));
            channel7Path_schedule_deprecated.AddCurveToPoint(new CGPoint(55.06F, 42.07F), new CGPoint(51.5F, 43.67F), new CGPoint(53.1F, 42.07F));
            channel7Path_schedule_deprecated.AddLineTo(new CGPoint(59.19F, 42.07F));
            channel7Path_schedule_deprecated.AddCurveToPoint(new CGPoint(62.75F, 45.63F), new CGPoint(61.15F, 42.07F), new CGPoint(62.75F, 43.67F));
            channel7Path_schedule_deprecated.AddLineTo(new CGPoint(62.75F, 49.64F));
            channel7Path_schedule_deprecated.AddCurveToPoint(new CGPoint(59.19F, 53.2F), new CGPoint(62.75F, 51.61F), new CGPoint(61.15F, 53.2F));
            channel7Path_schedule_deprecated.AddLineTo(new CGPoint(55.06F, 53.2F));
            channel7Path_schedule_deprecated.AddCurveToPoint(new CGPoint(51.5F, 49.64F), new CGPoint(53.1F, 53.2F), new CGPoint(51.5F, 51.61F));
            channel7Path_schedule_deprecated.AddLineTo(new CGPoint(51.5F, 45.63F));
            channel7Path_schedule_deprecated.ClosePath();
            channel7Path_schedule_deprecated.MoveTo(new CGPoint(55.06F, 44.45F));
            channel7Path_schedule_deprecated.AddCurveToPoint(new CGPoint(53.88F, 45.63F), new CGPoint(54.41F, 44.45F), new CGPoint(53.88F, 44.98F));
            channel7Path_schedule_deprecated.AddLineTo(new CGPoint(53.88F, 49.64F));
            channel7Path_schedule_deprecated.AddCurveToPoint(new CGPoint(55.06F, 50.83F), new CGPoint(53.88F, 50.29F), new CGPoint(54.41F, 50.83F));
            channel7Path_schedule_deprecated.AddLineTo(new CGPoint(59.19F, 50.83F));
            channel7Path_schedule_deprecated.AddCurveToPoint(new CGPoint(60.37F, 49.64F), new CGPoint(59.84F, 50.83F), new CGPoint(60.37F, 50.29F));
            channel7Path_schedule_deprecated.AddLineTo(new CGPoint(60.37F, 45.63F));
            channel7Path_schedule_deprecated.AddCurveToPoint(new CGPoint(59.19F, 44.45F), new CGPoint(60.37F, 44.98F), new CGPoint(59.84F, 44.45F));
            channel7Path_schedule_deprecated.AddLineTo(new CGPoint(55.06F, 44.45F));
            channel7Path_schedule_deprecated.ClosePath();
            channel7Path_schedule_deprecated.UsesEvenOddFillRule = true;
            fillColor54_schedule_deprecated.SetFill();
            channel7Path_schedule_deprecated.Fill();


            //// Channel - 8
            var channel8Path_schedule_deprecated = new UIBezierPath();
            // Ring 8 starts at x 70.2, 0.28 to the left of ring 4's 70.48, and ends at 81.45
            // instead of 81.73.
            channel8Path_schedule_deprecated.MoveTo(new CGPoint(70.2F, 45.63F));
            channel8Path_schedule_deprecated.AddCurveToPoint(new CGPoint(73.76F, 42.07F), new CGPoint(70.2F, 43.67F), new CGPoint(71.8F, 42.07F));
            channel8Path_schedule_deprecated.AddLineTo(new CGPoint(77.89F, 42.07F));
            channel8Path_schedule_deprecated.AddCurveToPoint(new CGPoint(81.45F, 45.63F), new CGPoint(79.85F, 42.07F), new CGPoint(81.45F, 43.67F));
            channel8Path_schedule_deprecated.AddLineTo(new CGPoint(81.45F, 49.64F));
            channel8Path_schedule_deprecated.AddCurveToPoint(new CGPoint(77.89F, 53.2F), new CGPoint(81.45F, 51.61F), new CGPoint(79.85F, 53.2F));
            channel8Path_schedule_deprecated.AddLineTo(new CGPoint(73.76F, 53.2F));
            channel8Path_schedule_deprecated.AddCurveToPoint(new CGPoint(70.2F, 49.64F), new CGPoint(71.8F, 53.2F), new CGPoint(70.2F, 51.61F));
            channel8Path_schedule_deprecated.AddLineTo(new CGPoint(70.2F, 45.63F));
            channel8Path_schedule_deprecated.ClosePath();
            channel8Path_schedule_deprecated.MoveTo(new CGPoint(73.76F, 44.45F));
            channel8Path_schedule_deprecated.AddCurveToPoint(new CGPoint(72.58F, 45.63F), new CGPoint(73.11F, 44.45F), new CGPoint(72.58F, 44.98F));
            channel8Path_schedule_deprecated.AddLineTo(new CGPoint(72.58F, 49.64F));
            channel8Path_schedule_deprecated.AddCurveToPoint(new CGPoint(73.76F, 50.83F), new CGPoint(72.58F, 50.29F), new CGPoint(73.11F, 50.83F));
            channel8Path_schedule_deprecated.AddLineTo(new CGPoint(77.89F, 50.83F));
            channel8Path_schedule_deprecated.AddCurveToPoint(new CGPoint(79.07F, 49.64F), new CGPoint(78.54F, 50.83F), new CGPoint(79.07F, 50.29F));
            channel8Path_schedule_deprecated.AddLineTo(new CGPoint(79.07F, 45.63F));
            channel8Path_schedule_deprecated.AddCurveToPoint(new CGPoint(77.89F, 44.45F), new CGPoint(79.07F, 44.98F), new CGPoint(78.54F, 44.45F));
            channel8Path_schedule_deprecated.AddLineTo(new CGPoint(73.76F, 44.45F));
            channel8Path_schedule_deprecated.ClosePath();
            channel8Path_schedule_deprecated.UsesEvenOddFillRule = true;
            fillColor54_schedule_deprecated.SetFill();
            channel8Path_schedule_deprecated.Fill();


            //// Case
            var casePath_schedule_deprecated = new UIBezierPath();
            // The case is the left part of the screen outline, drawn as one closed band about 2.37
            // wide. The inner edge runs from (7.97, 11.93) down x = 4.4 to y = 70.84. A round cap
            // at x 49.96 turns it onto the outer edge at y = 73.22, which runs back up x = 2.03 to
            // y = 9.55. A second cap at x 17.08 returns it to the start.
            casePath_schedule_deprecated.MoveTo(new CGPoint(7.97F, 11.93F));
            casePath_schedule_deprecated.AddCurveToPoint(new CGPoint(4.4F, 15.49F), new CGPoint(6F, 11.93F), new CGPoint(4.4F, 13.52F));
            casePath_schedule_deprecated.AddLineTo(new CGPoint(4.4F, 67.28F));
            casePath_schedule_deprecated.AddCurveToPoint(new CGPoint(7.97F, 70.84F), new CGPoint(4.4F, 69.24F), new CGPoint(6F, 70.84F));
            casePath_schedule_deprecated.AddLineTo(new CGPoint(48.77F, 70.84F));
            // These two curves form a round end cap of radius about 1.19 around (48.77, 72.03).
            // The bottom-right piece painted last reaches left to x 46.95, so it overlaps this cap
            // and the bottom edge has no gap.
            casePath_schedule_deprecated.AddCurveToPoint(new CGPoint(49.96F, 72.03F), new CGPoint(49.43F, 70.84F), new CGPoint(49.96F, 71.37F));
            casePath_schedule_deprecated.AddCurveToPoint(new CGPoint(48.77F, 73.22F), new CGPoint(49.96F, 72.68F), new CGPoint(49.43F, 73.22F));
            casePath_schedule_deprecated.AddLineTo(new CGPoint(7.97F, 73.22F));
            casePath_schedule_deprecated.AddCurveToPoint(new CGPoint(2.03F, 67.28F), new CGPoint(4.69F, 73.22F), new CGPoint(2.03F, 70.56F));
            casePath_schedule_deprecated.AddLineTo(new CGPoint(2.03F, 15.49F));
            casePath_schedule_deprecated.AddCurveToPoint(new CGPoint(7.97F, 9.55F), new CGPoint(2.03F, 12.21F), new CGPoint(4.69F, 9.55F));
            casePath_schedule_deprecated.AddLineTo(new CGPoint(15.89F, 9.55F));
            // The top cap ends the band at x 17.08, inside the first ear ring's x range of 14.62
            // to 22.23. The case is painted after the ear in the same color, so the two merge
            // where the band's y 9.55 to 11.93 crosses the ear.
            casePath_schedule_deprecated.AddCurveToPoint(new CGPoint(17.08F, 10.74F), new CGPoint(16.55F, 9.55F), new CGPoint(17.08F, 10.08F));
            casePath_schedule_deprecated.AddCurveToPoint(new CGPoint(15.89F, 11.93F), new CGPoint(17.08F, 11.39F), new CGPoint(16.55F, 11.93F));
            casePath_schedule_deprecated.AddLineTo(new CGPoint(7.97F, 11.93F));
            casePath_schedule_deprecated.ClosePath();
            // This contour does not cross itself, so even-odd fills it the same way the default
            // rule would.
            casePath_schedule_deprecated.UsesEvenOddFillRule = true;
            fillColor54_schedule_deprecated.SetFill();
            casePath_schedule_deprecated.Fill();


            //// Left Button Figure
            var leftButtonFigurePath_schedule_deprecated = UIBezierPath.FromRoundedRect(new CGRect(21.05F, 9.57F, 16.3F, 2.4F), 1.2F);
            fillColor54_schedule_deprecated.SetFill();
            leftButtonFigurePath_schedule_deprecated.Fill();


            //// Right Button Figure
            var rightButtonFigurePath_schedule_deprecated = UIBezierPath.FromRoundedRect(new CGRect(47.65F, 9.57F, 16.3F, 2.4F), 1.2F);
            fillColor54_schedule_deprecated.SetFill();
            rightButtonFigurePath_schedule_deprecated.Fill();


            //// TV Border
            var tVBorderPath_schedule_deprecated = new UIBezierPath();
            // The border traces the top-right corner and the right side as one band of the same
            // width. The top edge runs from x 74.84 to 84.67 at y 9.55 to 11.93, then a corner
            // curve, then the right side at x 88.23 to 90.61 down to a rounded end near y 53.2.
            tVBorderPath_schedule_deprecated.MoveTo(new CGPoint(84.67F, 11.93F));
            tVBorderPath_schedule_deprecated.AddCurveToPoint(new CGPoint(88.23F, 15.49F), new CGPoint(86.63F, 11.93F), new CGPoint(88.23F, 13.52F));
            tVBorderPath_schedule_deprecated.AddLineTo(new CGPoint(88.23F, 52.01F));
            // This cap ends the right side at y 53.2. The bottom-right piece starts its right side
            // at y 43.07, so the two overlap from y 43.07 to 53.2 and the right edge is
            // continuous.
            tVBorderPath_schedule_deprecated.AddCurveToPoint(new CGPoint(89.42F, 53.2F), new CGPoint(88.23F, 52.67F), new CGPoint(88.76F, 53.2F));
            tVBorderPath_schedule_deprecated.AddCurveToPoint(new CGPoint(90.61F, 52.01F), new CGPoint(90.07F, 53.2F), new CGPoint(90.61F, 52.67F));
            tVBorderPath_schedule_deprecated.AddLineTo(new CGPoint(90.61F, 15.49F));
            tVBorderPath_schedule_deprecated.AddCurveToPoint(new CGPoint(84.67F, 9.55F), new CGPoint(90.61F, 12.21F), new CGPoint(87.95F, 9.55F));
            tVBorderPath_schedule_deprecated.AddLineTo(new CGPoint(74.84F, 9.55F));
            // The top edge's left cap at x 73.65 sits inside the third ear ring's x range of 67.87
            // to 75.47, so the top edge meets that ear.
            tVBorderPath_schedule_deprecated.AddCurveToPoint(new CGPoint(73.65F, 10.74F), new CGPoint(74.18F, 9.55F), new CGPoint(73.65F, 10.08F));
            tVBorderPath_schedule_deprecated.AddCurveToPoint(new CGPoint(74.84F, 11.93F), new CGPoint(73.65F, 11.39F), new CGPoint(74.18F, 11.93F));
            tVBorderPath_schedule_deprecated.AddLineTo(new CGPoint(84.67F, 11.93F));
            tVBorderPath_schedule_deprecated.ClosePath();
            // A single contour that does not cross itself, so even-odd changes nothing compared
            // with the default rule.
            tVBorderPath_schedule_deprecated.UsesEvenOddFillRule = true;
            fillColor54_schedule_deprecated.SetFill();
            tVBorderPath_schedule_deprecated.Fill();


            //// Clip Path
            var clipPath_schedule_deprecated = new UIBezierPath();
            // This path is only filled, never added as a clip, so it limits nothing drawn before
            // or after it. It completes the bottom-right of the outline: the bottom edge from x
            // 46.95 to 84.67 at y 70.85 to 73.22, the bottom-right corner, and the right side from
            // y 67.28 up to a rounded end at y 43.07.
            clipPath_schedule_deprecated.MoveTo(new CGPoint(88.23F, 67.28F));
            clipPath_schedule_deprecated.AddCurveToPoint(new CGPoint(84.67F, 70.85F), new CGPoint(88.23F, 69.25F), new CGPoint(86.63F, 70.85F));
            clipPath_schedule_deprecated.AddLineTo(new CGPoint(48.14F, 70.85F));
            clipPath_schedule_deprecated.AddCurveToPoint(new CGPoint(46.95F, 72.04F), new CGPoint(47.48F, 70.85F), new CGPoint(46.95F, 71.38F));
            clipPath_schedule_deprecated.AddCurveToPoint(new CGPoint(48.14F, 73.22F), new CGPoint(46.95F, 72.69F), new CGPoint(47.48F, 73.22F));
            clipPath_schedule_deprecated.AddLineTo(new CGPoint(84.67F, 73.22F));
            clipPath_schedule_deprecated.AddCurveToPoint(new CGPoint(90.61F, 67.28F), new CGPoint(87.95F, 73.22F), new CGPoint(90.61F, 70.57F));
            clipPath_schedule_deprecated.AddLineTo(new CGPoint(90.61F, 44.26F));
            clipPath_schedule_deprecated.AddCurveToPoint(new CGPoint(89.42F, 43.07F), new CGPoint(90.61F, 43.6F), new CGPoint(90.07F, 43.07F));
            clipPath_schedule_deprecated.AddCurveToPoint(new CGPoint(88.23F, 44.26F), new CGPoint(88.76F, 43.07F), new CGPoint(88.23F, 43.6F));
            clipPath_schedule_deprecated.AddLineTo(new CGPoint(88.23F, 67.28F));
            clipPath_schedule_deprecated.ClosePath();
            clipPath_schedule_deprecated.UsesEvenOddFillRule = true;
            fillColor54_schedule_deprecated.SetFill();
            // Painted last, so it sits above every earlier shape it overlaps, including the case's
            // bottom cap and the border's right-side cap.
            clipPath_schedule_deprecated.Fill();

            // Restores the state saved before the transform, undoing the translate, the scale and
            // the fill color set by this method. New drawing must go above this line to be scaled
            // with the rest. An early return added anywhere above it would leave the caller's
            // context transformed.
            g.RestoreState();
        }
    }
}
