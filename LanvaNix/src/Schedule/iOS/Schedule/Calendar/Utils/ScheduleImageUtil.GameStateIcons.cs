/*
 * Draws small vector icons into whichever UIKit graphics context is current, so callers must
 * invoke them inside a drawing pass such as a view's Draw or an image context. Each framed method
 * saves the context state, maps its fixed design canvas onto the target frame with
 * ResizingBehaviorApply, translates and scales the coordinate system, fills one path, and then
 * restores the state. The parameterless overloads pass their design-size frame with AspectFit, so
 * the icon is drawn at natural size at the origin.
 */
using Foundation;
using CoreGraphics;
using UIKit;
using ObjCRuntime;
using System;

namespace Schedule.iOS.Schedule.Calendar.Utils
{
    public partial class ScheduleImageUtil : NSObject
    {
        /// <summary>
        /// Fills a single 7-point oval inside a 12 by 12 design canvas, scaled into targetFrame
        /// according to resizing.
        /// </summary>
        public static void DrawIc_in_progress(CGRect targetFrame, ScheduleImageUtil.ResizingBehavior resizing)
        {
            //// Get Context
            CGContext context = UIGraphics.GetCurrentContext();
            // The translate, scale and fill color below change the shared context, and the
            // matching RestoreState undoes them so later drawing by the caller is not shifted,
            // scaled or recolored.
            context.SaveState();

            //// Resize to Target Frame
            CGRect ic_in_progressBounds = ScheduleImageUtil.ResizingBehaviorApply(resizing, new CGRect(0, 0, 12, 12), targetFrame);
            context.TranslateCTM(ic_in_progressBounds.X, ic_in_progressBounds.Y);
            // X and Y are scaled separately, so bounds that are not square distort the oval into
            // an ellipse.
            context.ScaleCTM(ic_in_progressBounds.Width / (nfloat)12, ic_in_progressBounds.Height / (nfloat)12);

            //// Oval Drawing
            var ovalPath = UIBezierPath.FromOval(new CGRect(2.5f, 2f, 7f, 7f));
            // SetFill sets the fill color of the current context, and Fill on the next line uses
            // it; alpha 1 makes the fill fully opaque.
            UIColor.FromRGBA((nfloat)0.196, (nfloat)0.843, (nfloat)0.294, (nfloat)1).SetFill();
            ovalPath.Fill();

            context.RestoreState();
        }

        /// <summary>This method calls down to ic_watch_live(frame: CGRect, resizing: ResizingBehavior)
        /// with predefined initial parameters
        /// </summary>
        public static void DrawIc_watch_live()
        {
            // Uses the 20 by 20 design canvas itself as the frame, so the icon is drawn at its
            // natural size.
            ScheduleImageUtil.DrawIc_watch_live(
                new CGRect(0, 0, 20, 20),
                ScheduleImageUtil.ResizingBehavior.AspectFit
            );
        }

        /// <summary>
        /// Fills a white 7-point oval placed in a 20 by 20 design canvas, scaled into targetFrame.
        /// </summary>
        public static void DrawIc_watch_live(CGRect targetFrame, ScheduleImageUtil.ResizingBehavior resizing)
        {
            //// Get Context
            CGContext context = UIGraphics.GetCurrentContext();
            context.SaveState();

            //// Resize to Target Frame
            CGRect ic_watch_liveBounds = ScheduleImageUtil.ResizingBehaviorApply(resizing, new CGRect(0, 0, 20, 20), targetFrame);
            context.TranslateCTM(ic_watch_liveBounds.X, ic_watch_liveBounds.Y);
            // The divisor must stay equal to the canvas size passed to ResizingBehaviorApply
            // above, or the icon will overflow or underfill the target bounds.
            context.ScaleCTM(ic_watch_liveBounds.Width / (nfloat)20, ic_watch_liveBounds.Height / (nfloat)20);

            //// Oval Drawing
            var ovalPath = UIBezierPath.FromOval(new CGRect(2.5f, 2f, 7f, 7f));
            UIColor.White.SetFill();
            ovalPath.Fill();

            context.RestoreState();
        }

        /// <summary>This method calls down to ic_final(frame: CGRect, resizing: ResizingBehavior)
        /// with predefined initial parameters
        /// </summary>
        public static void DrawIc_final()
        {
            // Draws at the 12 by 12 design size with AspectFit.
            ScheduleImageUtil.DrawIc_final(
                new CGRect(0, 0, 12, 12),
                ScheduleImageUtil.ResizingBehavior.AspectFit
            );
        }

        public static void DrawIc_final(CGRect targetFrame, ScheduleImageUtil.ResizingBehavior resizing)
        {
            //// Get Context
            CGContext context = UIGraphics.GetCurrentContext();
            context.SaveState();

            //// Resize to Target Frame
            CGRect ic_finalBounds = ScheduleImageUtil.ResizingBehaviorApply(resizing, new CGRect(0, 0, 12, 12), targetFrame);
            context.TranslateCTM(ic_finalBounds.X, ic_finalBounds.Y);
            context.ScaleCTM(ic_finalBounds.Width / (nfloat)12, ic_finalBounds.Height / (nfloat)12);

            //// Oval Drawing
            var ovalPath = UIBezierPath.FromOval(new CGRect(2.5f, 2.5f, 7f, 7f));
            // The oval sits at 2.5 on both axes, so it is centered in the 12-point canvas: 2.5 + 7
            // + 2.5 = 12.
            UIColor.DarkGray.SetFill();
            ovalPath.Fill();

            context.RestoreState();
        }

        /// <summary>This method calls down to ic_back(frame: CGRect, resizing: ResizingBehavior)
        /// with predefined initial parameters
        /// </summary>
        public static void DrawIc_back()
        {
            ScheduleImageUtil.DrawIc_back(
                new CGRect(0, 0, 30, 50),
                ScheduleImageUtil.ResizingBehavior.AspectFit
            );
        }

        /// <summary>
        /// Fills a black chevron that points left, drawn on a 30 by 50 canvas that is taller than
        /// it is wide.
        /// </summary>
        public static void DrawIc_back(CGRect targetFrame, ScheduleImageUtil.ResizingBehavior resizing)
        {
            //// Get Context
            CGContext context = UIGraphics.GetCurrentContext();
            context.SaveState();

            //// Resize to Target Frame
            CGRect ic_backBounds = ScheduleImageUtil.ResizingBehaviorApply(resizing, new CGRect(0, 0, 30, 50), targetFrame);
            context.TranslateCTM(ic_backBounds.X, ic_backBounds.Y);
            // Width is divided by 30 and height by 50, so bounds with a different aspect ratio
            // stretch the chevron unevenly.
            context.ScaleCTM(ic_backBounds.Width / (nfloat)30, ic_backBounds.Height / (nfloat)50);

            //// BezierDrawing
            UIBezierPath bezierPath = new UIBezierPath();
            // The path starts at the left tip (7, 23.5), runs up to the top end near (20.41, 7),
            // comes back in to the inner vertex, and then goes down to the bottom end near (20.41,
            // 40).
            bezierPath.MoveTo(new CGPoint(7f, 23.5f));
            bezierPath.AddCurveToPoint(new CGPoint(7.13f, 22.71f), new CGPoint(7f, 23.22f), new CGPoint(7.04f, 22.96f));
            bezierPath.AddCurveToPoint(new CGPoint(7.51f, 22.03f), new CGPoint(7.21f, 22.47f), new CGPoint(7.34f, 22.24f));
            bezierPath.AddLineTo(new CGPoint(19.32f, 7.58f));
            bezierPath.AddCurveToPoint(new CGPoint(20.41f, 7f), new CGPoint(19.61f, 7.19f), new CGPoint(19.98f, 7f));
            bezierPath.AddCurveToPoint(new CGPoint(21.22f, 7.26f), new CGPoint(20.72f, 7f), new CGPoint(20.99f, 7.09f));
            bezierPath.AddCurveToPoint(new CGPoint(21.79f, 7.95f), new CGPoint(21.46f, 7.43f), new CGPoint(21.64f, 7.66f));
            bezierPath.AddCurveToPoint(new CGPoint(22f, 8.97f), new CGPoint(21.93f, 8.25f), new CGPoint(22f, 8.58f));
            bezierPath.AddCurveToPoint(new CGPoint(21.52f, 10.36f), new CGPoint(22f, 9.5f), new CGPoint(21.84f, 9.96f));
            // The inner vertex at x 10.79 sits on the tip's row, so the chevron is about 3.8
            // points thick where its two arms meet.
            bezierPath.AddLineTo(new CGPoint(10.79f, 23.5f));
            bezierPath.AddLineTo(new CGPoint(21.52f, 36.64f));
            bezierPath.AddCurveToPoint(new CGPoint(22f, 38.03f), new CGPoint(21.84f, 37.04f), new CGPoint(22f, 37.5f));
            bezierPath.AddCurveToPoint(new CGPoint(21.79f, 39.04f), new CGPoint(22f, 38.4f), new CGPoint(21.93f, 38.74f));
            bezierPath.AddCurveToPoint(new CGPoint(21.22f, 39.74f), new CGPoint(21.64f, 39.33f), new CGPoint(21.46f, 39.57f));
            bezierPath.AddCurveToPoint(new CGPoint(20.41f, 40f), new CGPoint(20.99f, 39.91f), new CGPoint(20.72f, 40f));
            bezierPath.AddCurveToPoint(new CGPoint(19.32f, 39.42f), new CGPoint(19.98f, 40f), new CGPoint(19.61f, 39.81f));
            bezierPath.AddLineTo(new CGPoint(7.51f, 24.97f));
            bezierPath.AddCurveToPoint(new CGPoint(7.12f, 24.29f), new CGPoint(7.33f, 24.76f), new CGPoint(7.2f, 24.53f));
            bezierPath.AddCurveToPoint(new CGPoint(7f, 23.5f), new CGPoint(7.04f, 24.04f), new CGPoint(7f, 23.78f));
            // ClosePath joins the last curve back to the tip, which makes the outline a closed
            // shape that Fill can paint.
            bezierPath.ClosePath();
            UIColor.Black.SetFill();
            bezierPath.Fill();

            context.RestoreState();
        }

        /// <summary>This method calls down to time_out(frame: CGRect, resizing: ResizingBehavior)
        /// with predefined initial parameters
        /// </summary>
        public static void DrawTime_out()
        {
            // Passes the 130 by 130 design canvas with AspectFit.
            ScheduleImageUtil.DrawTime_out(
                new CGRect(0, 0, 130, 130),
                ScheduleImageUtil.ResizingBehavior.AspectFit
            );
        }
    }
}
