/*
 * Draws filter icons in a fixed 40×40 design space onto whichever UIKit graphics context is
 * current, scaling them into a caller-supplied frame. Every full drawing method follows the same
 * sequence: save the context state, map the design box into the frame with ResizingBehaviorApply,
 * translate and scale the transform, fill one or two Bézier paths, then restore the state. The
 * parameterless overloads forward to their frame-taking counterparts with a 40×40 frame at the
 * origin and AspectFit. The light and dark "on" variants use the same geometry with different
 * colors, and the "off" variant is a separate outline shape.
 */
using Foundation;
using CoreGraphics;
using UIKit;

namespace Schedule.iOS.Schedule.Calendar.Utils
{
	public partial class ScheduleImageUtil : NSObject
	{
    /// <summary>
    /// Paints a filled ring around three horizontal bars of decreasing width, all in a single color
    /// and a single path.
    /// </summary>
    public static void DrawFilter_Off_Light (CGRect targetFrame, ResizingBehavior resizing)
    {
        // This must run while a UIKit drawing context is current, such as inside a view's draw
        // pass or an image renderer, because every later call draws into that context.
        var context = UIGraphics.GetCurrentContext ();
        // The state is saved before the transform and fill color change so that RestoreState at
        // the end hands the caller back an untouched context.
        context.SaveState ();
        
        // The 40×40 rectangle is the coordinate box the path points below were authored in;
        // ResizingBehaviorApply decides where that box lands inside targetFrame.
        var resizedRect = ScheduleImageUtil.ResizingBehaviorApply (resizing, new CGRect (0, 0, 40, 40), targetFrame);
        // Translating and then scaling maps design points into the frame: if the resized rect is
        // 80×80 at (10,10), the scale is 2 and design point (20,20) lands at (50,50). The order
        // matters, because scaling first would also scale the offset.
        context.TranslateCTM (resizedRect.X, resizedRect.Y);
        context.ScaleCTM (resizedRect.Width / 40, resizedRect.Height / 40);
        
            
        // Color Declarations
        UIColor fillColor = UIColor.FromRGBA (0.035f, 0.361f, 0.584f, 1.000f);
    
        //// Bezier Drawing
        var bezierPath = new UIBezierPath ();
        // The first bar is a capsule from x≈11 to x≈29 spanning y 15.23 to 17.5, built from two
        // rounded end curves joined by straight edges.
        bezierPath.MoveTo (new CGPoint (12.53f, 17.5f));
        bezierPath.AddCurveToPoint (new CGPoint (10.96f, 16.38f), new CGPoint (11.6f, 17.5f), new CGPoint (10.96f, 17.06f));
        bezierPath.AddCurveToPoint (new CGPoint (12.53f, 15.23f), new CGPoint (10.96f, 15.69f), new CGPoint (11.6f, 15.23f));
        bezierPath.AddLineTo (new CGPoint (27.48f, 15.23f));
        bezierPath.AddCurveToPoint (new CGPoint (29.05f, 16.38f), new CGPoint (28.41f, 15.23f), new CGPoint (29.05f, 15.69f));
        bezierPath.AddCurveToPoint (new CGPoint (27.48f, 17.5f), new CGPoint (29.05f, 17.06f), new CGPoint (28.41f, 17.5f));
        bezierPath.AddLineTo (new CGPoint (12.53f, 17.5f));
        bezierPath.ClosePath ();
        // The second bar is shorter, spanning x≈14.5 to 25.5, and sits about 4.4 units below the
        // first.
        bezierPath.MoveTo (new CGPoint (16.07f, 21.93f));
        bezierPath.AddCurveToPoint (new CGPoint (14.5f, 20.79f), new CGPoint (15.15f, 21.93f), new CGPoint (14.5f, 21.47f));
        bezierPath.AddCurveToPoint (new CGPoint (16.07f, 19.66f), new CGPoint (14.5f, 20.12f), new CGPoint (15.15f, 19.66f));
        bezierPath.AddLineTo (new CGPoint (23.94f, 19.66f));
        bezierPath.AddCurveToPoint (new CGPoint (25.51f, 20.79f), new CGPoint (24.85f, 19.66f), new CGPoint (25.51f, 20.12f));
        bezierPath.AddCurveToPoint (new CGPoint (23.94f, 21.93f), new CGPoint (25.51f, 21.47f), new CGPoint (24.85f, 21.93f));
        bezierPath.AddLineTo (new CGPoint (16.07f, 21.93f));
        bezierPath.ClosePath ();
        // The third and shortest bar, spanning x≈17 to 23, completes the funnel-like stack.
        bezierPath.MoveTo (new CGPoint (18.71f, 26.36f));
        bezierPath.AddCurveToPoint (new CGPoint (17.14f, 25.22f), new CGPoint (17.8f, 26.36f), new CGPoint (17.14f, 25.9f));
        bezierPath.AddCurveToPoint (new CGPoint (18.71f, 24.09f), new CGPoint (17.14f, 24.55f), new CGPoint (17.8f, 24.09f));
        bezierPath.AddLineTo (new CGPoint (21.28f, 24.09f));
        bezierPath.AddCurveToPoint (new CGPoint (22.85f, 25.22f), new CGPoint (22.19f, 24.09f), new CGPoint (22.85f, 24.55f));
        bezierPath.AddCurveToPoint (new CGPoint (21.28f, 26.36f), new CGPoint (22.85f, 25.9f), new CGPoint (22.19f, 26.36f));
        bezierPath.AddLineTo (new CGPoint (18.71f, 26.36f));
        bezierPath.ClosePath ();
        // This is the inner circle of radius 12.5 around (20,20). It is traced top, left, bottom,
        // right, which is opposite to the outer circle.
        bezierPath.MoveTo (new CGPoint (20.0f, 7.5f));
        bezierPath.AddCurveToPoint (new CGPoint (8.06f, 16.28f), new CGPoint (14.39f, 7.5f), new CGPoint (9.65f, 11.19f));
        bezierPath.AddCurveToPoint (new CGPoint (7.5f, 20.0f), new CGPoint (7.7f, 17.45f), new CGPoint (7.5f, 18.7f));
        bezierPath.AddCurveToPoint (new CGPoint (20.0f, 32.5f), new CGPoint (7.5f, 26.9f), new CGPoint (13.1f, 32.5f));
        bezierPath.AddCurveToPoint (new CGPoint (32.5f, 20.0f), new CGPoint (26.9f, 32.5f), new CGPoint (32.5f, 26.9f));
        bezierPath.AddCurveToPoint (new CGPoint (20.0f, 7.5f), new CGPoint (32.5f, 13.1f), new CGPoint (26.9f, 7.5f));
        bezierPath.ClosePath ();
        // This is the outer circle of radius 15 around (20,20). Because it winds opposite to the
        // inner circle, the default nonzero rule leaves the space between the bars and the ring
        // unfilled, while the bars keep a nonzero winding and stay filled.
        bezierPath.MoveTo (new CGPoint (35.0f, 20.0f));
        bezierPath.AddCurveToPoint (new CGPoint (20.0f, 35.0f), new CGPoint (35.0f, 28.28f), new CGPoint (28.28f, 35.0f));
        bezierPath.AddCurveToPoint (new CGPoint (5.0f, 20.0f), new CGPoint (11.72f, 35.0f), new CGPoint (5.0f, 28.28f));
        bezierPath.AddCurveToPoint (new CGPoint (6.28f, 13.92f), new CGPoint (5.0f, 17.84f), new CGPoint (5.46f, 15.78f));
        bezierPath.AddCurveToPoint (new CGPoint (20.0f, 5.0f), new CGPoint (8.61f, 8.67f), new CGPoint (13.88f, 5.0f));
        bezierPath.AddCurveToPoint (new CGPoint (35.0f, 20.0f), new CGPoint (28.28f, 5.0f), new CGPoint (35.0f, 11.72f));
        bezierPath.ClosePath ();
        // SetFill changes the current context's fill color, which is part of the saved graphics
        // state, so the restore below resets it as well.
        fillColor.SetFill ();
        bezierPath.Fill ();
        
        // This restore must pair with the SaveState above. Returning early between them would
        // leave the caller's transform scaled.
        context.RestoreState ();
    }

    /// <summary>
    /// Draws at natural size: a 40×40 frame at the origin with AspectFit.
    /// </summary>
    public static void DrawFilter_On_Dark ()
    {
        DrawFilter_On_Dark (new CGRect (0, 0, 40, 40), ScheduleImageUtil.ResizingBehavior.AspectFit);
    }

    /// <summary>
    /// Paints a disc with a notch at its upper right, three bar-shaped holes punched through it,
    /// and a separate dot filling the notch in a second color.
    /// </summary>
    public static void DrawFilter_On_Dark (CGRect targetFrame, ResizingBehavior resizing)
    {
        var context = UIGraphics.GetCurrentContext ();
        context.SaveState ();
        
        var resizedRect = ScheduleImageUtil.ResizingBehaviorApply (resizing, new CGRect (0, 0, 40, 40), targetFrame);
        context.TranslateCTM (resizedRect.X, resizedRect.Y);
        context.ScaleCTM (resizedRect.Width / 40, resizedRect.Height / 40);
        

        // Color Declarations
        var fillColor2 = UIColor.FromRGBA (1.000f, 0.271f, 0.227f, 1.000f);
        // fillColor paints the notched disc and fillColor2 paints the dot.
        var fillColor = UIColor.FromRGBA (0.345f, 0.714f, 0.859f, 1.000f);

        //// Bezier Drawing
        var bezierPath = new UIBezierPath ();
        // The outline is a circle of radius 15 around (19,21). It starts at the notch, sweeps
        // around the left, bottom and right sides, and curves inward back to the start, leaving
        // room for the dot.
        bezierPath.MoveTo (new CGPoint (24.0f, 9.09f));
        bezierPath.AddCurveToPoint (new CGPoint (24.37f, 6.99f), new CGPoint (24.0f, 8.35f), new CGPoint (24.13f, 7.64f));
        bezierPath.AddCurveToPoint (new CGPoint (19.0f, 6.0f), new CGPoint (22.7f, 6.35f), new CGPoint (20.89f, 6.0f));
        bezierPath.AddCurveToPoint (new CGPoint (4.0f, 21.0f), new CGPoint (10.72f, 6.0f), new CGPoint (4.0f, 12.72f));
        bezierPath.AddCurveToPoint (new CGPoint (19.0f, 36.0f), new CGPoint (4.0f, 29.28f), new CGPoint (10.72f, 36.0f));
        bezierPath.AddCurveToPoint (new CGPoint (34.0f, 21.0f), new CGPoint (27.28f, 36.0f), new CGPoint (34.0f, 29.28f));
        // These last two curves form the concave edge of the notch, from the right side of the
        // circle back up to (24,9.09).
        bezierPath.AddCurveToPoint (new CGPoint (32.59f, 14.64f), new CGPoint (34.0f, 18.73f), new CGPoint (33.49f, 16.57f));
        bezierPath.AddCurveToPoint (new CGPoint (30.09f, 15.17f), new CGPoint (31.83f, 14.98f), new CGPoint (30.98f, 15.17f));
        bezierPath.AddCurveToPoint (new CGPoint (24.0f, 9.09f), new CGPoint (26.73f, 15.17f), new CGPoint (24.0f, 12.45f));
        bezierPath.ClosePath ();
        // The three bars that follow lie wholly inside the disc. Together with the even-odd rule
        // set below, they become holes in the disc rather than filled shapes.
        bezierPath.MoveTo (new CGPoint (9.96f, 17.38f));
        bezierPath.AddCurveToPoint (new CGPoint (11.53f, 18.5f), new CGPoint (9.96f, 18.06f), new CGPoint (10.6f, 18.5f));
        bezierPath.AddLineTo (new CGPoint (26.48f, 18.5f));
        bezierPath.AddCurveToPoint (new CGPoint (28.05f, 17.38f), new CGPoint (27.41f, 18.5f), new CGPoint (28.05f, 18.06f));
        bezierPath.AddCurveToPoint (new CGPoint (26.48f, 16.23f), new CGPoint (28.05f, 16.69f), new CGPoint (27.41f, 16.23f));
        bezierPath.AddLineTo (new CGPoint (11.53f, 16.23f));
        bezierPath.AddCurveToPoint (new CGPoint (9.96f, 17.38f), new CGPoint (10.6f, 16.23f), new CGPoint (9.96f, 16.69f));
        bezierPath.ClosePath ();
        bezierPath.MoveTo (new CGPoint (13.5f, 21.79f));
        bezierPath.AddCurveToPoint (new CGPoint (15.07f, 22.93f), new CGPoint (13.5f, 22.47f), new CGPoint (14.15f, 22.93f));
        bezierPath.AddLineTo (new CGPoint (22.94f, 22.93f));
        bezierPath.AddCurveToPoint (new CGPoint (24.51f, 21.79f), new CGPoint (23.85f, 22.93f), new CGPoint (24.51f, 22.47f));
        bezierPath.AddCurveToPoint (new CGPoint (22.94f, 20.66f), new CGPoint (24.51f, 21.12f), new CGPoint (23.85f, 20.66f));
        bezierPath.AddLineTo (new CGPoint (15.07f, 20.66f));
        bezierPath.AddCurveToPoint (new CGPoint (13.5f, 21.79f), new CGPoint (14.15f, 20.66f), new CGPoint (13.5f, 21.12f));
        bezierPath.ClosePath ();
        bezierPath.MoveTo (new CGPoint (16.14f, 26.22f));
        bezierPath.AddCurveToPoint (new CGPoint (17.71f, 27.36f), new CGPoint (16.14f, 26.9f), new CGPoint (16.8f, 27.36f));
        bezierPath.AddLineTo (new CGPoint (20.28f, 27.36f));
        bezierPath.AddCurveToPoint (new CGPoint (21.85f, 26.22f), new CGPoint (21.19f, 27.36f), new CGPoint (21.85f, 26.9f));
        bezierPath.AddCurveToPoint (new CGPoint (20.28f, 25.09f), new CGPoint (21.85f, 25.55f), new CGPoint (21.19f, 25.09f));
        bezierPath.AddLineTo (new CGPoint (17.71f, 25.09f));
        bezierPath.AddCurveToPoint (new CGPoint (16.14f, 26.22f), new CGPoint (16.8f, 25.09f), new CGPoint (16.14f, 25.55f));
        bezierPath.ClosePath ();
        // Under even-odd, a point inside both the disc and a bar is covered twice and stays clear.
        // Under nonzero it would depend on the bars' winding direction.
        bezierPath.UsesEvenOddFillRule = true;
        fillColor.SetFill ();
        bezierPath.Fill ();
        
        ////// Oval Drawing
        var ovalPath = UIBezierPath.FromOval (new CGRect (25.25f, 4.21f, 9.70f, 9.70f));
        // The dot is a separate path filled after the disc. Its 9.7-unit circle at (25.25,4.21)
        // occupies the notch cut from the disc.
        fillColor2.SetFill ();
        ovalPath.Fill ();
    
        // This restores the transform and the last fill color set by this method.
        context.RestoreState ();
    }

    /// <summary>
    /// Draws the light "on" variant at natural size: a 40×40 frame at the origin with AspectFit.
    /// </summary>
    public static void DrawFilter_On_Light ()
    {
        DrawFilter_On_Light (new CGRect (0, 0, 40, 40), ScheduleImageUtil.ResizingBehavior.AspectFit);
    }

    /// <summary>
    /// The geometry is identical to DrawFilter_On_Dark; only the two colors differ, so any shape
    /// change must be made in both methods.
    /// </summary>
    public static void DrawFilter_On_Light (CGRect targetFrame, ResizingBehavior resizing)
    {
        var context = UIGraphics.GetCurrentContext ();
        context.SaveState ();
        
        var resizedRect = ScheduleImageUtil.ResizingBehaviorApply (resizing, new CGRect (0, 0, 40, 40), targetFrame);
        context.TranslateCTM (resizedRect.X, resizedRect.Y);
        context.ScaleCTM (resizedRect.Width / 40, resizedRect.Height / 40);
        
            
        // Color Declarations
        var fillColor2 = UIColor.FromRGBA (0.035f, 0.361f, 0.584f, 1.000f);
        // Here the names run the other way from the dark variant: fillColor2 paints the notched
        // disc and fillColor paints the dot.
        var fillColor = UIColor.FromRGBA (1.000f, 0.231f, 0.188f, 1.000f);

        //// Bezier Drawing
        var bezierPath = new UIBezierPath ();
        bezierPath.MoveTo (new CGPoint (24.0f, 9.09f));
        bezierPath.AddCurveToPoint (new CGPoint (24.37f, 6.99f), new CGPoint (24.0f, 8.35f), new CGPoint (24.13f, 7.64f));
        bezierPath.AddCurveToPoint (new CGPoint (19.0f, 6.0f), new CGPoint (22.7f, 6.35f), new CGPoint (20.89f, 6.0f));
        bezierPath.AddCurveToPoint (new CGPoint (4.0f, 21.0f), new CGPoint (10.72f, 6.0f), new CGPoint (4.0f, 12.72f));
        bezierPath.AddCurveToPoint (new CGPoint (19.0f, 36.0f), new CGPoint (4.0f, 29.28f), new CGPoint (10.72f, 36.0f));
        bezierPath.AddCurveToPoint (new CGPoint (34.0f, 21.0f), new CGPoint (27.28f, 36.0f), new CGPoint (34.0f, 29.28f));
        bezierPath.AddCurveToPoint (new CGPoint (32.59f, 14.64f), new CGPoint (34.0f, 18.73f), new CGPoint (33.49f, 16.57f));
        bezierPath.AddCurveToPoint (new CGPoint (30.09f, 15.17f), new CGPoint (31.83f, 14.98f), new CGPoint (30.98f, 15.17f));
        bezierPath.AddCurveToPoint (new CGPoint (24.0f, 9.09f), new CGPoint (26.73f, 15.17f), new CGPoint (24.0f, 12.45f));
        bezierPath.ClosePath ();
        bezierPath.MoveTo (new CGPoint (9.96f, 17.38f));
        bezierPath.AddCurveToPoint (new CGPoint (11.53f, 18.5f), new CGPoint (9.96f, 18.06f), new CGPoint (10.6f, 18.5f));
        bezierPath.AddLineTo (new CGPoint (26.48f, 18.5f));
        bezierPath.AddCurveToPoint (new CGPoint (28.05f, 17.38f), new CGPoint (27.41f, 18.5f), new CGPoint (28.05f, 18.06f));
        bezierPath.AddCurveToPoint (new CGPoint (26.48f, 16.23f), new CGPoint (28.05f, 16.69f), new CGPoint (27.41f, 16.23f));
        bezierPath.AddLineTo (new CGPoint (11.53f, 16.23f));
        bezierPath.AddCurveToPoint (new CGPoint (9.96f, 17.38f), new CGPoint (10.6f, 16.23f), new CGPoint (9.96f, 16.69f));
        bezierPath.ClosePath ();
        bezierPath.MoveTo (new CGPoint (13.5f, 21.79f));
        bezierPath.AddCurveToPoint (new CGPoint (15.07f, 22.93f), new CGPoint (13.5f, 22.47f), new CGPoint (14.15f, 22.93f));
        bezierPath.AddLineTo (new CGPoint (22.94f, 22.93f));
        bezierPath.AddCurveToPoint (new CGPoint (24.51f, 21.79f), new CGPoint (23.85f, 22.93f), new CGPoint (24.51f, 22.47f));
        bezierPath.AddCurveToPoint (new CGPoint (22.94f, 20.66f), new CGPoint (24.51f, 21.12f), new CGPoint (23.85f, 20.66f));
        bezierPath.AddLineTo (new CGPoint (15.07f, 20.66f));
        bezierPath.AddCurveToPoint (new CGPoint (13.5f, 21.79f), new CGPoint (14.15f, 20.66f), new CGPoint (13.5f, 21.12f));
        bezierPath.ClosePath ();
        bezierPath.MoveTo (new CGPoint (16.14f, 26.22f));
        bezierPath.AddCurveToPoint (new CGPoint (17.71f, 27.36f), new CGPoint (16.14f, 26.9f), new CGPoint (16.8f, 27.36f));
        bezierPath.AddLineTo (new CGPoint (20.28f, 27.36f));
        bezierPath.AddCurveToPoint (new CGPoint (21.85f, 26.22f), new CGPoint (21.19f, 27.36f), new CGPoint (21.85f, 26.9f));
        bezierPath.AddCurveToPoint (new CGPoint (20.28f, 25.09f), new CGPoint (21.85f, 25.55f), new CGPoint (21.19f, 25.09f));
        bezierPath.AddLineTo (new CGPoint (17.71f, 25.09f));
        bezierPath.AddCurveToPoint (new CGPoint (16.14f, 26.22f), new CGPoint (16.8f, 25.09f), new CGPoint (16.14f, 25.55f));
        bezierPath.ClosePath ();
        // As in the dark variant, even-odd turns the three bars into cut-outs through the disc.
        bezierPath.UsesEvenOddFillRule = true;
        fillColor2.SetFill ();
        bezierPath.Fill ();
        
        ////// Oval Drawing
        var ovalPath = UIBezierPath.FromOval (new CGRect (25.25f, 4.21f, 9.70f, 9.70f));
        // The dot is painted last, in its own color, so it sits on top at the notch.
        fillColor.SetFill ();
        ovalPath.Fill ();
            
        // This undoes the translate, scale and fill color before control returns to the caller.
        context.RestoreState ();
    }

    /// <summary>
    /// Forwards to the frame-taking overload with a 40×40 frame at the origin and AspectFit.
    /// </summary>
    public static void DrawSwipe_Horizontal_Off_Light ()
    {
        DrawSwipe_Horizontal_Off_Light (new CGRect (0, 0, 40, 40), ScheduleImageUtil.ResizingBehavior.AspectFit);
    }
	}
}
