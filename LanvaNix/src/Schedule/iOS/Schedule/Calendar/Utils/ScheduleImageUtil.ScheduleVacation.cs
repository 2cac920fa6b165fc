/*
 * Draws a fixed, flat-coloured picture into the current UIKit graphics context, scaled from a
 * 92×92 design space into a frame the caller supplies. DrawSchedule_vacation maps that space onto
 * the frame with ResizingBehaviorApply, then paints a sequence of Bezier paths in six local
 * colours. Each later fill covers earlier ones, so the order of the paint calls is the layering.
 * All shapes are grouped in one transparency layer under a clip, and each SaveState is paired with
 * a RestoreState so the caller's transform, clip and fill colour come back unchanged. Tilted bars
 * are drawn around their own centre under a temporary transform that is restored right after.
 */
using System.Runtime.InteropServices;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace Schedule.iOS.Schedule.Calendar.Utils
{
    using nfloat = System.Runtime.InteropServices.NFloat;

    public partial class ScheduleImageUtil : NSObject
    {
        //// Vacation

        public static void DrawSchedule_vacation(CoreGraphics.CGRect targetFrame, ScheduleImageUtil.ResizingBehavior resizing)
        {
            // Precondition: a UIKit context must be current, such as inside a view's Draw or an
            // image renderer's drawing block. GetCurrentContext returns null when none is current.
            CoreGraphics.CGContext context = UIKit.UIGraphics.GetCurrentContext();
            // This outermost save is paired with the last RestoreState. That restore removes the
            // translate and scale below, so the caller's later drawing is not left scaled to this
            // picture.
            context.SaveState();
			// Every coordinate below is written in this 92×92 design rectangle.
			// ResizingBehaviorApply chooses where and at what size that rectangle lands inside
			// targetFrame according to resizing; only the origin and size of its result are used.
			CoreGraphics.CGRect resizedFrame = ResizingBehaviorApply(resizing, new CoreGraphics.CGRect(0f, 0f, 92f, 92f), targetFrame);
            // Translate first, then scale, so design point (x, y) lands at (X + x·W/92, Y +
            // y·H/92). Example: a resized frame at (10, 20) sized 46×46 gives a factor of 0.5, so
            // the circle's right edge at x 89.4 lands at 10 + 44.7 = 54.7. Reversing the two calls
            // would scale the offset as well.
            context.TranslateCTM(resizedFrame.X, resizedFrame.Y);
            // Width and height are scaled separately, so a non-square resized frame stretches the
            // picture. A zero width or height collapses every shape to nothing visible.
            context.ScaleCTM((resizedFrame.Width / (nfloat)92f), (resizedFrame.Height / (nfloat)92f));
            // Components are fractions from 0 to 1. This white paints the card face and blanks out
            // parts of earlier fills under the rings.
            UIKit.UIColor bgColor = UIKit.UIColor.FromRGBA((nfloat)1f, (nfloat)1f, (nfloat)1f, (nfloat)1f);
            UIKit.UIColor lightBlue = UIKit.UIColor.FromRGBA((nfloat)0.78f, (nfloat)0.906f, (nfloat)0.953f, (nfloat)1f);
            UIKit.UIColor paleBlue = UIKit.UIColor.FromRGBA((nfloat)0.878f, (nfloat)0.945f, (nfloat)0.98f, (nfloat)1f);
            // Used for the outlines, rings, bars and strokes. In 8-bit terms it is roughly (0, 71,
            // 124).
            UIKit.UIColor darkBlue = UIKit.UIColor.FromRGBA((nfloat)0f, (nfloat)0.278f, (nfloat)0.486f, (nfloat)1f);
            UIKit.UIColor lightOrange = UIKit.UIColor.FromRGBA((nfloat)0.976f, (nfloat)0.773f, (nfloat)0.659f, (nfloat)1f);
            UIKit.UIColor darkOrange = UIKit.UIColor.FromRGBA((nfloat)0.969f, (nfloat)0.663f, (nfloat)0.49f, (nfloat)1f);
            // Second save, taken after the transform and before the clip. The next-to-last
            // RestoreState therefore removes only the clip and the colours set inside, and the
            // final restore removes the transform.
            context.SaveState();
			// Everything drawn until EndTransparencyLayer is composited onto the context as one
			// image. An alpha, blend mode or shadow the caller set therefore applies to the
			// picture as a whole rather than to each overlapping shape. The null argument passes
			// no auxiliary options.
			context.BeginTransparencyLayer((NSDictionary)null);
			// Clips to x 3..90 and y 2..89 in design units. AddClip intersects with any clip the
			// caller already had, and it stays in force until the RestoreState paired with the
			// second save.
			UIKit.UIBezierPath.FromRect(new CoreGraphics.CGRect(3f, 2f, 87f, 87f)).AddClip();
            // Four cubic curves approximate a circle centred at (46.2, 45.2) with radius 43.2.
            // Each control point sits 23.86 from its end point along the tangent, which is 0.5523
            // × 43.2, the usual factor for one quarter circle per cubic. The circle's extent,
            // 3..89.4 by 2..88.4, lies inside the clip.
            UIKit.UIBezierPath qurefOvalPath = new UIKit.UIBezierPath();
            qurefOvalPath.MoveTo(new CoreGraphics.CGPoint(89.4f, 45.2f));
            qurefOvalPath.AddCurveToPoint(new CoreGraphics.CGPoint(46.2f, 88.4f), new CoreGraphics.CGPoint(89.4f, 69.06f), new CoreGraphics.CGPoint(70.06f, 88.4f));
            qurefOvalPath.AddCurveToPoint(new CoreGraphics.CGPoint(3f, 45.2f), new CoreGraphics.CGPoint(22.34f, 88.4f), new CoreGraphics.CGPoint(3f, 69.06f));
            qurefOvalPath.AddCurveToPoint(new CoreGraphics.CGPoint(46.2f, 2f), new CoreGraphics.CGPoint(3f, 21.34f), new CoreGraphics.CGPoint(22.34f, 2f));
            qurefOvalPath.AddCurveToPoint(new CoreGraphics.CGPoint(89.4f, 45.2f), new CoreGraphics.CGPoint(70.06f, 2f), new CoreGraphics.CGPoint(89.4f, 21.34f));
            qurefOvalPath.ClosePath();
            // Fill uses whatever fill colour is current in the context when it runs, which is why
            // each Fill below is preceded by the SetFill it needs.
            lightBlue.SetFill();
			qurefOvalPath.Fill();
			// White card body, a rounded rectangle from x 4.1 to 88.4 and y 15.35 to 75.3 with
			// corner radius 4.4, painted over the light blue circle.
			UIKit.UIBezierPath polygonPath = UIKit.UIBezierPath.FromRoundedRect(new CoreGraphics.CGRect(4.1f, 15.35f, 84.3f, 59.95f), 4.4f);
            bgColor.SetFill();
			polygonPath.Fill();
			// First of three equal white tabs, 4.95×9.8, at x 16.48, 42.52 and 68.53, roughly 26
			// apart and spanning y 9.22..19.02. The white rounded rectangles drawn later at x
			// 15.52, 41.27 and 67.28 cover larger areas that contain each of these tabs.
			UIKit.UIBezierPath rectanglePath = UIKit.UIBezierPath.FromRect(new CoreGraphics.CGRect(16.48f, 9.22f, 4.95f, 9.8f));
            bgColor.SetFill();
			rectanglePath.Fill();
			UIKit.UIBezierPath rectangle2Path = UIKit.UIBezierPath.FromRect(new CoreGraphics.CGRect(42.52f, 9.22f, 4.95f, 9.8f));
            bgColor.SetFill();
			rectangle2Path.Fill();
			UIKit.UIBezierPath rectangle3Path = UIKit.UIBezierPath.FromRect(new CoreGraphics.CGRect(68.53f, 9.22f, 4.95f, 9.8f));
            bgColor.SetFill();
			rectangle3Path.Fill();
			// Pale blue region along the left and lower left of the card. Straight edges run from
			// (14.53, 26.11) down to y 76.09 and across to x 36.76, and two curves close it back
			// to the start. Darker shapes drawn later cover its top edge near y 26.
			UIKit.UIBezierPath bezier5Path = new UIKit.UIBezierPath();
            bezier5Path.MoveTo(new CoreGraphics.CGPoint(17.34f, 44.47f));
            bezier5Path.AddCurveToPoint(new CoreGraphics.CGPoint(14.53f, 26.11f), new CoreGraphics.CGPoint(25.11f, 34.61f), new CoreGraphics.CGPoint(15.88f, 27.39f));
            bezier5Path.AddLineTo(new CoreGraphics.CGPoint(3.5f, 26.11f));
            bezier5Path.AddLineTo(new CoreGraphics.CGPoint(4.02f, 72.26f));
            bezier5Path.AddLineTo(new CoreGraphics.CGPoint(5.58f, 75.13f));
            bezier5Path.AddLineTo(new CoreGraphics.CGPoint(7.76f, 76.09f));
            bezier5Path.AddLineTo(new CoreGraphics.CGPoint(29.61f, 76.09f));
            bezier5Path.AddLineTo(new CoreGraphics.CGPoint(36.76f, 76.09f));
            bezier5Path.AddCurveToPoint(new CoreGraphics.CGPoint(21.99f, 71.62f), new CoreGraphics.CGPoint(36.76f, 76.09f), new CoreGraphics.CGPoint(34.79f, 68.11f));
            bezier5Path.AddCurveToPoint(new CoreGraphics.CGPoint(17.34f, 44.47f), new CoreGraphics.CGPoint(13.22f, 74.03f), new CoreGraphics.CGPoint(8.72f, 55.39f));
            bezier5Path.ClosePath();
            paleBlue.SetFill();
			bezier5Path.Fill();
			// Light orange header band across the card top, from y 15.25 to 25.79 and x about 3.9
			// to 88.6, with curved upper corners. path2Path then darkens its lower part.
			UIKit.UIBezierPath bezier8Path = new UIKit.UIBezierPath();
            bezier8Path.MoveTo(new CoreGraphics.CGPoint(88.64f, 25.79f));
            bezier8Path.AddLineTo(new CoreGraphics.CGPoint(3.89f, 25.79f));
            bezier8Path.AddCurveToPoint(new CoreGraphics.CGPoint(3.89f, 20.21f), new CoreGraphics.CGPoint(3.71f, 25.79f), new CoreGraphics.CGPoint(3.46f, 24.68f));
            bezier8Path.AddCurveToPoint(new CoreGraphics.CGPoint(8.23f, 15.25f), new CoreGraphics.CGPoint(4.32f, 15.75f), new CoreGraphics.CGPoint(6.96f, 15.05f));
            bezier8Path.AddLineTo(new CoreGraphics.CGPoint(84.15f, 15.25f));
            bezier8Path.AddCurveToPoint(new CoreGraphics.CGPoint(88.64f, 25.79f), new CoreGraphics.CGPoint(88.86f, 15.25f), new CoreGraphics.CGPoint(89.11f, 22.28f));
            bezier8Path.ClosePath();
            lightOrange.SetFill();
			bezier8Path.Fill();
			// Darker orange across the lower header, between x 4.08 and 88.46, down to y 26. Its
			// upper edge curves from (88.46, 22.59) toward (10.32, 21.33).
			UIKit.UIBezierPath path2Path = new UIKit.UIBezierPath();
            path2Path.MoveTo(new CoreGraphics.CGPoint(10.32f, 21.33f));
            path2Path.AddCurveToPoint(new CoreGraphics.CGPoint(6.46f, 16.19f), new CoreGraphics.CGPoint(7.38f, 19.39f), new CoreGraphics.CGPoint(7.71f, 16.92f));
            path2Path.AddLineTo(new CoreGraphics.CGPoint(4.08f, 18.85f));
            path2Path.AddLineTo(new CoreGraphics.CGPoint(4.08f, 26f));
            path2Path.AddLineTo(new CoreGraphics.CGPoint(88.46f, 26f));
            path2Path.AddLineTo(new CoreGraphics.CGPoint(88.46f, 22.59f));
            path2Path.AddCurveToPoint(new CoreGraphics.CGPoint(10.32f, 21.33f), new CoreGraphics.CGPoint(63.02f, 22.59f), new CoreGraphics.CGPoint(13.07f, 23.15f));
            path2Path.ClosePath();
            darkOrange.SetFill();
			path2Path.Fill();
			// White rounded rectangle 7.45×13.45 whose radius 3.73 is half its width, so the ends
			// are fully round. It blanks the orange header under the first ring, and the ring
			// drawn next sits on white.
			UIKit.UIBezierPath rectangle4Path = UIKit.UIBezierPath.FromRoundedRect(new CoreGraphics.CGRect(15.52f, 8.02f, 7.45f, 13.45f), 3.73f);
            bgColor.SetFill();
			rectangle4Path.Fill();
			// Two subpaths with UsesEvenOddFillRule form a ring. The outer outline spans x
			// 15.54..22.98 and y 8..21.45, the inner one x 17.7..20.82 and y 10.16..19.29, so only
			// a band about 2.16 wide is painted and the white shows in the middle. Both subpaths
			// run the same way round, so under the default nonzero rule the hole would be filled
			// too.
			UIKit.UIBezierPath bezier3Path = new UIKit.UIBezierPath();
            bezier3Path.MoveTo(new CoreGraphics.CGPoint(20.82f, 17.73f));
            bezier3Path.AddLineTo(new CoreGraphics.CGPoint(20.82f, 11.72f));
            bezier3Path.AddCurveToPoint(new CoreGraphics.CGPoint(19.26f, 10.16f), new CoreGraphics.CGPoint(20.82f, 10.86f), new CoreGraphics.CGPoint(20.12f, 10.16f));
            bezier3Path.AddCurveToPoint(new CoreGraphics.CGPoint(17.7f, 11.72f), new CoreGraphics.CGPoint(18.4f, 10.16f), new CoreGraphics.CGPoint(17.7f, 10.86f));
            bezier3Path.AddLineTo(new CoreGraphics.CGPoint(17.7f, 17.73f));
            bezier3Path.AddCurveToPoint(new CoreGraphics.CGPoint(19.26f, 19.29f), new CoreGraphics.CGPoint(17.7f, 18.6f), new CoreGraphics.CGPoint(18.4f, 19.29f));
            bezier3Path.AddCurveToPoint(new CoreGraphics.CGPoint(20.82f, 17.73f), new CoreGraphics.CGPoint(20.12f, 19.29f), new CoreGraphics.CGPoint(20.82f, 18.6f));
            bezier3Path.ClosePath();
            bezier3Path.MoveTo(new CoreGraphics.CGPoint(19.26f, 8f));
            bezier3Path.AddCurveToPoint(new CoreGraphics.CGPoint(15.54f, 11.72f), new CoreGraphics.CGPoint(17.21f, 8f), new CoreGraphics.CGPoint(15.54f, 9.66f));
            bezier3Path.AddLineTo(new CoreGraphics.CGPoint(15.54f, 17.73f));
            bezier3Path.AddCurveToPoint(new CoreGraphics.CGPoint(19.26f, 21.45f), new CoreGraphics.CGPoint(15.54f, 19.79f), new CoreGraphics.CGPoint(17.21f, 21.45f));
            bezier3Path.AddCurveToPoint(new CoreGraphics.CGPoint(22.98f, 17.73f), new CoreGraphics.CGPoint(21.32f, 21.45f), new CoreGraphics.CGPoint(22.98f, 19.79f));
            bezier3Path.AddLineTo(new CoreGraphics.CGPoint(22.98f, 11.72f));
            bezier3Path.AddCurveToPoint(new CoreGraphics.CGPoint(19.26f, 8f), new CoreGraphics.CGPoint(22.98f, 9.66f), new CoreGraphics.CGPoint(21.32f, 8f));
            bezier3Path.ClosePath();
            bezier3Path.UsesEvenOddFillRule = true;
            darkBlue.SetFill();
			bezier3Path.Fill();
			// Same blank-and-ring pair moved about 25.75 to the right (41.27 − 15.52). The ring's
			// inner and outer subpaths are shifted by the same amount.
			UIKit.UIBezierPath rectangle5Path = UIKit.UIBezierPath.FromRoundedRect(new CoreGraphics.CGRect(41.27f, 8.02f, 7.45f, 13.45f), 3.73f);
            bgColor.SetFill();
			rectangle5Path.Fill();
			UIKit.UIBezierPath bezier2Path = new UIKit.UIBezierPath();
            bezier2Path.MoveTo(new CoreGraphics.CGPoint(46.55f, 17.73f));
            bezier2Path.AddLineTo(new CoreGraphics.CGPoint(46.55f, 11.72f));
            bezier2Path.AddCurveToPoint(new CoreGraphics.CGPoint(44.99f, 10.16f), new CoreGraphics.CGPoint(46.55f, 10.86f), new CoreGraphics.CGPoint(45.85f, 10.16f));
            bezier2Path.AddCurveToPoint(new CoreGraphics.CGPoint(43.43f, 11.72f), new CoreGraphics.CGPoint(44.13f, 10.16f), new CoreGraphics.CGPoint(43.43f, 10.86f));
            bezier2Path.AddLineTo(new CoreGraphics.CGPoint(43.43f, 17.73f));
            bezier2Path.AddCurveToPoint(new CoreGraphics.CGPoint(44.99f, 19.29f), new CoreGraphics.CGPoint(43.43f, 18.6f), new CoreGraphics.CGPoint(44.13f, 19.29f));
            bezier2Path.AddCurveToPoint(new CoreGraphics.CGPoint(46.55f, 17.73f), new CoreGraphics.CGPoint(45.85f, 19.29f), new CoreGraphics.CGPoint(46.55f, 18.6f));
            bezier2Path.ClosePath();
            bezier2Path.MoveTo(new CoreGraphics.CGPoint(44.99f, 8f));
            bezier2Path.AddCurveToPoint(new CoreGraphics.CGPoint(41.27f, 11.72f), new CoreGraphics.CGPoint(42.93f, 8f), new CoreGraphics.CGPoint(41.27f, 9.66f));
            bezier2Path.AddLineTo(new CoreGraphics.CGPoint(41.27f, 17.73f));
            bezier2Path.AddCurveToPoint(new CoreGraphics.CGPoint(44.99f, 21.45f), new CoreGraphics.CGPoint(41.27f, 19.79f), new CoreGraphics.CGPoint(42.93f, 21.45f));
            bezier2Path.AddCurveToPoint(new CoreGraphics.CGPoint(48.71f, 17.73f), new CoreGraphics.CGPoint(47.04f, 21.45f), new CoreGraphics.CGPoint(48.71f, 19.79f));
            bezier2Path.AddLineTo(new CoreGraphics.CGPoint(48.71f, 11.72f));
            bezier2Path.AddCurveToPoint(new CoreGraphics.CGPoint(44.99f, 8f), new CoreGraphics.CGPoint(48.71f, 9.66f), new CoreGraphics.CGPoint(47.04f, 8f));
            bezier2Path.ClosePath();
            bezier2Path.UsesEvenOddFillRule = true;
            darkBlue.SetFill();
			bezier2Path.Fill();
			// Third blank-and-ring pair, 26.01 right of the second (67.28 − 41.27), built the same
			// way.
			UIKit.UIBezierPath rectangle6Path = UIKit.UIBezierPath.FromRoundedRect(new CoreGraphics.CGRect(67.28f, 8.02f, 7.45f, 13.45f), 3.73f);
            bgColor.SetFill();
			rectangle6Path.Fill();
			UIKit.UIBezierPath bezier4Path = new UIKit.UIBezierPath();
            bezier4Path.MoveTo(new CoreGraphics.CGPoint(72.58f, 17.73f));
            bezier4Path.AddLineTo(new CoreGraphics.CGPoint(72.58f, 11.72f));
            bezier4Path.AddCurveToPoint(new CoreGraphics.CGPoint(71.02f, 10.16f), new CoreGraphics.CGPoint(72.58f, 10.86f), new CoreGraphics.CGPoint(71.88f, 10.16f));
            bezier4Path.AddCurveToPoint(new CoreGraphics.CGPoint(69.46f, 11.72f), new CoreGraphics.CGPoint(70.16f, 10.16f), new CoreGraphics.CGPoint(69.46f, 10.86f));
            bezier4Path.AddLineTo(new CoreGraphics.CGPoint(69.46f, 17.73f));
            bezier4Path.AddCurveToPoint(new CoreGraphics.CGPoint(71.02f, 19.29f), new CoreGraphics.CGPoint(69.46f, 18.6f), new CoreGraphics.CGPoint(70.16f, 19.29f));
            bezier4Path.AddCurveToPoint(new CoreGraphics.CGPoint(72.58f, 17.73f), new CoreGraphics.CGPoint(71.88f, 19.29f), new CoreGraphics.CGPoint(72.58f, 18.6f));
            bezier4Path.ClosePath();
            bezier4Path.MoveTo(new CoreGraphics.CGPoint(71.02f, 8f));
            bezier4Path.AddCurveToPoint(new CoreGraphics.CGPoint(67.3f, 11.72f), new CoreGraphics.CGPoint(68.96f, 8f), new CoreGraphics.CGPoint(67.3f, 9.66f));
            bezier4Path.AddLineTo(new CoreGraphics.CGPoint(67.3f, 17.73f));
            bezier4Path.AddCurveToPoint(new CoreGraphics.CGPoint(71.02f, 21.45f), new CoreGraphics.CGPoint(67.3f, 19.79f), new CoreGraphics.CGPoint(68.96f, 21.45f));
            bezier4Path.AddCurveToPoint(new CoreGraphics.CGPoint(74.74f, 17.73f), new CoreGraphics.CGPoint(73.07f, 21.45f), new CoreGraphics.CGPoint(74.74f, 19.79f));
            bezier4Path.AddLineTo(new CoreGraphics.CGPoint(74.74f, 11.72f));
            bezier4Path.AddCurveToPoint(new CoreGraphics.CGPoint(71.02f, 8f), new CoreGraphics.CGPoint(74.74f, 9.66f), new CoreGraphics.CGPoint(73.07f, 8f));
            bezier4Path.ClosePath();
            bezier4Path.UsesEvenOddFillRule = true;
            darkBlue.SetFill();
			bezier4Path.Fill();
			// Dark blue rule under the header, 2.16 tall (y 24.92..27.08) from x 3 to 85.63. Its
			// ends are rounded with radius 1.08, and it is drawn over both orange fills and the
			// top of the pale blue region.
			UIKit.UIBezierPath rectangle10Path = new UIKit.UIBezierPath();
            rectangle10Path.MoveTo(new CoreGraphics.CGPoint(3f, 26f));
            rectangle10Path.AddCurveToPoint(new CoreGraphics.CGPoint(4.08f, 24.92f), new CoreGraphics.CGPoint(3f, 25.4f), new CoreGraphics.CGPoint(3.48f, 24.92f));
            rectangle10Path.AddLineTo(new CoreGraphics.CGPoint(84.55f, 24.92f));
            rectangle10Path.AddCurveToPoint(new CoreGraphics.CGPoint(85.63f, 26f), new CoreGraphics.CGPoint(85.14f, 24.92f), new CoreGraphics.CGPoint(85.63f, 25.4f));
            rectangle10Path.AddCurveToPoint(new CoreGraphics.CGPoint(84.55f, 27.08f), new CoreGraphics.CGPoint(85.63f, 26.59f), new CoreGraphics.CGPoint(85.14f, 27.08f));
            rectangle10Path.AddLineTo(new CoreGraphics.CGPoint(4.08f, 27.08f));
            rectangle10Path.AddCurveToPoint(new CoreGraphics.CGPoint(3f, 26f), new CoreGraphics.CGPoint(3.48f, 27.08f), new CoreGraphics.CGPoint(3f, 26.59f));
            rectangle10Path.ClosePath();
            rectangle10Path.UsesEvenOddFillRule = true;
            darkBlue.SetFill();
			rectangle10Path.Fill();
			// One closed, 2.16-wide shape forming the card's left and bottom outline. It is traced
			// out along the inner edge, round the rounded end at x 80.59, and back along the outer
			// edge. Its top edge stops at a rounded end at x 17.56, under the first ring. The
			// corner radii are 5.4 outside and 3.24 inside.
			UIKit.UIBezierPath path4Path = new UIKit.UIBezierPath();
            path4Path.MoveTo(new CoreGraphics.CGPoint(8.4f, 16.42f));
            path4Path.AddCurveToPoint(new CoreGraphics.CGPoint(5.16f, 19.66f), new CoreGraphics.CGPoint(6.61f, 16.42f), new CoreGraphics.CGPoint(5.16f, 17.87f));
            path4Path.AddLineTo(new CoreGraphics.CGPoint(5.16f, 70.95f));
            path4Path.AddCurveToPoint(new CoreGraphics.CGPoint(8.4f, 74.19f), new CoreGraphics.CGPoint(5.16f, 72.74f), new CoreGraphics.CGPoint(6.61f, 74.19f));
            path4Path.AddLineTo(new CoreGraphics.CGPoint(79.51f, 74.19f));
            path4Path.AddCurveToPoint(new CoreGraphics.CGPoint(80.59f, 75.27f), new CoreGraphics.CGPoint(80.11f, 74.19f), new CoreGraphics.CGPoint(80.59f, 74.67f));
            path4Path.AddCurveToPoint(new CoreGraphics.CGPoint(79.51f, 76.35f), new CoreGraphics.CGPoint(80.59f, 75.86f), new CoreGraphics.CGPoint(80.11f, 76.35f));
            path4Path.AddLineTo(new CoreGraphics.CGPoint(8.4f, 76.35f));
            path4Path.AddCurveToPoint(new CoreGraphics.CGPoint(3f, 70.95f), new CoreGraphics.CGPoint(5.42f, 76.35f), new CoreGraphics.CGPoint(3f, 73.93f));
            path4Path.AddLineTo(new CoreGraphics.CGPoint(3f, 19.66f));
            path4Path.AddCurveToPoint(new CoreGraphics.CGPoint(8.4f, 14.26f), new CoreGraphics.CGPoint(3f, 16.68f), new CoreGraphics.CGPoint(5.42f, 14.26f));
            path4Path.AddLineTo(new CoreGraphics.CGPoint(16.48f, 14.26f));
            path4Path.AddCurveToPoint(new CoreGraphics.CGPoint(17.56f, 15.34f), new CoreGraphics.CGPoint(17.08f, 14.26f), new CoreGraphics.CGPoint(17.56f, 14.74f));
            path4Path.AddCurveToPoint(new CoreGraphics.CGPoint(16.48f, 16.42f), new CoreGraphics.CGPoint(17.56f, 15.93f), new CoreGraphics.CGPoint(17.08f, 16.42f));
            path4Path.AddLineTo(new CoreGraphics.CGPoint(8.4f, 16.42f));
            path4Path.ClosePath();
            path4Path.UsesEvenOddFillRule = true;
            darkBlue.SetFill();
			path4Path.Fill();
			// Two top-edge segments at y 14.27..16.42, from x 21.6 to 37.4 and from 47.6 to 63.4.
			// Together with the side outlines they form the card's top line, with the gaps falling
			// where the rings sit.
			UIKit.UIBezierPath rectangle7Path = UIKit.UIBezierPath.FromRoundedRect(new CoreGraphics.CGRect(21.6f, 14.27f, 15.8f, 2.15f), 1f);
            darkBlue.SetFill();
			rectangle7Path.Fill();
			UIKit.UIBezierPath rectangle8Path = UIKit.UIBezierPath.FromRoundedRect(new CoreGraphics.CGRect(47.6f, 14.27f, 15.8f, 2.15f), 1f);
            darkBlue.SetFill();
			rectangle8Path.Fill();
			// Right-side outline whose top edge starts at a rounded end at x 73.04 and whose
			// bottom is a short hook ending at x 83.06. With path4Path stopping at 80.59, the
			// bottom edge keeps a 2.47 gap between x 80.59 and 83.06.
			UIKit.UIBezierPath path3Path = new UIKit.UIBezierPath();
            path3Path.MoveTo(new CoreGraphics.CGPoint(84.05f, 16.42f));
            path3Path.AddCurveToPoint(new CoreGraphics.CGPoint(87.29f, 19.66f), new CoreGraphics.CGPoint(85.84f, 16.42f), new CoreGraphics.CGPoint(87.29f, 17.87f));
            path3Path.AddLineTo(new CoreGraphics.CGPoint(87.29f, 68.12f));
            path3Path.AddCurveToPoint(new CoreGraphics.CGPoint(86.81f, 72.37f), new CoreGraphics.CGPoint(87.29f, 69.71f), new CoreGraphics.CGPoint(87.26f, 71.24f));
            path3Path.AddCurveToPoint(new CoreGraphics.CGPoint(85.94f, 73.55f), new CoreGraphics.CGPoint(86.6f, 72.9f), new CoreGraphics.CGPoint(86.32f, 73.29f));
            path3Path.AddCurveToPoint(new CoreGraphics.CGPoint(84.14f, 74.01f), new CoreGraphics.CGPoint(85.57f, 73.81f), new CoreGraphics.CGPoint(85.01f, 74.01f));
            path3Path.AddCurveToPoint(new CoreGraphics.CGPoint(83.06f, 75.09f), new CoreGraphics.CGPoint(83.55f, 74.01f), new CoreGraphics.CGPoint(83.06f, 74.5f));
            path3Path.AddCurveToPoint(new CoreGraphics.CGPoint(84.14f, 76.17f), new CoreGraphics.CGPoint(83.06f, 75.69f), new CoreGraphics.CGPoint(83.55f, 76.17f));
            path3Path.AddCurveToPoint(new CoreGraphics.CGPoint(87.18f, 75.33f), new CoreGraphics.CGPoint(85.36f, 76.17f), new CoreGraphics.CGPoint(86.37f, 75.89f));
            path3Path.AddCurveToPoint(new CoreGraphics.CGPoint(88.82f, 73.16f), new CoreGraphics.CGPoint(87.98f, 74.76f), new CoreGraphics.CGPoint(88.5f, 73.99f));
            path3Path.AddCurveToPoint(new CoreGraphics.CGPoint(89.45f, 68.12f), new CoreGraphics.CGPoint(89.45f, 71.58f), new CoreGraphics.CGPoint(89.45f, 69.62f));
            path3Path.AddLineTo(new CoreGraphics.CGPoint(89.45f, 19.66f));
            path3Path.AddCurveToPoint(new CoreGraphics.CGPoint(84.05f, 14.26f), new CoreGraphics.CGPoint(89.45f, 16.68f), new CoreGraphics.CGPoint(87.03f, 14.26f));
            path3Path.AddLineTo(new CoreGraphics.CGPoint(74.12f, 14.26f));
            path3Path.AddCurveToPoint(new CoreGraphics.CGPoint(73.04f, 15.34f), new CoreGraphics.CGPoint(73.52f, 14.26f), new CoreGraphics.CGPoint(73.04f, 14.74f));
            path3Path.AddCurveToPoint(new CoreGraphics.CGPoint(74.12f, 16.42f), new CoreGraphics.CGPoint(73.04f, 15.93f), new CoreGraphics.CGPoint(73.52f, 16.42f));
            path3Path.AddLineTo(new CoreGraphics.CGPoint(84.05f, 16.42f));
            path3Path.ClosePath();
            path3Path.UsesEvenOddFillRule = true;
            darkBlue.SetFill();
			path3Path.Fill();
			// Light orange disc 11 across, centred at (65.35, 43.05).
			UIKit.UIBezierPath ovalPath = UIKit.UIBezierPath.FromOval(new CoreGraphics.CGRect(59.85f, 37.55f, 11f, 11f));
            lightOrange.SetFill();
			ovalPath.Fill();
			// Even-odd ring around the disc with inner radius 4.42 (65.36 − 60.94) and outer
			// radius 6.58 (65.36 − 58.78). The band's middle, at radius 5.5, sits on the disc's
			// edge, so the ring reaches 1.08 inside and 1.08 outside it.
			UIKit.UIBezierPath oval2Path = new UIKit.UIBezierPath();
            oval2Path.MoveTo(new CoreGraphics.CGPoint(65.36f, 38.65f));
            oval2Path.AddCurveToPoint(new CoreGraphics.CGPoint(60.94f, 43.07f), new CoreGraphics.CGPoint(62.92f, 38.65f), new CoreGraphics.CGPoint(60.94f, 40.63f));
            oval2Path.AddCurveToPoint(new CoreGraphics.CGPoint(65.36f, 47.49f), new CoreGraphics.CGPoint(60.94f, 45.51f), new CoreGraphics.CGPoint(62.92f, 47.49f));
            oval2Path.AddCurveToPoint(new CoreGraphics.CGPoint(69.78f, 43.07f), new CoreGraphics.CGPoint(67.8f, 47.49f), new CoreGraphics.CGPoint(69.78f, 45.51f));
            oval2Path.AddCurveToPoint(new CoreGraphics.CGPoint(65.36f, 38.65f), new CoreGraphics.CGPoint(69.78f, 40.63f), new CoreGraphics.CGPoint(67.8f, 38.65f));
            oval2Path.ClosePath();
            oval2Path.MoveTo(new CoreGraphics.CGPoint(58.78f, 43.07f));
            oval2Path.AddCurveToPoint(new CoreGraphics.CGPoint(65.36f, 36.49f), new CoreGraphics.CGPoint(58.78f, 39.44f), new CoreGraphics.CGPoint(61.73f, 36.49f));
            oval2Path.AddCurveToPoint(new CoreGraphics.CGPoint(71.94f, 43.07f), new CoreGraphics.CGPoint(68.99f, 36.49f), new CoreGraphics.CGPoint(71.94f, 39.44f));
            oval2Path.AddCurveToPoint(new CoreGraphics.CGPoint(65.36f, 49.65f), new CoreGraphics.CGPoint(71.94f, 46.71f), new CoreGraphics.CGPoint(68.99f, 49.65f));
            oval2Path.AddCurveToPoint(new CoreGraphics.CGPoint(58.78f, 43.07f), new CoreGraphics.CGPoint(61.73f, 49.65f), new CoreGraphics.CGPoint(58.78f, 46.71f));
            oval2Path.ClosePath();
            oval2Path.UsesEvenOddFillRule = true;
            darkBlue.SetFill();
			oval2Path.Fill();
			// Eight short bars around that ring, each drawn between its own SaveState and
			// RestoreState. The translation is the bar's centre and the rectangle is built around
			// the origin, so the rotation turns the bar in place. Restoring right after keeps
			// rotations from adding up. Example: centre (62.8, 32.45) is about 10.9 from the ring
			// centre (65.36, 43.07).
			context.SaveState();
            context.TranslateCTM((nfloat)62.8f, (nfloat)32.45f);
            // Degrees become radians: −15 × π/180 ≈ −0.2618. In UIKit's y-down space a negative
            // angle turns the bar counterclockwise on screen.
            context.RotateCTM((nfloat)(-15f) * NMath.PI / (nfloat)180f);
            UIKit.UIBezierPath rectangle9Path = UIKit.UIBezierPath.FromRoundedRect(new CoreGraphics.CGRect(-1.07f, -2.48f, 2.15f, 4.95f), 1f);
            darkBlue.SetFill();
			rectangle9Path.Fill();
			context.RestoreState();
			// Tall bar at (68.5, 53.75) with the same −15° tilt, on the far side of the ring from
			// the first bar.
			context.SaveState();
            context.TranslateCTM((nfloat)68.5f, (nfloat)53.75f);
            context.RotateCTM((nfloat)(-15f) * NMath.PI / (nfloat)180f);
            UIKit.UIBezierPath rectangle11Path = UIKit.UIBezierPath.FromRoundedRect(new CoreGraphics.CGRect(-1.07f, -2.48f, 2.15f, 4.95f), 1f);
            darkBlue.SetFill();
			rectangle11Path.Fill();
			context.RestoreState();
			// The −15° bars at (75.9, 39.02) and (54.55, 44.72) use the wide 4.95×2.15 rectangle,
			// so they lie crosswise on the ring's right and left.
			context.SaveState();
            context.TranslateCTM((nfloat)75.9f, (nfloat)39.02f);
            context.RotateCTM((nfloat)(-15f) * NMath.PI / (nfloat)180f);
            UIKit.UIBezierPath rectangle12Path = UIKit.UIBezierPath.FromRoundedRect(new CoreGraphics.CGRect(-2.48f, -1.07f, 4.95f, 2.15f), 1f);
            darkBlue.SetFill();
			rectangle12Path.Fill();
			context.RestoreState();
			context.SaveState();
            context.TranslateCTM((nfloat)54.55f, (nfloat)44.72f);
            context.RotateCTM((nfloat)(-15f) * NMath.PI / (nfloat)180f);
            UIKit.UIBezierPath rectangle13Path = UIKit.UIBezierPath.FromRoundedRect(new CoreGraphics.CGRect(-2.48f, -1.07f, 4.95f, 2.15f), 1f);
            darkBlue.SetFill();
			rectangle13Path.Fill();
			context.RestoreState();
			// The last four bars turn +30°, clockwise on screen, and sit on the diagonals between
			// the −15° bars. This wide one is up and to the left of the ring centre, offset
			// (−9.41, −7.17).
			context.SaveState();
            context.TranslateCTM((nfloat)55.95f, (nfloat)35.9f);
            context.RotateCTM((nfloat)30f * NMath.PI / (nfloat)180f);
            UIKit.UIBezierPath rectangle14Path = UIKit.UIBezierPath.FromRoundedRect(new CoreGraphics.CGRect(-2.48f, -1.07f, 4.95f, 2.15f), 1f);
            darkBlue.SetFill();
			rectangle14Path.Fill();
			context.RestoreState();
			context.SaveState();
            context.TranslateCTM((nfloat)75.05f, (nfloat)46.9f);
            context.RotateCTM((nfloat)30f * NMath.PI / (nfloat)180f);
            UIKit.UIBezierPath rectangle15Path = UIKit.UIBezierPath.FromRoundedRect(new CoreGraphics.CGRect(-2.48f, -1.07f, 4.95f, 2.15f), 1f);
            darkBlue.SetFill();
			rectangle15Path.Fill();
			context.RestoreState();
			// Tall +30° bar up and to the right, at (70.45, 33.63). Its partner at (59.4, 52.73)
			// is the opposite one below and to the left.
			context.SaveState();
            context.TranslateCTM((nfloat)70.45f, (nfloat)33.63f);
            context.RotateCTM((nfloat)30f * NMath.PI / (nfloat)180f);
            UIKit.UIBezierPath rectangle16Path = UIKit.UIBezierPath.FromRoundedRect(new CoreGraphics.CGRect(-1.07f, -2.48f, 2.15f, 4.95f), 1f);
            darkBlue.SetFill();
			rectangle16Path.Fill();
			context.RestoreState();
			context.SaveState();
            context.TranslateCTM((nfloat)59.4f, (nfloat)52.73f);
            context.RotateCTM((nfloat)30f * NMath.PI / (nfloat)180f);
            UIKit.UIBezierPath rectangle17Path = UIKit.UIBezierPath.FromRoundedRect(new CoreGraphics.CGRect(-1.07f, -2.48f, 2.15f, 4.95f), 1f);
            darkBlue.SetFill();
			rectangle17Path.Fill();
			context.RestoreState();
			// Light orange dome. Its base runs from (17.81, 53.97) to (42.51, 47.36), a slope of
			// −6.61/24.7 ≈ −0.268, about 15° up to the right. Its arched top peaks near (27.26,
			// 39.85).
			UIKit.UIBezierPath bezierPath = new UIKit.UIBezierPath();
            bezierPath.MoveTo(new CoreGraphics.CGPoint(42.51f, 47.36f));
            bezierPath.AddCurveToPoint(new CoreGraphics.CGPoint(30.16f, 50.66f), new CoreGraphics.CGPoint(37.63f, 48.66f), new CoreGraphics.CGPoint(36.98f, 48.84f));
            bezierPath.AddCurveToPoint(new CoreGraphics.CGPoint(17.81f, 53.97f), new CoreGraphics.CGPoint(23.34f, 52.49f), new CoreGraphics.CGPoint(23.69f, 52.4f));
            bezierPath.AddCurveToPoint(new CoreGraphics.CGPoint(27.26f, 39.85f), new CoreGraphics.CGPoint(16.21f, 48f), new CoreGraphics.CGPoint(20.44f, 41.68f));
            bezierPath.AddCurveToPoint(new CoreGraphics.CGPoint(42.51f, 47.36f), new CoreGraphics.CGPoint(34.08f, 38.02f), new CoreGraphics.CGPoint(40.91f, 41.38f));
            bezierPath.ClosePath();
            lightOrange.SetFill();
			bezierPath.Fill();
			// Darker orange wedge on the dome's left, a straight-edged polygon between x 17.42 and
			// 26.77, painted over the light orange.
			UIKit.UIBezierPath path8Path = new UIKit.UIBezierPath();
            path8Path.MoveTo(new CoreGraphics.CGPoint(19.13f, 44.28f));
            path8Path.AddLineTo(new CoreGraphics.CGPoint(24.62f, 39.9f));
            path8Path.AddLineTo(new CoreGraphics.CGPoint(26.77f, 39.08f));
            path8Path.AddLineTo(new CoreGraphics.CGPoint(25.06f, 41.9f));
            path8Path.AddLineTo(new CoreGraphics.CGPoint(23.88f, 47.39f));
            path8Path.AddLineTo(new CoreGraphics.CGPoint(25.06f, 51.32f));
            path8Path.AddLineTo(new CoreGraphics.CGPoint(17.42f, 52.96f));
            path8Path.AddLineTo(new CoreGraphics.CGPoint(17.42f, 48.36f));
            path8Path.AddLineTo(new CoreGraphics.CGPoint(19.13f, 44.28f));
            path8Path.ClosePath();
            darkOrange.SetFill();
			path8Path.Fill();
			// Matching darker wedge on the dome's right, between x 27.31 and 42.34.
			UIKit.UIBezierPath path7Path = new UIKit.UIBezierPath();
            path7Path.MoveTo(new CoreGraphics.CGPoint(36.52f, 40.4f));
            path7Path.AddLineTo(new CoreGraphics.CGPoint(29.58f, 39.35f));
            path7Path.AddLineTo(new CoreGraphics.CGPoint(27.31f, 39.72f));
            path7Path.AddLineTo(new CoreGraphics.CGPoint(30.19f, 41.31f));
            path7Path.AddLineTo(new CoreGraphics.CGPoint(33.97f, 45.47f));
            path7Path.AddLineTo(new CoreGraphics.CGPoint(34.91f, 49.47f));
            path7Path.AddLineTo(new CoreGraphics.CGPoint(42.34f, 47.06f));
            path7Path.AddLineTo(new CoreGraphics.CGPoint(40.04f, 43.08f));
            path7Path.AddLineTo(new CoreGraphics.CGPoint(36.52f, 40.4f));
            path7Path.ClosePath();
            darkOrange.SetFill();
			path7Path.Fill();
			// Even-odd border of the dome. The outer subpath traces the arch and a base with
			// rounded ends. The inner subpath repeats the arch inset, with base (18.02,
			// 52.88)–(40.95, 46.74). Only the band between them turns dark, leaving the orange
			// fills visible inside.
			UIKit.UIBezierPath path9Path = new UIKit.UIBezierPath();
            path9Path.MoveTo(new CoreGraphics.CGPoint(18.02f, 52.88f));
            path9Path.AddLineTo(new CoreGraphics.CGPoint(40.95f, 46.74f));
            path9Path.AddCurveToPoint(new CoreGraphics.CGPoint(27.13f, 41.01f), new CoreGraphics.CGPoint(39.05f, 42.06f), new CoreGraphics.CGPoint(33.21f, 39.38f));
            path9Path.AddCurveToPoint(new CoreGraphics.CGPoint(18.02f, 52.88f), new CoreGraphics.CGPoint(21.04f, 42.64f), new CoreGraphics.CGPoint(17.33f, 47.88f));
            path9Path.ClosePath();
            path9Path.MoveTo(new CoreGraphics.CGPoint(16.15f, 54.5f));
            path9Path.AddCurveToPoint(new CoreGraphics.CGPoint(26.57f, 38.92f), new CoreGraphics.CGPoint(14.35f, 47.77f), new CoreGraphics.CGPoint(19.19f, 40.9f));
            path9Path.AddCurveToPoint(new CoreGraphics.CGPoint(43.38f, 47.2f), new CoreGraphics.CGPoint(33.94f, 36.94f), new CoreGraphics.CGPoint(41.58f, 40.48f));
            path9Path.AddCurveToPoint(new CoreGraphics.CGPoint(42.62f, 48.52f), new CoreGraphics.CGPoint(43.54f, 47.78f), new CoreGraphics.CGPoint(43.19f, 48.37f));
            path9Path.AddLineTo(new CoreGraphics.CGPoint(17.47f, 55.26f));
            path9Path.AddCurveToPoint(new CoreGraphics.CGPoint(16.15f, 54.5f), new CoreGraphics.CGPoint(16.89f, 55.42f), new CoreGraphics.CGPoint(16.3f, 55.08f));
            path9Path.ClosePath();
            path9Path.UsesEvenOddFillRule = true;
            darkBlue.SetFill();
			path9Path.Fill();
			// Thin curved dark strip from near the apex at (27.8, 39) down to about (34.7, 50.4).
			// It is traced out along one side and back along the other as a single closed shape.
			UIKit.UIBezierPath path10Path = new UIKit.UIBezierPath();
            path10Path.MoveTo(new CoreGraphics.CGPoint(27.78f, 40.96f));
            path10Path.AddCurveToPoint(new CoreGraphics.CGPoint(26.96f, 39.9f), new CoreGraphics.CGPoint(27.31f, 40.84f), new CoreGraphics.CGPoint(26.96f, 40.41f));
            path10Path.AddCurveToPoint(new CoreGraphics.CGPoint(28.05f, 38.83f), new CoreGraphics.CGPoint(26.97f, 39.31f), new CoreGraphics.CGPoint(27.45f, 38.83f));
            path10Path.AddCurveToPoint(new CoreGraphics.CGPoint(28.46f, 38.9f), new CoreGraphics.CGPoint(28.24f, 38.83f), new CoreGraphics.CGPoint(28.39f, 38.88f));
            path10Path.AddCurveToPoint(new CoreGraphics.CGPoint(28.69f, 39f), new CoreGraphics.CGPoint(28.55f, 38.93f), new CoreGraphics.CGPoint(28.62f, 38.96f));
            path10Path.AddCurveToPoint(new CoreGraphics.CGPoint(29.09f, 39.22f), new CoreGraphics.CGPoint(28.82f, 39.06f), new CoreGraphics.CGPoint(28.95f, 39.14f));
            path10Path.AddCurveToPoint(new CoreGraphics.CGPoint(30.05f, 39.92f), new CoreGraphics.CGPoint(29.36f, 39.4f), new CoreGraphics.CGPoint(29.69f, 39.64f));
            path10Path.AddCurveToPoint(new CoreGraphics.CGPoint(32.51f, 42.27f), new CoreGraphics.CGPoint(30.78f, 40.5f), new CoreGraphics.CGPoint(31.67f, 41.31f));
            path10Path.AddCurveToPoint(new CoreGraphics.CGPoint(34.72f, 45.59f), new CoreGraphics.CGPoint(33.35f, 43.23f), new CoreGraphics.CGPoint(34.17f, 44.37f));
            path10Path.AddCurveToPoint(new CoreGraphics.CGPoint(35.27f, 49.61f), new CoreGraphics.CGPoint(35.27f, 46.82f), new CoreGraphics.CGPoint(35.58f, 48.2f));
            path10Path.AddCurveToPoint(new CoreGraphics.CGPoint(33.99f, 50.44f), new CoreGraphics.CGPoint(35.15f, 50.19f), new CoreGraphics.CGPoint(34.58f, 50.56f));
            path10Path.AddCurveToPoint(new CoreGraphics.CGPoint(33.16f, 49.15f), new CoreGraphics.CGPoint(33.41f, 50.31f), new CoreGraphics.CGPoint(33.04f, 49.74f));
            path10Path.AddCurveToPoint(new CoreGraphics.CGPoint(32.75f, 46.47f), new CoreGraphics.CGPoint(33.34f, 48.34f), new CoreGraphics.CGPoint(33.18f, 47.44f));
            path10Path.AddCurveToPoint(new CoreGraphics.CGPoint(30.89f, 43.7f), new CoreGraphics.CGPoint(32.32f, 45.51f), new CoreGraphics.CGPoint(31.64f, 44.56f));
            path10Path.AddCurveToPoint(new CoreGraphics.CGPoint(28.71f, 41.61f), new CoreGraphics.CGPoint(30.14f, 42.84f), new CoreGraphics.CGPoint(29.34f, 42.12f));
            path10Path.AddCurveToPoint(new CoreGraphics.CGPoint(27.93f, 41.05f), new CoreGraphics.CGPoint(28.39f, 41.36f), new CoreGraphics.CGPoint(28.12f, 41.17f));
            path10Path.AddCurveToPoint(new CoreGraphics.CGPoint(27.78f, 40.96f), new CoreGraphics.CGPoint(27.86f, 41f), new CoreGraphics.CGPoint(27.81f, 40.97f));
            path10Path.ClosePath();
            path10Path.UsesEvenOddFillRule = true;
            darkBlue.SetFill();
			path10Path.Fill();
			// Counterpart strip curving from the apex down and to the left, ending near (25,
			// 52.6).
			UIKit.UIBezierPath path11Path = new UIKit.UIBezierPath();
            path11Path.MoveTo(new CoreGraphics.CGPoint(27.43f, 41.16f));
            path11Path.AddCurveToPoint(new CoreGraphics.CGPoint(27.76f, 39.87f), new CoreGraphics.CGPoint(27.81f, 40.87f), new CoreGraphics.CGPoint(27.96f, 40.34f));
            path11Path.AddCurveToPoint(new CoreGraphics.CGPoint(26.33f, 39.32f), new CoreGraphics.CGPoint(27.52f, 39.33f), new CoreGraphics.CGPoint(26.88f, 39.08f));
            path11Path.AddCurveToPoint(new CoreGraphics.CGPoint(25.98f, 39.55f), new CoreGraphics.CGPoint(26.16f, 39.4f), new CoreGraphics.CGPoint(26.04f, 39.5f));
            path11Path.AddCurveToPoint(new CoreGraphics.CGPoint(25.81f, 39.73f), new CoreGraphics.CGPoint(25.92f, 39.61f), new CoreGraphics.CGPoint(25.86f, 39.68f));
            path11Path.AddCurveToPoint(new CoreGraphics.CGPoint(25.53f, 40.1f), new CoreGraphics.CGPoint(25.72f, 39.84f), new CoreGraphics.CGPoint(25.62f, 39.97f));
            path11Path.AddCurveToPoint(new CoreGraphics.CGPoint(24.92f, 41.15f), new CoreGraphics.CGPoint(25.35f, 40.38f), new CoreGraphics.CGPoint(25.14f, 40.73f));
            path11Path.AddCurveToPoint(new CoreGraphics.CGPoint(23.57f, 44.35f), new CoreGraphics.CGPoint(24.48f, 41.98f), new CoreGraphics.CGPoint(23.97f, 43.1f));
            path11Path.AddCurveToPoint(new CoreGraphics.CGPoint(22.83f, 48.35f), new CoreGraphics.CGPoint(23.17f, 45.58f), new CoreGraphics.CGPoint(22.86f, 46.98f));
            path11Path.AddCurveToPoint(new CoreGraphics.CGPoint(23.87f, 52.34f), new CoreGraphics.CGPoint(22.8f, 49.72f), new CoreGraphics.CGPoint(23.06f, 51.14f));
            path11Path.AddCurveToPoint(new CoreGraphics.CGPoint(25.37f, 52.62f), new CoreGraphics.CGPoint(24.21f, 52.83f), new CoreGraphics.CGPoint(24.88f, 52.96f));
            path11Path.AddCurveToPoint(new CoreGraphics.CGPoint(25.66f, 51.12f), new CoreGraphics.CGPoint(25.87f, 52.29f), new CoreGraphics.CGPoint(25.99f, 51.62f));
            path11Path.AddCurveToPoint(new CoreGraphics.CGPoint(24.99f, 48.4f), new CoreGraphics.CGPoint(25.18f, 50.42f), new CoreGraphics.CGPoint(24.97f, 49.49f));
            path11Path.AddCurveToPoint(new CoreGraphics.CGPoint(25.63f, 45.01f), new CoreGraphics.CGPoint(25.01f, 47.3f), new CoreGraphics.CGPoint(25.27f, 46.12f));
            path11Path.AddCurveToPoint(new CoreGraphics.CGPoint(26.83f, 42.16f), new CoreGraphics.CGPoint(25.99f, 43.9f), new CoreGraphics.CGPoint(26.44f, 42.89f));
            path11Path.AddCurveToPoint(new CoreGraphics.CGPoint(27.32f, 41.31f), new CoreGraphics.CGPoint(27.02f, 41.79f), new CoreGraphics.CGPoint(27.19f, 41.5f));
            path11Path.AddCurveToPoint(new CoreGraphics.CGPoint(27.43f, 41.16f), new CoreGraphics.CGPoint(27.37f, 41.24f), new CoreGraphics.CGPoint(27.41f, 41.19f));
            path11Path.ClosePath();
            path11Path.UsesEvenOddFillRule = true;
            darkBlue.SetFill();
			path11Path.Fill();
			// Pole: a 2.15×18.3 rectangle centred on the origin, moved to (31.5, 59.76) and tilted
			// −15.2°, which stands it about square to the dome's 15° base. Its top end (0, −9.15)
			// maps to (31.5 − 9.15·sin15.2°, 59.76 − 9.15·cos15.2°) ≈ (29.1, 50.93). That point
			// lies on the base line, whose y at x 29.1 is 53.97 − 0.268 × 11.29 ≈ 50.95.
			context.SaveState();
            context.TranslateCTM((nfloat)31.5f, (nfloat)59.76f);
            context.RotateCTM((nfloat)(-15.2f) * NMath.PI / (nfloat)180f);
            UIKit.UIBezierPath rectangle18Path = UIKit.UIBezierPath.FromRoundedRect(new CoreGraphics.CGRect(-1.07f, -9.15f, 2.15f, 18.3f), 1f);
            darkBlue.SetFill();
			rectangle18Path.Fill();
			context.RestoreState();
			// Long, thin, curved dark shape from x 35.11 to 84.72, around y 63..70 and rising
			// toward its left end, drawn as one closed outline.
			UIKit.UIBezierPath path5Path = new UIKit.UIBezierPath();
            path5Path.MoveTo(new CoreGraphics.CGPoint(59.32f, 65.32f));
            path5Path.AddCurveToPoint(new CoreGraphics.CGPoint(36.25f, 65.13f), new CoreGraphics.CGPoint(50.36f, 64.72f), new CoreGraphics.CGPoint(41.58f, 64.84f));
            path5Path.AddCurveToPoint(new CoreGraphics.CGPoint(35.11f, 64.11f), new CoreGraphics.CGPoint(35.65f, 65.16f), new CoreGraphics.CGPoint(35.15f, 64.71f));
            path5Path.AddCurveToPoint(new CoreGraphics.CGPoint(36.13f, 62.97f), new CoreGraphics.CGPoint(35.08f, 63.51f), new CoreGraphics.CGPoint(35.54f, 63.01f));
            path5Path.AddCurveToPoint(new CoreGraphics.CGPoint(59.46f, 63.16f), new CoreGraphics.CGPoint(41.54f, 62.68f), new CoreGraphics.CGPoint(50.4f, 62.56f));
            path5Path.AddCurveToPoint(new CoreGraphics.CGPoint(84.15f, 67.76f), new CoreGraphics.CGPoint(68.49f, 63.76f), new CoreGraphics.CGPoint(77.84f, 65.09f));
            path5Path.AddCurveToPoint(new CoreGraphics.CGPoint(84.72f, 69.17f), new CoreGraphics.CGPoint(84.7f, 67.99f), new CoreGraphics.CGPoint(84.96f, 68.62f));
            path5Path.AddCurveToPoint(new CoreGraphics.CGPoint(83.31f, 69.75f), new CoreGraphics.CGPoint(84.49f, 69.72f), new CoreGraphics.CGPoint(83.86f, 69.98f));
            path5Path.AddCurveToPoint(new CoreGraphics.CGPoint(59.32f, 65.32f), new CoreGraphics.CGPoint(77.36f, 67.23f), new CoreGraphics.CGPoint(68.31f, 65.92f));
            path5Path.ClosePath();
            path5Path.UsesEvenOddFillRule = true;
            darkBlue.SetFill();
			path5Path.Fill();
			// Shorter strip from x 7.21 to 31, around y 63.6..69.2. The gap from 31 to 35.11
			// leaves room for the pole. At y 64 the pole's centreline is at x ≈ 29.1 + 0.262 ×
			// 13.54 ≈ 32.65, so the pole's 2.15 width spans about 31.6 to 33.7.
			UIKit.UIBezierPath path6Path = new UIKit.UIBezierPath();
            path6Path.MoveTo(new CoreGraphics.CGPoint(31f, 64.59f));
            path6Path.AddCurveToPoint(new CoreGraphics.CGPoint(30f, 65.74f), new CoreGraphics.CGPoint(31.04f, 65.18f), new CoreGraphics.CGPoint(30.6f, 65.7f));
            path6Path.AddCurveToPoint(new CoreGraphics.CGPoint(8.48f, 69.06f), new CoreGraphics.CGPoint(23.34f, 66.21f), new CoreGraphics.CGPoint(13.7f, 67.99f));
            path6Path.AddCurveToPoint(new CoreGraphics.CGPoint(7.21f, 68.22f), new CoreGraphics.CGPoint(7.9f, 69.18f), new CoreGraphics.CGPoint(7.33f, 68.8f));
            path6Path.AddCurveToPoint(new CoreGraphics.CGPoint(8.05f, 66.94f), new CoreGraphics.CGPoint(7.09f, 67.63f), new CoreGraphics.CGPoint(7.47f, 67.06f));
            path6Path.AddCurveToPoint(new CoreGraphics.CGPoint(29.85f, 63.59f), new CoreGraphics.CGPoint(13.27f, 65.88f), new CoreGraphics.CGPoint(23.03f, 64.07f));
            path6Path.AddCurveToPoint(new CoreGraphics.CGPoint(31f, 64.59f), new CoreGraphics.CGPoint(30.44f, 63.54f), new CoreGraphics.CGPoint(30.96f, 63.99f));
            path6Path.ClosePath();
            path6Path.UsesEvenOddFillRule = true;
            darkBlue.SetFill();
			path6Path.Fill();
			// Closes the group begun after the second save, and this is where the grouped image is
			// composited. It must come before that save's RestoreState so the layer and state
			// nesting stay matched.
			context.EndTransparencyLayer();
            // Removes the clip and the fill colour set during drawing, returning to the state
            // after the translate and scale.
            context.RestoreState();
            // Brings back the caller's original transform; from here the context is as the caller
            // left it.
            context.RestoreState();
        }
    }
}
