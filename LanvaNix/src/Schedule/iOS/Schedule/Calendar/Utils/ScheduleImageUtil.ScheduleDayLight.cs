/*
 * Renders a single-colour vector icon into whichever UIKit graphics context is current: a rounded
 * square frame with a thick border around eight small rounded pills laid out on a three-column
 * grid, the last row holding two. DrawSchedule_day_light maps a 40 by 40 design space onto the
 * caller's frame through ResizingBehaviorApply, builds every shape as sub-paths of one
 * UIBezierPath and fills it once. The frame's hollow interior comes from path winding rather than
 * from a second fill. Every transform and colour change is bracketed by a save and a restore of
 * the context's graphics state. The parameterless DrawSchedule_list_dark hands a fixed 40 by 40
 * frame and AspectFit to its two-argument overload.
 */
using CoreGraphics;
using UIKit;
using Foundation;
namespace Schedule.iOS.Schedule.Calendar.Utils
{
    public partial class ScheduleImageUtil : NSObject
    {
        /// <summary>
        /// Draws the icon so that it fits targetFrame according to resizing; it returns nothing and
        /// its only effect is drawing in the current context. The caller must already have a UIKit
        /// graphics context active, such as inside a view's Draw override or between beginning and
        /// ending an image context, because every step reads from or writes to that context.
        /// </summary>
        public static void DrawSchedule_day_light(CGRect targetFrame, ResizingBehavior resizing)
        {
            //// General Declarations
            CGContext context = UIGraphics.GetCurrentContext();
            // This save pairs with the RestoreState at the end, so the translation, scale and fill
            // colour set below are undone before returning and do not carry into whatever the
            // caller draws next. If no context is current, GetCurrentContext yields null and this
            // call throws a NullReferenceException before anything is drawn.
            context.SaveState();
            
            //// Resize To Target Frame
            CGRect resizedFrame = ResizingBehaviorApply(resizing, new CGRect(0, 0, 40, 40), targetFrame);
            // ResizingBehaviorApply receives the 40 by 40 design rectangle and returns the frame
            // the drawing should occupy. Translating to that frame's origin first and then scaling
            // means each design point is scaled and then shifted. For a returned frame of (10, 20,
            // 80, 80) the scale is 2 on both axes, so the design point (4, 5) lands at (4×2+10,
            // 5×2+20) = (18, 30).
            context.TranslateCTM(resizedFrame.X, resizedFrame.Y);
            // The x and y factors are computed independently, so the drawing takes on whatever
            // aspect ratio the returned frame has; a frame of 80 by 40 would give factors 2 and 1
            // and squash the icon vertically. A zero width or height gives a factor of zero and
            // collapses the icon to nothing. The divisor 40 has to match the design rectangle
            // passed to ResizingBehaviorApply, or the coordinates below would spill past or fall
            // short of the frame.
            context.ScaleCTM(resizedFrame.Width / 40, resizedFrame.Height / 40);
            
            //// Color Declarations
            UIColor color3 = UIColor.FromRGBA(0.035f, 0.361f, 0.584f, 1.000f);
            
            //// Rectangle 2 Drawing
            UIBezierPath rectangle2Path = new UIBezierPath();
            // All sub-paths that follow use the 40 by 40 design space and are appended to this one
            // path. This first closed sub-path is a pill spanning x 11 to 15 and y 12.25 to 14.75.
            // It is traced rightward along its top edge, around the right end, back along the
            // bottom and up the left end. That visual direction matches the outer frame outline,
            // which matters for the fill at the end.
            rectangle2Path.MoveTo(new CGPoint(12.64f, 12.25f));
            rectangle2Path.AddLineTo(new CGPoint(13.47f, 12.25f));
            rectangle2Path.AddCurveToPoint(new CGPoint(14.19f, 12.33f), new CGPoint(13.66f, 12.25f), new CGPoint(13.94f, 12.25f));
            rectangle2Path.AddLineTo(new CGPoint(14.23f, 12.34f));
            rectangle2Path.AddCurveToPoint(new CGPoint(15, 13.44f), new CGPoint(14.69f, 12.51f), new CGPoint(15, 12.95f));
            rectangle2Path.AddCurveToPoint(new CGPoint(15, 13.5f), new CGPoint(15, 13.5f), new CGPoint(15, 13.5f));
            rectangle2Path.AddLineTo(new CGPoint(15, 13.5f));
            rectangle2Path.AddLineTo(new CGPoint(15, 13.5f));
            rectangle2Path.AddLineTo(new CGPoint(15, 13.56f));
            rectangle2Path.AddCurveToPoint(new CGPoint(14.23f, 14.66f), new CGPoint(15, 14.05f), new CGPoint(14.69f, 14.49f));
            rectangle2Path.AddCurveToPoint(new CGPoint(13.11f, 14.75f), new CGPoint(13.94f, 14.75f), new CGPoint(13.66f, 14.75f));
            rectangle2Path.AddLineTo(new CGPoint(12.53f, 14.75f));
            rectangle2Path.AddCurveToPoint(new CGPoint(11.81f, 14.67f), new CGPoint(12.34f, 14.75f), new CGPoint(12.06f, 14.75f));
            rectangle2Path.AddLineTo(new CGPoint(11.77f, 14.66f));
            rectangle2Path.AddCurveToPoint(new CGPoint(11, 13.56f), new CGPoint(11.31f, 14.49f), new CGPoint(11, 14.05f));
            rectangle2Path.AddCurveToPoint(new CGPoint(11, 13.5f), new CGPoint(11, 13.5f), new CGPoint(11, 13.5f));
            rectangle2Path.AddLineTo(new CGPoint(11, 13.5f));
            rectangle2Path.AddLineTo(new CGPoint(11, 13.5f));
            rectangle2Path.AddLineTo(new CGPoint(11, 13.44f));
            rectangle2Path.AddCurveToPoint(new CGPoint(11.77f, 12.34f), new CGPoint(11, 12.95f), new CGPoint(11.31f, 12.51f));
            rectangle2Path.AddCurveToPoint(new CGPoint(12.89f, 12.25f), new CGPoint(12.06f, 12.25f), new CGPoint(12.34f, 12.25f));
            rectangle2Path.AddLineTo(new CGPoint(12.53f, 12.25f));
            rectangle2Path.AddLineTo(new CGPoint(12.64f, 12.25f));
            rectangle2Path.ClosePath();
            // Second pill of the top row: the same outline shifted right by 7 units, so it spans x
            // 18 to 22 at the same height.
            rectangle2Path.MoveTo(new CGPoint(19.64f, 12.25f));
            rectangle2Path.AddLineTo(new CGPoint(20.47f, 12.25f));
            rectangle2Path.AddCurveToPoint(new CGPoint(21.19f, 12.33f), new CGPoint(20.66f, 12.25f), new CGPoint(20.94f, 12.25f));
            rectangle2Path.AddLineTo(new CGPoint(21.23f, 12.34f));
            rectangle2Path.AddCurveToPoint(new CGPoint(22, 13.44f), new CGPoint(21.69f, 12.51f), new CGPoint(22, 12.95f));
            rectangle2Path.AddCurveToPoint(new CGPoint(22, 13.5f), new CGPoint(22, 13.5f), new CGPoint(22, 13.5f));
            rectangle2Path.AddLineTo(new CGPoint(22, 13.5f));
            rectangle2Path.AddLineTo(new CGPoint(22, 13.5f));
            rectangle2Path.AddLineTo(new CGPoint(22, 13.56f));
            rectangle2Path.AddCurveToPoint(new CGPoint(21.23f, 14.66f), new CGPoint(22, 14.05f), new CGPoint(21.69f, 14.49f));
            rectangle2Path.AddCurveToPoint(new CGPoint(20.11f, 14.75f), new CGPoint(20.94f, 14.75f), new CGPoint(20.66f, 14.75f));
            rectangle2Path.AddLineTo(new CGPoint(19.53f, 14.75f));
            rectangle2Path.AddCurveToPoint(new CGPoint(18.81f, 14.67f), new CGPoint(19.34f, 14.75f), new CGPoint(19.06f, 14.75f));
            rectangle2Path.AddLineTo(new CGPoint(18.77f, 14.66f));
            rectangle2Path.AddCurveToPoint(new CGPoint(18, 13.56f), new CGPoint(18.31f, 14.49f), new CGPoint(18, 14.05f));
            rectangle2Path.AddCurveToPoint(new CGPoint(18, 13.5f), new CGPoint(18, 13.5f), new CGPoint(18, 13.5f));
            rectangle2Path.AddLineTo(new CGPoint(18, 13.5f));
            rectangle2Path.AddLineTo(new CGPoint(18, 13.5f));
            rectangle2Path.AddLineTo(new CGPoint(18, 13.44f));
            rectangle2Path.AddCurveToPoint(new CGPoint(18.77f, 12.34f), new CGPoint(18, 12.95f), new CGPoint(18.31f, 12.51f));
            rectangle2Path.AddCurveToPoint(new CGPoint(19.89f, 12.25f), new CGPoint(19.06f, 12.25f), new CGPoint(19.34f, 12.25f));
            rectangle2Path.AddLineTo(new CGPoint(19.53f, 12.25f));
            rectangle2Path.AddLineTo(new CGPoint(19.64f, 12.25f));
            rectangle2Path.ClosePath();
            // Third pill of the top row, shifted another 7 units to x 25 to 29. The three columns
            // therefore start at 11, 18 and 25, with 3-unit gaps between 4-unit-wide pills.
            rectangle2Path.MoveTo(new CGPoint(26.64f, 12.25f));
            rectangle2Path.AddLineTo(new CGPoint(27.47f, 12.25f));
            rectangle2Path.AddCurveToPoint(new CGPoint(28.19f, 12.33f), new CGPoint(27.66f, 12.25f), new CGPoint(27.94f, 12.25f));
            rectangle2Path.AddLineTo(new CGPoint(28.23f, 12.34f));
            rectangle2Path.AddCurveToPoint(new CGPoint(29, 13.44f), new CGPoint(28.69f, 12.51f), new CGPoint(29, 12.95f));
            rectangle2Path.AddCurveToPoint(new CGPoint(29, 13.5f), new CGPoint(29, 13.5f), new CGPoint(29, 13.5f));
            rectangle2Path.AddLineTo(new CGPoint(29, 13.5f));
            rectangle2Path.AddLineTo(new CGPoint(29, 13.5f));
            rectangle2Path.AddLineTo(new CGPoint(29, 13.56f));
            rectangle2Path.AddCurveToPoint(new CGPoint(28.23f, 14.66f), new CGPoint(29, 14.05f), new CGPoint(28.69f, 14.49f));
            rectangle2Path.AddCurveToPoint(new CGPoint(27.11f, 14.75f), new CGPoint(27.94f, 14.75f), new CGPoint(27.66f, 14.75f));
            rectangle2Path.AddLineTo(new CGPoint(26.53f, 14.75f));
            rectangle2Path.AddCurveToPoint(new CGPoint(25.81f, 14.67f), new CGPoint(26.34f, 14.75f), new CGPoint(26.06f, 14.75f));
            rectangle2Path.AddLineTo(new CGPoint(25.77f, 14.66f));
            rectangle2Path.AddCurveToPoint(new CGPoint(25, 13.56f), new CGPoint(25.31f, 14.49f), new CGPoint(25, 14.05f));
            rectangle2Path.AddCurveToPoint(new CGPoint(25, 13.5f), new CGPoint(25, 13.5f), new CGPoint(25, 13.5f));
            rectangle2Path.AddLineTo(new CGPoint(25, 13.5f));
            rectangle2Path.AddLineTo(new CGPoint(25, 13.5f));
            rectangle2Path.AddLineTo(new CGPoint(25, 13.44f));
            rectangle2Path.AddCurveToPoint(new CGPoint(25.77f, 12.34f), new CGPoint(25, 12.95f), new CGPoint(25.31f, 12.51f));
            rectangle2Path.AddCurveToPoint(new CGPoint(26.89f, 12.25f), new CGPoint(26.06f, 12.25f), new CGPoint(26.34f, 12.25f));
            rectangle2Path.AddLineTo(new CGPoint(26.53f, 12.25f));
            rectangle2Path.AddLineTo(new CGPoint(26.64f, 12.25f));
            rectangle2Path.ClosePath();
            // Middle row begins here: the first-column pill moved down by 6.5 units to y 18.75 to
            // 21.25, which leaves a 4-unit vertical gap under the 2.5-unit-tall top row.
            rectangle2Path.MoveTo(new CGPoint(12.64f, 18.75f));
            rectangle2Path.AddLineTo(new CGPoint(13.47f, 18.75f));
            rectangle2Path.AddCurveToPoint(new CGPoint(14.19f, 18.83f), new CGPoint(13.66f, 18.75f), new CGPoint(13.94f, 18.75f));
            rectangle2Path.AddLineTo(new CGPoint(14.23f, 18.84f));
            rectangle2Path.AddCurveToPoint(new CGPoint(15, 19.94f), new CGPoint(14.69f, 19.01f), new CGPoint(15, 19.45f));
            rectangle2Path.AddCurveToPoint(new CGPoint(15, 20), new CGPoint(15, 20), new CGPoint(15, 20));
            rectangle2Path.AddLineTo(new CGPoint(15, 20));
            rectangle2Path.AddLineTo(new CGPoint(15, 20));
            rectangle2Path.AddLineTo(new CGPoint(15, 20.06f));
            rectangle2Path.AddCurveToPoint(new CGPoint(14.23f, 21.16f), new CGPoint(15, 20.55f), new CGPoint(14.69f, 20.99f));
            rectangle2Path.AddCurveToPoint(new CGPoint(13.11f, 21.25f), new CGPoint(13.94f, 21.25f), new CGPoint(13.66f, 21.25f));
            rectangle2Path.AddLineTo(new CGPoint(12.53f, 21.25f));
            rectangle2Path.AddCurveToPoint(new CGPoint(11.81f, 21.17f), new CGPoint(12.34f, 21.25f), new CGPoint(12.06f, 21.25f));
            rectangle2Path.AddLineTo(new CGPoint(11.77f, 21.16f));
            rectangle2Path.AddCurveToPoint(new CGPoint(11, 20.06f), new CGPoint(11.31f, 20.99f), new CGPoint(11, 20.55f));
            rectangle2Path.AddCurveToPoint(new CGPoint(11, 20), new CGPoint(11, 20), new CGPoint(11, 20));
            rectangle2Path.AddLineTo(new CGPoint(11, 20));
            rectangle2Path.AddLineTo(new CGPoint(11, 20));
            rectangle2Path.AddLineTo(new CGPoint(11, 19.94f));
            rectangle2Path.AddCurveToPoint(new CGPoint(11.77f, 18.84f), new CGPoint(11, 19.45f), new CGPoint(11.31f, 19.01f));
            rectangle2Path.AddCurveToPoint(new CGPoint(12.89f, 18.75f), new CGPoint(12.06f, 18.75f), new CGPoint(12.34f, 18.75f));
            rectangle2Path.AddLineTo(new CGPoint(12.53f, 18.75f));
            rectangle2Path.AddLineTo(new CGPoint(12.64f, 18.75f));
            rectangle2Path.ClosePath();
            // Middle row, second column, at x 18 to 22.
            rectangle2Path.MoveTo(new CGPoint(19.64f, 18.75f));
            rectangle2Path.AddLineTo(new CGPoint(20.47f, 18.75f));
            rectangle2Path.AddCurveToPoint(new CGPoint(21.19f, 18.83f), new CGPoint(20.66f, 18.75f), new CGPoint(20.94f, 18.75f));
            rectangle2Path.AddLineTo(new CGPoint(21.23f, 18.84f));
            rectangle2Path.AddCurveToPoint(new CGPoint(22, 19.94f), new CGPoint(21.69f, 19.01f), new CGPoint(22, 19.45f));
            rectangle2Path.AddCurveToPoint(new CGPoint(22, 20), new CGPoint(22, 20), new CGPoint(22, 20));
            rectangle2Path.AddLineTo(new CGPoint(22, 20));
            rectangle2Path.AddLineTo(new CGPoint(22, 20));
            rectangle2Path.AddLineTo(new CGPoint(22, 20.06f));
            rectangle2Path.AddCurveToPoint(new CGPoint(21.23f, 21.16f), new CGPoint(22, 20.55f), new CGPoint(21.69f, 20.99f));
            rectangle2Path.AddCurveToPoint(new CGPoint(20.11f, 21.25f), new CGPoint(20.94f, 21.25f), new CGPoint(20.66f, 21.25f));
            rectangle2Path.AddLineTo(new CGPoint(19.53f, 21.25f));
            rectangle2Path.AddCurveToPoint(new CGPoint(18.81f, 21.17f), new CGPoint(19.34f, 21.25f), new CGPoint(19.06f, 21.25f));
            rectangle2Path.AddLineTo(new CGPoint(18.77f, 21.16f));
            rectangle2Path.AddCurveToPoint(new CGPoint(18, 20.06f), new CGPoint(18.31f, 20.99f), new CGPoint(18, 20.55f));
            rectangle2Path.AddCurveToPoint(new CGPoint(18, 20), new CGPoint(18, 20), new CGPoint(18, 20));
            rectangle2Path.AddLineTo(new CGPoint(18, 20));
            rectangle2Path.AddLineTo(new CGPoint(18, 20));
            rectangle2Path.AddLineTo(new CGPoint(18, 19.94f));
            rectangle2Path.AddCurveToPoint(new CGPoint(18.77f, 18.84f), new CGPoint(18, 19.45f), new CGPoint(18.31f, 19.01f));
            rectangle2Path.AddCurveToPoint(new CGPoint(19.89f, 18.75f), new CGPoint(19.06f, 18.75f), new CGPoint(19.34f, 18.75f));
            rectangle2Path.AddLineTo(new CGPoint(19.53f, 18.75f));
            rectangle2Path.AddLineTo(new CGPoint(19.64f, 18.75f));
            rectangle2Path.ClosePath();
            // Middle row, third column, at x 25 to 29.
            rectangle2Path.MoveTo(new CGPoint(26.64f, 18.75f));
            rectangle2Path.AddLineTo(new CGPoint(27.47f, 18.75f));
            rectangle2Path.AddCurveToPoint(new CGPoint(28.19f, 18.83f), new CGPoint(27.66f, 18.75f), new CGPoint(27.94f, 18.75f));
            rectangle2Path.AddLineTo(new CGPoint(28.23f, 18.84f));
            rectangle2Path.AddCurveToPoint(new CGPoint(29, 19.94f), new CGPoint(28.69f, 19.01f), new CGPoint(29, 19.45f));
            rectangle2Path.AddCurveToPoint(new CGPoint(29, 20), new CGPoint(29, 20), new CGPoint(29, 20));
            rectangle2Path.AddLineTo(new CGPoint(29, 20));
            rectangle2Path.AddLineTo(new CGPoint(29, 20));
            rectangle2Path.AddLineTo(new CGPoint(29, 20.06f));
            rectangle2Path.AddCurveToPoint(new CGPoint(28.23f, 21.16f), new CGPoint(29, 20.55f), new CGPoint(28.69f, 20.99f));
            rectangle2Path.AddCurveToPoint(new CGPoint(27.11f, 21.25f), new CGPoint(27.94f, 21.25f), new CGPoint(27.66f, 21.25f));
            rectangle2Path.AddLineTo(new CGPoint(26.53f, 21.25f));
            rectangle2Path.AddCurveToPoint(new CGPoint(25.81f, 21.17f), new CGPoint(26.34f, 21.25f), new CGPoint(26.06f, 21.25f));
            rectangle2Path.AddLineTo(new CGPoint(25.77f, 21.16f));
            rectangle2Path.AddCurveToPoint(new CGPoint(25, 20.06f), new CGPoint(25.31f, 20.99f), new CGPoint(25, 20.55f));
            rectangle2Path.AddCurveToPoint(new CGPoint(25, 20), new CGPoint(25, 20), new CGPoint(25, 20));
            rectangle2Path.AddLineTo(new CGPoint(25, 20));
            rectangle2Path.AddLineTo(new CGPoint(25, 20));
            rectangle2Path.AddLineTo(new CGPoint(25, 19.94f));
            rectangle2Path.AddCurveToPoint(new CGPoint(25.77f, 18.84f), new CGPoint(25, 19.45f), new CGPoint(25.31f, 19.01f));
            rectangle2Path.AddCurveToPoint(new CGPoint(26.89f, 18.75f), new CGPoint(26.06f, 18.75f), new CGPoint(26.34f, 18.75f));
            rectangle2Path.AddLineTo(new CGPoint(26.53f, 18.75f));
            rectangle2Path.AddLineTo(new CGPoint(26.64f, 18.75f));
            rectangle2Path.ClosePath();
            // Bottom row, another 6.5 units down at y 25.25 to 27.75, first column.
            rectangle2Path.MoveTo(new CGPoint(12.64f, 25.25f));
            rectangle2Path.AddLineTo(new CGPoint(13.47f, 25.25f));
            rectangle2Path.AddCurveToPoint(new CGPoint(14.19f, 25.33f), new CGPoint(13.66f, 25.25f), new CGPoint(13.94f, 25.25f));
            rectangle2Path.AddLineTo(new CGPoint(14.23f, 25.34f));
            rectangle2Path.AddCurveToPoint(new CGPoint(15, 26.44f), new CGPoint(14.69f, 25.51f), new CGPoint(15, 25.95f));
            rectangle2Path.AddCurveToPoint(new CGPoint(15, 26.5f), new CGPoint(15, 26.5f), new CGPoint(15, 26.5f));
            rectangle2Path.AddLineTo(new CGPoint(15, 26.5f));
            rectangle2Path.AddLineTo(new CGPoint(15, 26.5f));
            rectangle2Path.AddLineTo(new CGPoint(15, 26.56f));
            rectangle2Path.AddCurveToPoint(new CGPoint(14.23f, 27.66f), new CGPoint(15, 27.05f), new CGPoint(14.69f, 27.49f));
            rectangle2Path.AddCurveToPoint(new CGPoint(13.11f, 27.75f), new CGPoint(13.94f, 27.75f), new CGPoint(13.66f, 27.75f));
            rectangle2Path.AddLineTo(new CGPoint(12.53f, 27.75f));
            rectangle2Path.AddCurveToPoint(new CGPoint(11.81f, 27.67f), new CGPoint(12.34f, 27.75f), new CGPoint(12.06f, 27.75f));
            rectangle2Path.AddLineTo(new CGPoint(11.77f, 27.66f));
            rectangle2Path.AddCurveToPoint(new CGPoint(11, 26.56f), new CGPoint(11.31f, 27.49f), new CGPoint(11, 27.05f));
            rectangle2Path.AddCurveToPoint(new CGPoint(11, 26.5f), new CGPoint(11, 26.5f), new CGPoint(11, 26.5f));
            rectangle2Path.AddLineTo(new CGPoint(11, 26.5f));
            rectangle2Path.AddLineTo(new CGPoint(11, 26.5f));
            rectangle2Path.AddLineTo(new CGPoint(11, 26.44f));
            rectangle2Path.AddCurveToPoint(new CGPoint(11.77f, 25.34f), new CGPoint(11, 25.95f), new CGPoint(11.31f, 25.51f));
            rectangle2Path.AddCurveToPoint(new CGPoint(12.89f, 25.25f), new CGPoint(12.06f, 25.25f), new CGPoint(12.34f, 25.25f));
            rectangle2Path.AddLineTo(new CGPoint(12.53f, 25.25f));
            rectangle2Path.AddLineTo(new CGPoint(12.64f, 25.25f));
            rectangle2Path.ClosePath();
            // Bottom row, second column. This row has no third-column pill, so the grid holds
            // eight pills rather than nine.
            rectangle2Path.MoveTo(new CGPoint(19.64f, 25.25f));
            rectangle2Path.AddLineTo(new CGPoint(20.47f, 25.25f));
            rectangle2Path.AddCurveToPoint(new CGPoint(21.19f, 25.33f), new CGPoint(20.66f, 25.25f), new CGPoint(20.94f, 25.25f));
            rectangle2Path.AddLineTo(new CGPoint(21.23f, 25.34f));
            rectangle2Path.AddCurveToPoint(new CGPoint(22, 26.44f), new CGPoint(21.69f, 25.51f), new CGPoint(22, 25.95f));
            rectangle2Path.AddCurveToPoint(new CGPoint(22, 26.5f), new CGPoint(22, 26.5f), new CGPoint(22, 26.5f));
            rectangle2Path.AddLineTo(new CGPoint(22, 26.5f));
            rectangle2Path.AddLineTo(new CGPoint(22, 26.5f));
            rectangle2Path.AddLineTo(new CGPoint(22, 26.56f));
            rectangle2Path.AddCurveToPoint(new CGPoint(21.23f, 27.66f), new CGPoint(22, 27.05f), new CGPoint(21.69f, 27.49f));
            rectangle2Path.AddCurveToPoint(new CGPoint(20.11f, 27.75f), new CGPoint(20.94f, 27.75f), new CGPoint(20.66f, 27.75f));
            rectangle2Path.AddLineTo(new CGPoint(19.53f, 27.75f));
            rectangle2Path.AddCurveToPoint(new CGPoint(18.81f, 27.67f), new CGPoint(19.34f, 27.75f), new CGPoint(19.06f, 27.75f));
            rectangle2Path.AddLineTo(new CGPoint(18.77f, 27.66f));
            rectangle2Path.AddCurveToPoint(new CGPoint(18, 26.56f), new CGPoint(18.31f, 27.49f), new CGPoint(18, 27.05f));
            rectangle2Path.AddCurveToPoint(new CGPoint(18, 26.5f), new CGPoint(18, 26.5f), new CGPoint(18, 26.5f));
            rectangle2Path.AddLineTo(new CGPoint(18, 26.5f));
            rectangle2Path.AddLineTo(new CGPoint(18, 26.5f));
            rectangle2Path.AddLineTo(new CGPoint(18, 26.44f));
            rectangle2Path.AddCurveToPoint(new CGPoint(18.77f, 25.34f), new CGPoint(18, 25.95f), new CGPoint(18.31f, 25.51f));
            rectangle2Path.AddCurveToPoint(new CGPoint(19.89f, 25.25f), new CGPoint(19.06f, 25.25f), new CGPoint(19.34f, 25.25f));
            rectangle2Path.AddLineTo(new CGPoint(19.53f, 25.25f));
            rectangle2Path.AddLineTo(new CGPoint(19.64f, 25.25f));
            rectangle2Path.ClosePath();
            // Inner edge of the frame: a rounded rectangle from x 6.29 to 33.71 and y 7.31 to
            // 32.69 with a corner radius of about 2.3. It is traced leftward along the top, down
            // the left side, rightward along the bottom and up the right side, which is the
            // opposite visual direction to the outer edge below.
            rectangle2Path.MoveTo(new CGPoint(31.43f, 7.31f));
            rectangle2Path.AddLineTo(new CGPoint(8.57f, 7.31f));
            rectangle2Path.AddCurveToPoint(new CGPoint(6.29f, 9.62f), new CGPoint(7.31f, 7.31f), new CGPoint(6.29f, 8.34f));
            rectangle2Path.AddLineTo(new CGPoint(6.29f, 30.38f));
            rectangle2Path.AddCurveToPoint(new CGPoint(8.57f, 32.69f), new CGPoint(6.29f, 31.66f), new CGPoint(7.31f, 32.69f));
            rectangle2Path.AddLineTo(new CGPoint(31.43f, 32.69f));
            rectangle2Path.AddCurveToPoint(new CGPoint(33.71f, 30.38f), new CGPoint(32.69f, 32.69f), new CGPoint(33.71f, 31.66f));
            rectangle2Path.AddLineTo(new CGPoint(33.71f, 9.62f));
            rectangle2Path.AddCurveToPoint(new CGPoint(31.43f, 7.31f), new CGPoint(33.71f, 8.34f), new CGPoint(32.69f, 7.31f));
            rectangle2Path.ClosePath();
            // Outer edge of the frame: a rounded rectangle from x 4 to 36 and y 5 to 35 with a
            // corner radius of about 4.6. It is traced down the right side, left along the bottom,
            // up the left side and right along the top. Together with the inner edge it leaves a
            // border about 2.3 units thick on every side.
            rectangle2Path.MoveTo(new CGPoint(36f, 9.62f));
            rectangle2Path.AddLineTo(new CGPoint(36f, 30.38f));
            rectangle2Path.AddCurveToPoint(new CGPoint(31.43f, 35), new CGPoint(36, 32.93f), new CGPoint(33.95f, 35));
            rectangle2Path.AddLineTo(new CGPoint(8.57f, 35));
            rectangle2Path.AddCurveToPoint(new CGPoint(4, 30.38f), new CGPoint(6.05f, 35), new CGPoint(4, 32.93f));
            rectangle2Path.AddLineTo(new CGPoint(4, 9.62f));
            rectangle2Path.AddCurveToPoint(new CGPoint(6.58f, 5.46f), new CGPoint(4, 7.79f), new CGPoint(5.05f, 6.21f));
            rectangle2Path.AddCurveToPoint(new CGPoint(8.57f, 5), new CGPoint(7.18f, 5.17f), new CGPoint(7.86f, 5));
            rectangle2Path.AddLineTo(new CGPoint(31.43f, 5));
            rectangle2Path.AddCurveToPoint(new CGPoint(36f, 9.62f), new CGPoint(33.95f, 5), new CGPoint(36, 7.07f));
            rectangle2Path.ClosePath();
            // The colour is fully opaque, with its components given as fractions of 1. SetFill
            // makes it the context's fill colour, a change the earlier SaveState lets RestoreState
            // undo.
            color3.SetFill();
            // UIBezierPath fills with the nonzero winding rule unless told otherwise. A point in
            // the border lies only inside the outer outline, giving winding 1, so it is painted. A
            // point in the interior gap lies inside both frame outlines, which run opposite ways,
            // giving winding 0, so it stays clear. A point in a pill adds the pill's matching
            // direction back, giving winding 1, so it is painted. Reversing the inner outline's
            // direction would fill the whole square and hide the pills.
            rectangle2Path.Fill();
            
            // Undoes the transform and fill colour applied by this call. It has to stay paired
            // with the SaveState at the start, because an unmatched save or restore would leave
            // the context's state stack unbalanced for the caller.
            context.RestoreState();
        }

        /// <summary>
        /// Overload that takes no arguments: it supplies a frame of 40 by 40 at the origin, the
        /// same size as the design space used in this file, together with AspectFit.
        /// </summary>
        public static void DrawSchedule_list_dark()
        {
            // Delegates to DrawSchedule_list_dark(CGRect, ResizingBehavior) with that fixed frame
            // and AspectFit, adding no drawing of its own.
            DrawSchedule_list_dark(new CGRect(0, 0, 40, 40), ResizingBehavior.AspectFit);
        }
    }
}
