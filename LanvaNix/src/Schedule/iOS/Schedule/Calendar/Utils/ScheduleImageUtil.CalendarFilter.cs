/*
 * Paints a fixed vector icon into whatever UIKit graphics context is current: a round tinted
 * backdrop, a calendar card with three binding rings, a header band, a grid of six outlined day
 * cells, and a round badge holding three centred bars of shrinking width. All geometry is written
 * in a 92 by 92 design space, and the method maps that space onto the caller's rectangle by asking
 * ResizingBehaviorApply for a resized frame, then translating and scaling the context. Shapes are
 * filled one after another in painter's order, so each later fill covers earlier ones where they
 * overlap, and several outlines use the even-odd rule to leave holes. The context state is saved
 * first and restored last, so the transform and fill colour set here do not leak to the caller.
 */
using Foundation;
using CoreGraphics;
using UIKit;

namespace Schedule.iOS.Schedule.Calendar.Utils;

public partial class ScheduleImageUtil : NSObject {
        /// <summary>
        /// Draws calendar_filter.
        /// </summary>
        public static void DrawCalendar_filter(CGRect targetFrame, ResizingBehavior resizing  )      
        {
            
            // UIGraphics.GetCurrentContext returns null when no context is current, so this method
            // must run inside a view's Draw override or between UIGraphics.BeginImageContext and
            // UIGraphics.EndImageContext. With null, the SaveState call on the next line throws
            // NullReferenceException.
            CGContext context = UIGraphics.GetCurrentContext ();
            // Pushes a copy of the graphics state, including the transform and fill colour. It is
            // balanced by the RestoreState at the end of the method, and the two calls must stay
            // paired or the caller's later drawing would inherit the scaling set below.
            context.SaveState ();
                       
            //// Resize to Target Frame
            CGRect calendar_filterBounds = new CGRect(0, 0, 92, 92);
            // Every coordinate below is written for this 92 by 92 canvas. ResizingBehaviorApply
            // receives the resizing mode, this canvas and the caller's rectangle, and the
            // rectangle it returns is what the next two lines map the canvas onto.
            CGRect resizedFrame = ResizingBehaviorApply (resizing, calendar_filterBounds, targetFrame);
            // Moves the canvas origin to the resized frame's origin. Because the canvas starts at
            // (0, 0), the subtraction leaves the offset equal to the frame's own origin, so for a
            // resized frame at (10, 20) the icon's point (0, 0) lands at (10, 20). Translating
            // before scaling means this offset is applied in the caller's unscaled units.
            context.TranslateCTM (resizedFrame.X - calendar_filterBounds.X, resizedFrame.Y - calendar_filterBounds.Y);
            // Scales each axis on its own, so a resized frame of 46 by 46 gives factors of 0.5 and
            // the backdrop's 86.4 diameter becomes 43.2 points. A frame whose width and height
            // differ stretches the icon unevenly, and a zero width or height collapses every shape
            // to nothing visible.
            context.ScaleCTM (resizedFrame.Width / 92, resizedFrame.Height / 92);
            
            //// Colors
            UIColor white = UIColor.FromRGBA (1.000F, 1.000F, 1.000F, 1.000F);
            // Components are fractions from 0 to 1, and every colour is fully opaque. Names are
            // not a guide to use: calendartopColor fills every dark outline and bar, while
            // clockTintColor fills both the header band and the round badge.
            UIColor backgroundColor = UIColor.FromRGBA (0.780F, 0.906F, 0.953F, 1.000F);
            UIColor days = UIColor.FromRGBA (0.878F, 0.945F, 0.980F, 1.000F);
            UIColor calendartopColor = UIColor.FromRGBA (0.000F, 0.278F, 0.486F, 1.000F);
            UIColor clockTintColor = UIColor.FromRGBA (0.976F, 0.773F, 0.659F, 1.000F);
            // shadowColor fills the strip just under the header and the crescent inside the badge.
            UIColor shadowColor = UIColor.FromRGBA (0.969F, 0.663F, 0.490F, 1.000F);
            
            //// Background Drawing
            UIBezierPath backgroundPath = UIBezierPath.FromOval (new CGRect (3.0F, 3.0F, 86.4F, 86.4F));
            // SetFill stores the colour in the context's state, and it applies to every Fill after
            // it until the next SetFill. Each block below sets its own colour right before
            // filling, so a block can be moved without picking up a neighbour's colour.
            backgroundColor.SetFill ();
            // The backdrop circle spans 3 to 89.4 on both axes, leaving a 3-unit margin at the top
            // left and 2.6 at the bottom right of the canvas. It is painted first so every other
            // shape sits on top of it.
            backgroundPath.Fill ();
            
            
            //// Border bottom of card
            UIBezierPath borderbottomofcardPath = UIBezierPath.FromRoundedRect (new CGRect (4.1F, 16.35F, 84.3F, 59.95F), 4.4F);
            // The white card body is 84.3 wide and 59.95 tall with 4.4 corners, running from y
            // 16.35 to about 76.3, and it covers the middle of the backdrop circle.
            white.SetFill ();
            borderbottomofcardPath.Fill ();
            
            
            //// Rectangle Drawing
            UIBezierPath rectanglePath = UIBezierPath.FromRect (new CGRect (16.48F, 10.22F, 4.95F, 9.8F));
            // Three identical white posts, 4.95 wide and 9.8 tall, start at x 16.48, 42.52 and
            // 68.53, about 26 units apart. They reach above the card's top edge and are later
            // overlaid by the capsule rings at the same spots.
            white.SetFill ();
            rectanglePath.Fill ();
            
            
            //// Rectangle 2 Drawing
            UIBezierPath rectangle2Path = UIBezierPath.FromRect (new CGRect (42.52F, 10.22F, 4.95F, 9.8F));
            white.SetFill ();
            rectangle2Path.Fill ();
            
            
            //// Rectangle 3 Drawing
            UIBezierPath rectangle3Path = UIBezierPath.FromRect (new CGRect (68.53F, 10.22F, 4.95F, 9.8F));
            white.SetFill ();
            rectangle3Path.Fill ();
            
            
            //// Calendar Drawing
            UIBezierPath calendarPath = new UIBezierPath ();
            // A closed curved region in the pale days colour along the card's left and bottom
            // sides, from x 3.5 to 36.76 and y about 27 to 77. It is filled before the outlines
            // and cells so those cover its edges.
            calendarPath.MoveTo (new CGPoint (17.34F, 45.47F));
            calendarPath.AddCurveToPoint (new CGPoint (14.53F, 27.11F), new CGPoint (25.11F, 35.61F), new CGPoint (15.88F, 28.39F));
            // The straight segments follow the card's left edge near x 3.5 to 4 and its bottom at
            // y 77.09; the curves then swing back up through the interior to the start point.
            calendarPath.AddLineTo (new CGPoint (3.5F, 27.11F));
            calendarPath.AddLineTo (new CGPoint (4.02F, 73.26F));
            calendarPath.AddLineTo (new CGPoint (5.58F, 76.13F));
            calendarPath.AddLineTo (new CGPoint (7.76F, 77.09F));
            calendarPath.AddLineTo (new CGPoint (29.61F, 77.09F));
            calendarPath.AddLineTo (new CGPoint (36.76F, 77.09F));
            calendarPath.AddCurveToPoint (new CGPoint (21.99F, 72.62F), new CGPoint (36.76F, 77.09F), new CGPoint (34.79F, 69.11F));
            calendarPath.AddCurveToPoint (new CGPoint (17.34F, 45.47F), new CGPoint (13.22F, 75.03F), new CGPoint (8.72F, 56.39F));
            calendarPath.ClosePath ();
            days.SetFill ();
            calendarPath.Fill ();
            
            
            //// calendartop
            UIBezierPath calendartopPath = new UIBezierPath ();
            // The header band across the card top, from y 16.25 to 26.79 and x 3.89 to 88.64. It
            // is filled after the card body, so it replaces the white in that strip.
            calendartopPath.MoveTo (new CGPoint (88.64F, 26.79F));
            calendartopPath.AddLineTo (new CGPoint (3.89F, 26.79F));
            calendartopPath.AddCurveToPoint (new CGPoint (3.89F, 21.21F), new CGPoint (3.71F, 26.79F), new CGPoint (3.45F, 25.68F));
            calendartopPath.AddCurveToPoint (new CGPoint (8.23F, 16.25F), new CGPoint (4.32F, 16.75F), new CGPoint (6.96F, 16.05F));
            calendartopPath.AddLineTo (new CGPoint (84.15F, 16.25F));
            calendartopPath.AddCurveToPoint (new CGPoint (88.64F, 26.79F), new CGPoint (88.86F, 16.25F), new CGPoint (89.11F, 23.28F));
            calendartopPath.ClosePath ();
            // Uses clockTintColor, the same colour later used for the badge disc.
            clockTintColor.SetFill ();
            calendartopPath.Fill ();
            
            
            //// calendartopShadow
            UIBezierPath calendartopShadowPath = new UIBezierPath ();
            // A darker strip along the header's lower edge, roughly y 22.3 to 27 and x 4.08 to
            // 88.46. It must be filled after the header band, or the band would paint over it.
            calendartopShadowPath.MoveTo (new CGPoint (10.32F, 22.33F));
            calendartopShadowPath.AddCurveToPoint (new CGPoint (6.46F, 17.19F), new CGPoint (7.38F, 20.39F), new CGPoint (7.71F, 17.92F));
            calendartopShadowPath.AddLineTo (new CGPoint (4.08F, 19.85F));
            calendartopShadowPath.AddLineTo (new CGPoint (4.08F, 27.0F));
            calendartopShadowPath.AddLineTo (new CGPoint (88.46F, 27.0F));
            calendartopShadowPath.AddLineTo (new CGPoint (88.46F, 23.59F));
            calendartopShadowPath.AddCurveToPoint (new CGPoint (10.32F, 22.33F), new CGPoint (63.02F, 23.59F), new CGPoint (13.07F, 24.15F));
            calendartopShadowPath.ClosePath ();
            shadowColor.SetFill ();
            calendartopShadowPath.Fill ();
            
            
            //// Rectangle 2 Drawing
            UIBezierPath rectangle2Path1 = UIBezierPath.FromRoundedRect (new CGRect (15.52F, 9.02F, 7.45F, 13.45F), 3.73F);
            white.SetFill ();
            rectangle2Path1.Fill ();
            
            
            //// Path Drawing
            UIBezierPath path1 = new UIBezierPath ();
            // Builds two closed capsule contours in one path: an inner one from x 17.7 to 20.82
            // and an outer one from 15.54 to 22.98. Keeping both in the same path lets the fill
            // rule set below treat them together.
            path1.MoveTo (new CGPoint (20.82F, 18.73F));
            path1.AddLineTo (new CGPoint (20.82F, 12.72F));
            path1.AddCurveToPoint (new CGPoint (19.26F, 11.16F), new CGPoint (20.82F, 11.86F), new CGPoint (20.12F, 11.16F));
            path1.AddCurveToPoint (new CGPoint (17.7F, 12.72F), new CGPoint (18.4F, 11.16F), new CGPoint (17.7F, 11.86F));
            path1.AddLineTo (new CGPoint (17.7F, 18.73F));
            path1.AddCurveToPoint (new CGPoint (19.26F, 20.29F), new CGPoint (17.7F, 19.6F), new CGPoint (18.4F, 20.29F));
            path1.AddCurveToPoint (new CGPoint (20.82F, 18.73F), new CGPoint (20.12F, 20.29F), new CGPoint (20.82F, 19.6F));
            path1.ClosePath ();
            // MoveTo opens a new subpath for the outer capsule; without it the first curve would
            // start from the inner contour's start point and join the two contours with an extra
            // edge.
            path1.MoveTo (new CGPoint (19.26F, 9.0F));
            path1.AddCurveToPoint (new CGPoint (15.54F, 12.72F), new CGPoint (17.21F, 9.0F), new CGPoint (15.54F, 10.66F));
            path1.AddLineTo (new CGPoint (15.54F, 18.73F));
            path1.AddCurveToPoint (new CGPoint (19.26F, 22.45F), new CGPoint (15.54F, 20.79F), new CGPoint (17.21F, 22.45F));
            path1.AddCurveToPoint (new CGPoint (22.98F, 18.73F), new CGPoint (21.32F, 22.45F), new CGPoint (22.98F, 20.79F));
            path1.AddLineTo (new CGPoint (22.98F, 12.72F));
            path1.AddCurveToPoint (new CGPoint (19.26F, 9.0F), new CGPoint (22.98F, 10.66F), new CGPoint (21.32F, 9.0F));
            path1.ClosePath ();
            // Under the even-odd rule a point is filled only when a ray from it crosses an odd
            // number of contours. The point (19.26, 15) is inside both capsules, two crossings, so
            // it stays white; (16.5, 15) is inside only the outer one, one crossing, so it is
            // painted. The result is a ring about 2.16 thick. Both contours wind the same way, so
            // the default non-zero rule would fill a solid capsule instead.
            path1.UsesEvenOddFillRule = true;
            calendartopColor.SetFill ();
            path1.Fill ();
            
            
            //// Rectangle 3 Drawing
            UIBezierPath rectangle3Path1 = UIBezierPath.FromRoundedRect (new CGRect (41.27F, 9.02F, 7.45F, 13.45F), 3.73F);
            white.SetFill ();
            rectangle3Path1.Fill ();
            
            
            //// Path 2 Drawing
            UIBezierPath path2 = new UIBezierPath ();
            path2.MoveTo (new CGPoint (46.55F, 18.73F));
            path2.AddLineTo (new CGPoint (46.55F, 12.72F));
            path2.AddCurveToPoint (new CGPoint (44.99F, 11.16F), new CGPoint (46.55F, 11.86F), new CGPoint (45.85F, 11.16F));
            path2.AddCurveToPoint (new CGPoint (43.43F, 12.72F), new CGPoint (44.13F, 11.16F), new CGPoint (43.43F, 11.86F));
            path2.AddLineTo (new CGPoint (43.43F, 18.73F));
            path2.AddCurveToPoint (new CGPoint (44.99F, 20.29F), new CGPoint (43.43F, 19.6F), new CGPoint (44.13F, 20.29F));
            path2.AddCurveToPoint (new CGPoint (46.55F, 18.73F), new CGPoint (45.85F, 20.29F), new CGPoint (46.55F, 19.6F));
            path2.ClosePath ();
            path2.MoveTo (new CGPoint (44.99F, 9.0F));
            path2.AddCurveToPoint (new CGPoint (41.27F, 12.72F), new CGPoint (42.93F, 9.0F), new CGPoint (41.27F, 10.66F));
            path2.AddLineTo (new CGPoint (41.27F, 18.73F));
            path2.AddCurveToPoint (new CGPoint (44.99F, 22.45F), new CGPoint (41.27F, 20.79F), new CGPoint (42.93F, 22.45F));
            path2.AddCurveToPoint (new CGPoint (48.71F, 18.73F), new CGPoint (47.04F, 22.45F), new CGPoint (48.71F, 20.79F));
            path2.AddLineTo (new CGPoint (48.71F, 12.72F));
            path2.AddCurveToPoint (new CGPoint (44.99F, 9.0F), new CGPoint (48.71F, 10.66F), new CGPoint (47.04F, 9.0F));
            path2.ClosePath ();
            path2.UsesEvenOddFillRule = true;
            calendartopColor.SetFill ();
            path2.Fill ();
            
            
            //// Rectangle 4 Drawing
            UIBezierPath rectangle4Path = UIBezierPath.FromRoundedRect (new CGRect (67.28F, 9.02F, 7.45F, 13.45F), 3.73F);
            white.SetFill ();
            rectangle4Path.Fill ();
            
            
            //// Path 3 Drawing
            UIBezierPath path3 = new UIBezierPath ();
            path3.MoveTo (new CGPoint (72.58F, 18.73F));
            path3.AddLineTo (new CGPoint (72.58F, 12.72F));
            path3.AddCurveToPoint (new CGPoint (71.02F, 11.16F), new CGPoint (72.58F, 11.86F), new CGPoint (71.88F, 11.16F));
            path3.AddCurveToPoint (new CGPoint (69.46F, 12.72F), new CGPoint (70.16F, 11.16F), new CGPoint (69.46F, 11.86F));
            path3.AddLineTo (new CGPoint (69.46F, 18.73F));
            path3.AddCurveToPoint (new CGPoint (71.02F, 20.29F), new CGPoint (69.46F, 19.6F), new CGPoint (70.16F, 20.29F));
            path3.AddCurveToPoint (new CGPoint (72.58F, 18.73F), new CGPoint (71.88F, 20.29F), new CGPoint (72.58F, 19.6F));
            path3.ClosePath ();
            path3.MoveTo (new CGPoint (71.02F, 9.0F));
            path3.AddCurveToPoint (new CGPoint (67.3F, 12.72F), new CGPoint (68.96F, 9.0F), new CGPoint (67.3F, 10.66F));
            path3.AddLineTo (new CGPoint (67.3F, 18.73F));
            path3.AddCurveToPoint (new CGPoint (71.02F, 22.45F), new CGPoint (67.3F, 20.79F), new CGPoint (68.96F, 22.45F));
            path3.AddCurveToPoint (new CGPoint (74.74F, 18.73F), new CGPoint (73.07F, 22.45F), new CGPoint (74.74F, 20.79F));
            path3.AddLineTo (new CGPoint (74.74F, 12.72F));
            path3.AddCurveToPoint (new CGPoint (71.02F, 9.0F), new CGPoint (74.74F, 10.66F), new CGPoint (73.07F, 9.0F));
            path3.ClosePath ();
            path3.UsesEvenOddFillRule = true;
            calendartopColor.SetFill ();
            path3.Fill ();
            
            
            //// Path 4 Drawing
            UIBezierPath path4 = new UIBezierPath ();
            // A single thin bar 2.16 units tall, from y 25.92 to 28.08 and x 3 to 85.63 with
            // rounded ends, forming the rule under the header. With only one contour, the even-odd
            // setting fills it exactly as the default rule would.
            path4.MoveTo (new CGPoint (3.0F, 27.0F));
            path4.AddCurveToPoint (new CGPoint (4.08F, 25.92F), new CGPoint (3.0F, 26.4F), new CGPoint (3.48F, 25.92F));
            path4.AddLineTo (new CGPoint (84.55F, 25.92F));
            path4.AddCurveToPoint (new CGPoint (85.63F, 27.0F), new CGPoint (85.14F, 25.92F), new CGPoint (85.63F, 26.4F));
            path4.AddCurveToPoint (new CGPoint (84.55F, 28.08F), new CGPoint (85.63F, 27.59F), new CGPoint (85.14F, 28.08F));
            path4.AddLineTo (new CGPoint (4.08F, 28.08F));
            path4.AddCurveToPoint (new CGPoint (3.0F, 27.0F), new CGPoint (3.48F, 28.08F), new CGPoint (3.0F, 27.59F));
            path4.ClosePath ();
            path4.UsesEvenOddFillRule = true;
            calendartopColor.SetFill ();
            path4.Fill ();
            
            
            //// Path 5 Drawing
            UIBezierPath path5 = new UIBezierPath ();
            // The left half of the card outline, drawn as a filled shape rather than a stroke so
            // it scales with the transform like every other shape. The contour runs along the
            // inner side of the border and returns along the outer side, leaving a band 2.16 wide
            // (x 3 to 5.16 on the left edge). It starts at the top near the first ring at x 16.48,
            // goes down the left edge, and ends along the bottom at x 45.23.
            path5.MoveTo (new CGPoint (8.4F, 17.42F));
            path5.AddCurveToPoint (new CGPoint (5.16F, 20.66F), new CGPoint (6.61F, 17.42F), new CGPoint (5.16F, 18.87F));
            path5.AddLineTo (new CGPoint (5.16F, 71.95F));
            path5.AddCurveToPoint (new CGPoint (8.4F, 75.19F), new CGPoint (5.16F, 73.74F), new CGPoint (6.61F, 75.19F));
            path5.AddLineTo (new CGPoint (44.15F, 75.19F));
            path5.AddCurveToPoint (new CGPoint (45.23F, 76.27F), new CGPoint (44.75F, 75.19F), new CGPoint (45.23F, 75.67F));
            path5.AddCurveToPoint (new CGPoint (44.15F, 77.35F), new CGPoint (45.23F, 76.86F), new CGPoint (44.75F, 77.35F));
            path5.AddLineTo (new CGPoint (8.4F, 77.35F));
            path5.AddCurveToPoint (new CGPoint (3.0F, 71.95F), new CGPoint (5.42F, 77.35F), new CGPoint (3.0F, 74.93F));
            path5.AddLineTo (new CGPoint (3.0F, 20.66F));
            path5.AddCurveToPoint (new CGPoint (8.4F, 15.26F), new CGPoint (3.0F, 17.68F), new CGPoint (5.42F, 15.26F));
            path5.AddLineTo (new CGPoint (16.48F, 15.26F));
            path5.AddCurveToPoint (new CGPoint (17.56F, 16.34F), new CGPoint (17.07F, 15.26F), new CGPoint (17.56F, 15.74F));
            path5.AddCurveToPoint (new CGPoint (16.48F, 17.42F), new CGPoint (17.56F, 16.93F), new CGPoint (17.07F, 17.42F));
            path5.AddLineTo (new CGPoint (8.4F, 17.42F));
            path5.ClosePath ();
            path5.UsesEvenOddFillRule = true;
            calendartopColor.SetFill ();
            path5.Fill ();
            
            
            //// Rectangle 5 Drawing
            UIBezierPath rectangle5Path = UIBezierPath.FromRoundedRect (new CGRect (21.6F, 15.26F, 15.8F, 2.15F), 1.0F);
            calendartopColor.SetFill ();
            rectangle5Path.Fill ();
            
            
            //// Rectangle 6 Drawing
            UIBezierPath rectangle6Path = UIBezierPath.FromRoundedRect (new CGRect (47.6F, 15.26F, 15.8F, 2.15F), 1.0F);
            calendartopColor.SetFill ();
            rectangle6Path.Fill ();
            
            
            //// Path 6 Drawing
            UIBezierPath path6 = new UIBezierPath ();
            // The right half of the outline: from x 73.04 at the top, across to the right edge
            // between x 87.29 and 89.45, down, then curling in along the bottom to x 83.06. The
            // bottom border is left open between x 45.23 and 83.06, the span where the round badge
            // (x 49 to 78.2) is drawn later.
            path6.MoveTo (new CGPoint (84.05F, 17.42F));
            path6.AddCurveToPoint (new CGPoint (87.29F, 20.66F), new CGPoint (85.84F, 17.42F), new CGPoint (87.29F, 18.87F));
            path6.AddLineTo (new CGPoint (87.29F, 69.12F));
            path6.AddCurveToPoint (new CGPoint (86.81F, 73.37F), new CGPoint (87.29F, 70.71F), new CGPoint (87.26F, 72.24F));
            path6.AddCurveToPoint (new CGPoint (85.94F, 74.55F), new CGPoint (86.6F, 73.9F), new CGPoint (86.32F, 74.29F));
            path6.AddCurveToPoint (new CGPoint (84.14F, 75.01F), new CGPoint (85.57F, 74.81F), new CGPoint (85.01F, 75.01F));
            path6.AddCurveToPoint (new CGPoint (83.06F, 76.09F), new CGPoint (83.55F, 75.01F), new CGPoint (83.06F, 75.5F));
            path6.AddCurveToPoint (new CGPoint (84.14F, 77.17F), new CGPoint (83.06F, 76.69F), new CGPoint (83.55F, 77.17F));
            path6.AddCurveToPoint (new CGPoint (87.18F, 76.33F), new CGPoint (85.36F, 77.17F), new CGPoint (86.37F, 76.89F));
            path6.AddCurveToPoint (new CGPoint (88.82F, 74.16F), new CGPoint (87.98F, 75.76F), new CGPoint (88.5F, 74.99F));
            path6.AddCurveToPoint (new CGPoint (89.45F, 69.12F), new CGPoint (89.45F, 72.58F), new CGPoint (89.45F, 70.62F));
            path6.AddLineTo (new CGPoint (89.45F, 20.66F));
            path6.AddCurveToPoint (new CGPoint (84.05F, 15.26F), new CGPoint (89.45F, 17.68F), new CGPoint (87.03F, 15.26F));
            path6.AddLineTo (new CGPoint (74.12F, 15.26F));
            path6.AddCurveToPoint (new CGPoint (73.04F, 16.34F), new CGPoint (73.52F, 15.26F), new CGPoint (73.04F, 15.74F));
            path6.AddCurveToPoint (new CGPoint (74.12F, 17.42F), new CGPoint (73.04F, 16.93F), new CGPoint (73.52F, 17.42F));
            path6.AddLineTo (new CGPoint (84.05F, 17.42F));
            path6.ClosePath ();
            path6.UsesEvenOddFillRule = true;
            calendartopColor.SetFill ();
            path6.Fill ();
            
            
            //// Path 7 Drawing
            UIBezierPath path7 = new UIBezierPath ();
            // Five small highlights in the days colour, one for each day cell except the top-left
            // one. This one sits at x 32 to 41.59 and y about 36 to 44.6, inside the cell frame
            // drawn later at x 31.17 to 42.42. Filling highlights before the frames lets the dark
            // frames cover their edges.
            path7.MoveTo (new CGPoint (37.39F, 41.56F));
            path7.AddCurveToPoint (new CGPoint (34.85F, 35.94F), new CGPoint (34.66F, 42.07F), new CGPoint (34.56F, 38.02F));
            path7.AddLineTo (new CGPoint (32.0F, 36.73F));
            path7.AddLineTo (new CGPoint (32.0F, 41.56F));
            path7.AddLineTo (new CGPoint (32.71F, 44.57F));
            path7.AddLineTo (new CGPoint (39.37F, 44.57F));
            path7.AddLineTo (new CGPoint (41.59F, 42.83F));
            path7.AddCurveToPoint (new CGPoint (37.39F, 41.56F), new CGPoint (41.32F, 42.2F), new CGPoint (40.11F, 41.05F));
            path7.ClosePath ();
            days.SetFill ();
            path7.Fill ();
            
            
            //// Path 8 Drawing
            UIBezierPath path8 = new UIBezierPath ();
            // Highlight for the third cell of the first row, x 51.93 to 61.51: the previous shape
            // moved by about 19.93 right and 0.47 up.
            path8.MoveTo (new CGPoint (57.31F, 41.09F));
            path8.AddCurveToPoint (new CGPoint (54.78F, 35.46F), new CGPoint (54.59F, 41.59F), new CGPoint (54.49F, 37.55F));
            path8.AddLineTo (new CGPoint (51.93F, 36.25F));
            path8.AddLineTo (new CGPoint (51.93F, 41.09F));
            path8.AddLineTo (new CGPoint (52.64F, 44.1F));
            path8.AddLineTo (new CGPoint (59.29F, 44.1F));
            path8.AddLineTo (new CGPoint (61.51F, 42.35F));
            path8.AddCurveToPoint (new CGPoint (57.31F, 41.09F), new CGPoint (61.25F, 41.72F), new CGPoint (60.04F, 40.58F));
            path8.ClosePath ();
            days.SetFill ();
            path8.Fill ();
            
            
            //// Path 9 Drawing
            UIBezierPath path9 = new UIBezierPath ();
            // Highlight for the fourth cell of the first row, x 70.84 to 80.43, again the same
            // shape shifted right.
            path9.MoveTo (new CGPoint (76.23F, 41.68F));
            path9.AddCurveToPoint (new CGPoint (73.69F, 36.06F), new CGPoint (73.5F, 42.19F), new CGPoint (73.4F, 38.14F));
            path9.AddLineTo (new CGPoint (70.84F, 36.85F));
            path9.AddLineTo (new CGPoint (70.84F, 41.68F));
            path9.AddLineTo (new CGPoint (71.55F, 44.69F));
            path9.AddLineTo (new CGPoint (78.21F, 44.69F));
            path9.AddLineTo (new CGPoint (80.43F, 42.95F));
            path9.AddCurveToPoint (new CGPoint (76.23F, 41.68F), new CGPoint (80.16F, 42.32F), new CGPoint (78.95F, 41.17F));
            path9.ClosePath ();
            days.SetFill ();
            path9.Fill ();
            
            
            //// Path 10 Drawing
            UIBezierPath path10 = new UIBezierPath ();
            // Highlights for the two cells of the second row, at x 14.03 and 33.05, placed about
            // 16 units below the first row to match the 16.26 vertical step between cell frames.
            path10.MoveTo (new CGPoint (19.42F, 57.94F));
            path10.AddCurveToPoint (new CGPoint (16.88F, 52.32F), new CGPoint (16.69F, 58.45F), new CGPoint (16.59F, 54.4F));
            path10.AddLineTo (new CGPoint (14.03F, 53.11F));
            path10.AddLineTo (new CGPoint (14.03F, 57.94F));
            path10.AddLineTo (new CGPoint (14.74F, 60.95F));
            path10.AddLineTo (new CGPoint (21.4F, 60.95F));
            path10.AddLineTo (new CGPoint (23.62F, 59.21F));
            path10.AddCurveToPoint (new CGPoint (19.42F, 57.94F), new CGPoint (23.35F, 58.58F), new CGPoint (22.14F, 57.44F));
            path10.ClosePath ();
            days.SetFill ();
            path10.Fill ();
            
            
            //// Path 11 Drawing
            UIBezierPath path11 = new UIBezierPath ();
            path11.MoveTo (new CGPoint (38.43F, 57.15F));
            path11.AddCurveToPoint (new CGPoint (35.9F, 51.52F), new CGPoint (35.71F, 57.66F), new CGPoint (35.61F, 53.61F));
            path11.AddLineTo (new CGPoint (33.05F, 52.32F));
            path11.AddLineTo (new CGPoint (33.05F, 57.15F));
            path11.AddLineTo (new CGPoint (33.76F, 60.16F));
            path11.AddLineTo (new CGPoint (40.41F, 60.16F));
            path11.AddLineTo (new CGPoint (42.63F, 58.42F));
            path11.AddCurveToPoint (new CGPoint (38.43F, 57.15F), new CGPoint (42.37F, 57.78F), new CGPoint (41.16F, 56.64F));
            path11.ClosePath ();
            days.SetFill ();
            path11.Fill ();
            
            
            //// Path 12 Drawing
            UIBezierPath path12 = new UIBezierPath ();
            // First day cell: an outer rounded square from x 12.15 to 23.4 and y 34.75 to 45.88,
            // plus an inner one inset by 2.38 on each side (x 14.53 to 21.03). The even-odd rule
            // set below fills only the band between them, a frame 2.38 thick around an unpainted
            // interior.
            path12.MoveTo (new CGPoint (12.15F, 38.31F));
            path12.AddCurveToPoint (new CGPoint (15.72F, 34.75F), new CGPoint (12.15F, 36.34F), new CGPoint (13.75F, 34.75F));
            path12.AddLineTo (new CGPoint (19.84F, 34.75F));
            path12.AddCurveToPoint (new CGPoint (23.4F, 38.31F), new CGPoint (21.81F, 34.75F), new CGPoint (23.4F, 36.34F));
            path12.AddLineTo (new CGPoint (23.4F, 42.32F));
            path12.AddCurveToPoint (new CGPoint (19.84F, 45.88F), new CGPoint (23.4F, 44.28F), new CGPoint (21.81F, 45.88F));
            path12.AddLineTo (new CGPoint (15.72F, 45.88F));
            path12.AddCurveToPoint (new CGPoint (12.15F, 42.32F), new CGPoint (13.75F, 45.88F), new CGPoint (12.15F, 44.28F));
            path12.AddLineTo (new CGPoint (12.15F, 38.31F));
            path12.ClosePath ();
            path12.MoveTo (new CGPoint (15.72F, 37.12F));
            path12.AddCurveToPoint (new CGPoint (14.53F, 38.31F), new CGPoint (15.06F, 37.12F), new CGPoint (14.53F, 37.66F));
            path12.AddLineTo (new CGPoint (14.53F, 42.32F));
            path12.AddCurveToPoint (new CGPoint (15.72F, 43.5F), new CGPoint (14.53F, 42.97F), new CGPoint (15.06F, 43.5F));
            path12.AddLineTo (new CGPoint (19.84F, 43.5F));
            path12.AddCurveToPoint (new CGPoint (21.03F, 42.32F), new CGPoint (20.49F, 43.5F), new CGPoint (21.03F, 42.97F));
            path12.AddLineTo (new CGPoint (21.03F, 38.31F));
            path12.AddCurveToPoint (new CGPoint (19.84F, 37.12F), new CGPoint (21.03F, 37.66F), new CGPoint (20.49F, 37.12F));
            path12.AddLineTo (new CGPoint (15.72F, 37.12F));
            path12.ClosePath ();
            path12.UsesEvenOddFillRule = true;
            calendartopColor.SetFill ();
            path12.Fill ();
            
            
            //// Path 13 Drawing
            UIBezierPath path13 = new UIBezierPath ();
            // The cell columns start at x 12.15, 31.17, 50.18 and 69.2, a step of about 19.01
            // units. Each cell repeats the first cell's contours moved by that x offset, so
            // changing a cell's size means editing every one of these paths.
            path13.MoveTo (new CGPoint (31.17F, 38.31F));
            path13.AddCurveToPoint (new CGPoint (34.73F, 34.75F), new CGPoint (31.17F, 36.34F), new CGPoint (32.76F, 34.75F));
            path13.AddLineTo (new CGPoint (38.85F, 34.75F));
            path13.AddCurveToPoint (new CGPoint (42.42F, 38.31F), new CGPoint (40.82F, 34.75F), new CGPoint (42.42F, 36.34F));
            path13.AddLineTo (new CGPoint (42.42F, 42.32F));
            path13.AddCurveToPoint (new CGPoint (38.85F, 45.88F), new CGPoint (42.42F, 44.28F), new CGPoint (40.82F, 45.88F));
            path13.AddLineTo (new CGPoint (34.73F, 45.88F));
            path13.AddCurveToPoint (new CGPoint (31.17F, 42.32F), new CGPoint (32.76F, 45.88F), new CGPoint (31.17F, 44.28F));
            path13.AddLineTo (new CGPoint (31.17F, 38.31F));
            path13.ClosePath ();
            path13.MoveTo (new CGPoint (34.73F, 37.12F));
            path13.AddCurveToPoint (new CGPoint (33.54F, 38.31F), new CGPoint (34.08F, 37.12F), new CGPoint (33.54F, 37.66F));
            path13.AddLineTo (new CGPoint (33.54F, 42.32F));
            path13.AddCurveToPoint (new CGPoint (34.73F, 43.5F), new CGPoint (33.54F, 42.97F), new CGPoint (34.08F, 43.5F));
            path13.AddLineTo (new CGPoint (38.85F, 43.5F));
            path13.AddCurveToPoint (new CGPoint (40.04F, 42.32F), new CGPoint (39.51F, 43.5F), new CGPoint (40.04F, 42.97F));
            path13.AddLineTo (new CGPoint (40.04F, 38.31F));
            path13.AddCurveToPoint (new CGPoint (38.85F, 37.12F), new CGPoint (40.04F, 37.66F), new CGPoint (39.51F, 37.12F));
            path13.AddLineTo (new CGPoint (34.73F, 37.12F));
            path13.ClosePath ();
            path13.UsesEvenOddFillRule = true;
            calendartopColor.SetFill ();
            path13.Fill ();
            
            
            //// Path 14 Drawing
            UIBezierPath path14 = new UIBezierPath ();
            path14.MoveTo (new CGPoint (50.18F, 38.31F));
            path14.AddCurveToPoint (new CGPoint (53.75F, 34.75F), new CGPoint (50.18F, 36.34F), new CGPoint (51.78F, 34.75F));
            path14.AddLineTo (new CGPoint (57.87F, 34.75F));
            path14.AddCurveToPoint (new CGPoint (61.43F, 38.31F), new CGPoint (59.84F, 34.75F), new CGPoint (61.43F, 36.34F));
            path14.AddLineTo (new CGPoint (61.43F, 42.32F));
            path14.AddCurveToPoint (new CGPoint (57.87F, 45.88F), new CGPoint (61.43F, 44.28F), new CGPoint (59.84F, 45.88F));
            path14.AddLineTo (new CGPoint (53.75F, 45.88F));
            path14.AddCurveToPoint (new CGPoint (50.18F, 42.32F), new CGPoint (51.78F, 45.88F), new CGPoint (50.18F, 44.28F));
            path14.AddLineTo (new CGPoint (50.18F, 38.31F));
            path14.ClosePath ();
            path14.MoveTo (new CGPoint (53.75F, 37.12F));
            path14.AddCurveToPoint (new CGPoint (52.56F, 38.31F), new CGPoint (53.09F, 37.12F), new CGPoint (52.56F, 37.66F));
            path14.AddLineTo (new CGPoint (52.56F, 42.32F));
            path14.AddCurveToPoint (new CGPoint (53.75F, 43.5F), new CGPoint (52.56F, 42.97F), new CGPoint (53.09F, 43.5F));
            path14.AddLineTo (new CGPoint (57.87F, 43.5F));
            path14.AddCurveToPoint (new CGPoint (59.06F, 42.32F), new CGPoint (58.52F, 43.5F), new CGPoint (59.06F, 42.97F));
            path14.AddLineTo (new CGPoint (59.06F, 38.31F));
            path14.AddCurveToPoint (new CGPoint (57.87F, 37.12F), new CGPoint (59.06F, 37.66F), new CGPoint (58.52F, 37.12F));
            path14.AddLineTo (new CGPoint (53.75F, 37.12F));
            path14.ClosePath ();
            path14.UsesEvenOddFillRule = true;
            calendartopColor.SetFill ();
            path14.Fill ();
            
            
            //// Path 15 Drawing
            UIBezierPath path15 = new UIBezierPath ();
            path15.MoveTo (new CGPoint (69.2F, 38.31F));
            path15.AddCurveToPoint (new CGPoint (72.76F, 34.75F), new CGPoint (69.2F, 36.34F), new CGPoint (70.79F, 34.75F));
            path15.AddLineTo (new CGPoint (76.88F, 34.75F));
            path15.AddCurveToPoint (new CGPoint (80.45F, 38.31F), new CGPoint (78.85F, 34.75F), new CGPoint (80.45F, 36.34F));
            path15.AddLineTo (new CGPoint (80.45F, 42.32F));
            path15.AddCurveToPoint (new CGPoint (76.88F, 45.88F), new CGPoint (80.45F, 44.28F), new CGPoint (78.85F, 45.88F));
            path15.AddLineTo (new CGPoint (72.76F, 45.88F));
            path15.AddCurveToPoint (new CGPoint (69.2F, 42.32F), new CGPoint (70.79F, 45.88F), new CGPoint (69.2F, 44.28F));
            path15.AddLineTo (new CGPoint (69.2F, 38.31F));
            path15.ClosePath ();
            path15.MoveTo (new CGPoint (72.76F, 37.12F));
            path15.AddCurveToPoint (new CGPoint (71.57F, 38.31F), new CGPoint (72.11F, 37.12F), new CGPoint (71.57F, 37.66F));
            path15.AddLineTo (new CGPoint (71.57F, 42.32F));
            path15.AddCurveToPoint (new CGPoint (72.76F, 43.5F), new CGPoint (71.57F, 42.97F), new CGPoint (72.11F, 43.5F));
            path15.AddLineTo (new CGPoint (76.88F, 43.5F));
            path15.AddCurveToPoint (new CGPoint (78.07F, 42.32F), new CGPoint (77.54F, 43.5F), new CGPoint (78.07F, 42.97F));
            path15.AddLineTo (new CGPoint (78.07F, 38.31F));
            path15.AddCurveToPoint (new CGPoint (76.88F, 37.12F), new CGPoint (78.07F, 37.66F), new CGPoint (77.54F, 37.12F));
            path15.AddLineTo (new CGPoint (72.76F, 37.12F));
            path15.ClosePath ();
            path15.UsesEvenOddFillRule = true;
            calendartopColor.SetFill ();
            path15.Fill ();
            
            
            //// Path 16 Drawing
            UIBezierPath path16 = new UIBezierPath ();
            // Second row of cells, moved down by 16.26 units to y 51.01 to 62.14. It has only two
            // cells; the area where a third and fourth would fall is taken by the round badge.
            path16.MoveTo (new CGPoint (12.15F, 54.57F));
            path16.AddCurveToPoint (new CGPoint (15.72F, 51.01F), new CGPoint (12.15F, 52.6F), new CGPoint (13.75F, 51.01F));
            path16.AddLineTo (new CGPoint (19.84F, 51.01F));
            path16.AddCurveToPoint (new CGPoint (23.4F, 54.57F), new CGPoint (21.81F, 51.01F), new CGPoint (23.4F, 52.6F));
            path16.AddLineTo (new CGPoint (23.4F, 58.58F));
            path16.AddCurveToPoint (new CGPoint (19.84F, 62.14F), new CGPoint (23.4F, 60.54F), new CGPoint (21.81F, 62.14F));
            path16.AddLineTo (new CGPoint (15.72F, 62.14F));
            path16.AddCurveToPoint (new CGPoint (12.15F, 58.58F), new CGPoint (13.75F, 62.14F), new CGPoint (12.15F, 60.54F));
            path16.AddLineTo (new CGPoint (12.15F, 54.57F));
            path16.ClosePath ();
            path16.MoveTo (new CGPoint (15.72F, 53.38F));
            path16.AddCurveToPoint (new CGPoint (14.53F, 54.57F), new CGPoint (15.06F, 53.38F), new CGPoint (14.53F, 53.92F));
            path16.AddLineTo (new CGPoint (14.53F, 58.58F));
            path16.AddCurveToPoint (new CGPoint (15.72F, 59.76F), new CGPoint (14.53F, 59.23F), new CGPoint (15.06F, 59.76F));
            path16.AddLineTo (new CGPoint (19.84F, 59.76F));
            path16.AddCurveToPoint (new CGPoint (21.03F, 58.58F), new CGPoint (20.49F, 59.76F), new CGPoint (21.03F, 59.23F));
            path16.AddLineTo (new CGPoint (21.03F, 54.57F));
            path16.AddCurveToPoint (new CGPoint (19.84F, 53.38F), new CGPoint (21.03F, 53.92F), new CGPoint (20.49F, 53.38F));
            path16.AddLineTo (new CGPoint (15.72F, 53.38F));
            path16.ClosePath ();
            path16.UsesEvenOddFillRule = true;
            calendartopColor.SetFill ();
            path16.Fill ();
            
            
            //// Path 17 Drawing
            UIBezierPath path17 = new UIBezierPath ();
            path17.MoveTo (new CGPoint (31.17F, 54.57F));
            path17.AddCurveToPoint (new CGPoint (34.73F, 51.01F), new CGPoint (31.17F, 52.6F), new CGPoint (32.76F, 51.01F));
            path17.AddLineTo (new CGPoint (38.85F, 51.01F));
            path17.AddCurveToPoint (new CGPoint (42.42F, 54.57F), new CGPoint (40.82F, 51.01F), new CGPoint (42.42F, 52.6F));
            path17.AddLineTo (new CGPoint (42.42F, 58.58F));
            path17.AddCurveToPoint (new CGPoint (38.85F, 62.14F), new CGPoint (42.42F, 60.54F), new CGPoint (40.82F, 62.14F));
            path17.AddLineTo (new CGPoint (34.73F, 62.14F));
            path17.AddCurveToPoint (new CGPoint (31.17F, 58.58F), new CGPoint (32.76F, 62.14F), new CGPoint (31.17F, 60.54F));
            path17.AddLineTo (new CGPoint (31.17F, 54.57F));
            path17.ClosePath ();
            path17.MoveTo (new CGPoint (34.73F, 53.38F));
            path17.AddCurveToPoint (new CGPoint (33.54F, 54.57F), new CGPoint (34.08F, 53.38F), new CGPoint (33.54F, 53.92F));
            path17.AddLineTo (new CGPoint (33.54F, 58.58F));
            path17.AddCurveToPoint (new CGPoint (34.73F, 59.76F), new CGPoint (33.54F, 59.23F), new CGPoint (34.08F, 59.76F));
            path17.AddLineTo (new CGPoint (38.85F, 59.76F));
            path17.AddCurveToPoint (new CGPoint (40.04F, 58.58F), new CGPoint (39.51F, 59.76F), new CGPoint (40.04F, 59.23F));
            path17.AddLineTo (new CGPoint (40.04F, 54.57F));
            path17.AddCurveToPoint (new CGPoint (38.85F, 53.38F), new CGPoint (40.04F, 53.92F), new CGPoint (39.51F, 53.38F));
            path17.AddLineTo (new CGPoint (34.73F, 53.38F));
            path17.ClosePath ();
            path17.UsesEvenOddFillRule = true;
            calendartopColor.SetFill ();
            path17.Fill ();
            
            
            //// Oval 2 Drawing
            UIBezierPath oval2Path = UIBezierPath.FromOval (new CGRect (49.0F, 55.34F, 29.2F, 29.2F));
            clockTintColor.SetFill ();
            oval2Path.Fill ();
            
            
            //// Path 18 Drawing
            UIBezierPath path18 = new UIBezierPath ();
            // A crescent of shadowColor on the left and lower part of the disc, between x about
            // 49.5 and 68.9. It is filled after the disc so it shows on top, and before the ring
            // so the ring's outline covers its edge.
            path18.MoveTo (new CGPoint (54.16F, 71.48F));
            path18.AddCurveToPoint (new CGPoint (54.16F, 59.29F), new CGPoint (55.06F, 66.06F), new CGPoint (55.06F, 60.95F));
            path18.AddCurveToPoint (new CGPoint (49.5F, 68.17F), new CGPoint (50.55F, 65.31F), new CGPoint (49.55F, 67.47F));
            path18.AddCurveToPoint (new CGPoint (54.16F, 81.11F), new CGPoint (49.05F, 70.38F), new CGPoint (49.35F, 76.05F));
            path18.AddCurveToPoint (new CGPoint (68.91F, 83.52F), new CGPoint (58.98F, 86.17F), new CGPoint (65.75F, 84.82F));
            path18.AddCurveToPoint (new CGPoint (54.16F, 71.48F), new CGPoint (63.04F, 77.95F), new CGPoint (53.01F, 78.36F));
            path18.ClosePath ();
            shadowColor.SetFill ();
            path18.Fill ();
            
            
            //// Path 19 Drawing
            UIBezierPath path19 = new UIBezierPath ();
            // Two circles in one path: an inner one of radius about 13.52 centred at (63.83,
            // 69.96), and an outer one of radius about 15.68 around the same centre.
            path19.MoveTo (new CGPoint (63.83F, 56.44F));
            path19.AddCurveToPoint (new CGPoint (50.31F, 69.96F), new CGPoint (56.36F, 56.44F), new CGPoint (50.31F, 62.49F));
            path19.AddCurveToPoint (new CGPoint (63.83F, 83.47F), new CGPoint (50.31F, 77.42F), new CGPoint (56.36F, 83.47F));
            path19.AddCurveToPoint (new CGPoint (77.35F, 69.96F), new CGPoint (71.3F, 83.47F), new CGPoint (77.35F, 77.42F));
            path19.AddCurveToPoint (new CGPoint (63.83F, 56.44F), new CGPoint (77.35F, 62.49F), new CGPoint (71.3F, 56.44F));
            path19.ClosePath ();
            path19.MoveTo (new CGPoint (48.15F, 69.96F));
            path19.AddCurveToPoint (new CGPoint (63.83F, 54.28F), new CGPoint (48.15F, 61.3F), new CGPoint (55.17F, 54.28F));
            path19.AddCurveToPoint (new CGPoint (79.51F, 69.96F), new CGPoint (72.49F, 54.28F), new CGPoint (79.51F, 61.3F));
            path19.AddCurveToPoint (new CGPoint (63.83F, 85.63F), new CGPoint (79.51F, 78.61F), new CGPoint (72.49F, 85.63F));
            path19.AddCurveToPoint (new CGPoint (48.15F, 69.96F), new CGPoint (55.17F, 85.63F), new CGPoint (48.15F, 78.61F));
            path19.ClosePath ();
            // Even-odd fills only the band between the two circles, 2.16 thick, so the tinted disc
            // and crescent stay visible inside it.
            path19.UsesEvenOddFillRule = true;
            calendartopColor.SetFill ();
            path19.Fill ();
            
            
            //// Rectangle 7 Drawing
            UIBezierPath rectangle7Path = UIBezierPath.FromRoundedRect (new CGRect (54.1F, 64.61F, 19.8F, 2.15F), 1.0F);
            calendartopColor.SetFill ();
            rectangle7Path.Fill ();
            
            
            //// Rectangle 8 Drawing
            UIBezierPath rectangle8Path = UIBezierPath.FromRoundedRect (new CGRect (57.03F, 69.72F, 13.95F, 2.15F), 1.0F);
            calendartopColor.SetFill ();
            rectangle8Path.Fill ();
            
            
            //// Rectangle 9 Drawing
            UIBezierPath rectangle9Path = UIBezierPath.FromRoundedRect (new CGRect (59.08F, 75.02F, 9.85F, 2.15F), 1.0F);
            calendartopColor.SetFill ();
            rectangle9Path.Fill ();

            // Pops the state pushed at the start, undoing the translate, scale and fill colour so
            // the caller's context is back as it was before the call.
            context.RestoreState ();
        }
    
}
