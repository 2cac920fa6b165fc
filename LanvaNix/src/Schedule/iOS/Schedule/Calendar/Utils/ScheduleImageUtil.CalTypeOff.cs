/*
 * Draws a vector icon into the current UIKit graphics context: a rounded outline box holding three
 * small dots, each with a short bar to its right, all filled black. The drawing method scales a
 * fixed 40 by 41 point design into a caller-given frame by combining ResizingBehaviorApply with a
 * saved and restored context transform. Callers must therefore invoke it while a graphics context
 * is current. A parameterless method hands the same 40 by 41 design rectangle to the two-argument
 * DrawCalType_On_Light overload with aspect-fit resizing.
 */
using UIKit;
using Foundation;
using CoreGraphics;
using System.Globalization;

namespace Schedule.iOS.Schedule.Calendar.Utils {
	public partial class ScheduleImageUtil : NSObject {
		
		#region Drawing Methods
		
		/// <summary>
		/// Renders the icon into targetFrame. All path coordinates below are in the 40 by 41 design
		/// space, and the context transform maps them onto the frame that resizing selects.
		/// </summary>
		public static void DrawCalType_Off_Light (CGRect targetFrame, ResizingBehavior resizing) {
			//// General Declarations
			CGContext context = UIGraphics.GetCurrentContext ();
			
			//// Resize to Target Frame
			context.SaveState ();
			// ResizingBehaviorApply turns the design rectangle and targetFrame into the frame the
			// icon actually occupies, according to the chosen resizing behaviour.
			CGRect resizedFrame = ResizingBehaviorApply (resizing, new CGRect (0, 0, 40, 41), targetFrame);
			context.TranslateCTM (resizedFrame.X, resizedFrame.Y);
			// Each axis is scaled separately from the 40 by 41 design size. For example, a resized
			// frame of 80 by 82 gives a scale of 2 on both axes, so the box's right edge at x = 31
			// lands 62 points from the frame origin.
			context.ScaleCTM (resizedFrame.Width / 40, resizedFrame.Height / 41);
			
			
			//// box Drawing
			UIBezierPath boxPath = new UIBezierPath ();
			// The first of three dots. Each is a closed loop of eight curves around x = 13.33 with
			// a radius of about 1.28, and the centres sit at y = 12.67, 16.82 and 21.2.
			boxPath.MoveTo (new CGPoint (13.33f, 13.95f));
			boxPath.AddCurveToPoint (new CGPoint (14.24f, 13.57f), new CGPoint (13.69f, 13.95f), new CGPoint (13.99f, 13.83f));
			boxPath.AddCurveToPoint (new CGPoint (14.61f, 12.67f), new CGPoint (14.49f, 13.32f), new CGPoint (14.61f, 13.02f));
			boxPath.AddCurveToPoint (new CGPoint (14.24f, 11.75f), new CGPoint (14.61f, 12.31f), new CGPoint (14.49f, 12f));
			boxPath.AddCurveToPoint (new CGPoint (13.33f, 11.38f), new CGPoint (13.99f, 11.5f), new CGPoint (13.69f, 11.38f));
			boxPath.AddCurveToPoint (new CGPoint (12.42f, 11.76f), new CGPoint (12.98f, 11.38f), new CGPoint (12.68f, 11.5f));
			boxPath.AddCurveToPoint (new CGPoint (12.04f, 12.67f), new CGPoint (12.17f, 12.01f), new CGPoint (12.04f, 12.31f));
			boxPath.AddCurveToPoint (new CGPoint (12.42f, 13.57f), new CGPoint (12.04f, 13.01f), new CGPoint (12.17f, 13.31f));
			boxPath.AddCurveToPoint (new CGPoint (13.33f, 13.95f), new CGPoint (12.68f, 13.83f), new CGPoint (12.98f, 13.95f));
			boxPath.ClosePath ();
			boxPath.MoveTo (new CGPoint (13.33f, 18.11f));
			boxPath.AddCurveToPoint (new CGPoint (14.24f, 17.74f), new CGPoint (13.69f, 18.11f), new CGPoint (13.99f, 17.98f));
			boxPath.AddCurveToPoint (new CGPoint (14.61f, 16.82f), new CGPoint (14.49f, 17.49f), new CGPoint (14.61f, 17.18f));
			boxPath.AddCurveToPoint (new CGPoint (14.24f, 15.92f), new CGPoint (14.61f, 16.47f), new CGPoint (14.49f, 16.17f));
			boxPath.AddCurveToPoint (new CGPoint (13.33f, 15.55f), new CGPoint (13.99f, 15.67f), new CGPoint (13.69f, 15.55f));
			boxPath.AddCurveToPoint (new CGPoint (12.42f, 15.93f), new CGPoint (12.98f, 15.55f), new CGPoint (12.68f, 15.68f));
			boxPath.AddCurveToPoint (new CGPoint (12.04f, 16.82f), new CGPoint (12.17f, 16.18f), new CGPoint (12.04f, 16.48f));
			boxPath.AddCurveToPoint (new CGPoint (12.42f, 17.74f), new CGPoint (12.04f, 17.18f), new CGPoint (12.17f, 17.49f));
			boxPath.AddCurveToPoint (new CGPoint (13.33f, 18.11f), new CGPoint (12.68f, 17.98f), new CGPoint (12.98f, 18.11f));
			boxPath.ClosePath ();
			boxPath.MoveTo (new CGPoint (13.33f, 22.48f));
			boxPath.AddCurveToPoint (new CGPoint (14.24f, 22.11f), new CGPoint (13.69f, 22.48f), new CGPoint (13.99f, 22.36f));
			boxPath.AddCurveToPoint (new CGPoint (14.61f, 21.2f), new CGPoint (14.49f, 21.86f), new CGPoint (14.61f, 21.56f));
			boxPath.AddCurveToPoint (new CGPoint (14.24f, 20.29f), new CGPoint (14.61f, 20.84f), new CGPoint (14.49f, 20.54f));
			boxPath.AddCurveToPoint (new CGPoint (13.33f, 19.91f), new CGPoint (13.99f, 20.04f), new CGPoint (13.69f, 19.91f));
			boxPath.AddCurveToPoint (new CGPoint (12.42f, 20.3f), new CGPoint (12.98f, 19.91f), new CGPoint (12.68f, 20.04f));
			boxPath.AddCurveToPoint (new CGPoint (12.04f, 21.2f), new CGPoint (12.17f, 20.55f), new CGPoint (12.04f, 20.85f));
			boxPath.AddCurveToPoint (new CGPoint (12.42f, 22.1f), new CGPoint (12.04f, 21.55f), new CGPoint (12.17f, 21.85f));
			boxPath.AddCurveToPoint (new CGPoint (13.33f, 22.48f), new CGPoint (12.68f, 22.36f), new CGPoint (12.98f, 22.48f));
			boxPath.ClosePath ();
			// The first of three bars. Straight edges run from x = 17.17 to 25.61, with rounded
			// ends out to 16.29 and 26.49. Each bar is about 1.78 tall and centred on the same y
			// as the dot to its left.
			boxPath.MoveTo (new CGPoint (17.17f, 13.55f));
			boxPath.AddLineTo (new CGPoint (25.61f, 13.55f));
			boxPath.AddCurveToPoint (new CGPoint (26.23f, 13.29f), new CGPoint (25.85f, 13.55f), new CGPoint (26.05f, 13.46f));
			boxPath.AddCurveToPoint (new CGPoint (26.49f, 12.67f), new CGPoint (26.4f, 13.11f), new CGPoint (26.49f, 12.91f));
			boxPath.AddCurveToPoint (new CGPoint (26.23f, 12.03f), new CGPoint (26.49f, 12.42f), new CGPoint (26.4f, 12.21f));
			boxPath.AddCurveToPoint (new CGPoint (25.61f, 11.77f), new CGPoint (26.05f, 11.86f), new CGPoint (25.85f, 11.77f));
			boxPath.AddLineTo (new CGPoint (17.17f, 11.77f));
			boxPath.AddCurveToPoint (new CGPoint (16.55f, 12.03f), new CGPoint (16.93f, 11.77f), new CGPoint (16.73f, 11.86f));
			boxPath.AddCurveToPoint (new CGPoint (16.29f, 12.67f), new CGPoint (16.38f, 12.21f), new CGPoint (16.29f, 12.42f));
			boxPath.AddCurveToPoint (new CGPoint (16.55f, 13.29f), new CGPoint (16.29f, 12.91f), new CGPoint (16.38f, 13.11f));
			boxPath.AddCurveToPoint (new CGPoint (17.17f, 13.55f), new CGPoint (16.73f, 13.46f), new CGPoint (16.93f, 13.55f));
			boxPath.ClosePath ();
			boxPath.MoveTo (new CGPoint (17.17f, 17.72f));
			boxPath.AddLineTo (new CGPoint (25.61f, 17.72f));
			boxPath.AddCurveToPoint (new CGPoint (26.23f, 17.46f), new CGPoint (25.85f, 17.72f), new CGPoint (26.06f, 17.63f));
			boxPath.AddCurveToPoint (new CGPoint (26.49f, 16.82f), new CGPoint (26.4f, 17.28f), new CGPoint (26.49f, 17.07f));
			boxPath.AddCurveToPoint (new CGPoint (26.23f, 16.21f), new CGPoint (26.49f, 16.58f), new CGPoint (26.4f, 16.38f));
			boxPath.AddCurveToPoint (new CGPoint (25.61f, 15.95f), new CGPoint (26.06f, 16.04f), new CGPoint (25.85f, 15.95f));
			boxPath.AddLineTo (new CGPoint (17.17f, 15.95f));
			boxPath.AddCurveToPoint (new CGPoint (16.55f, 16.21f), new CGPoint (16.93f, 15.95f), new CGPoint (16.72f, 16.04f));
			boxPath.AddCurveToPoint (new CGPoint (16.29f, 16.82f), new CGPoint (16.38f, 16.38f), new CGPoint (16.29f, 16.58f));
			boxPath.AddCurveToPoint (new CGPoint (16.55f, 17.46f), new CGPoint (16.29f, 17.07f), new CGPoint (16.38f, 17.28f));
			boxPath.AddCurveToPoint (new CGPoint (17.17f, 17.72f), new CGPoint (16.72f, 17.63f), new CGPoint (16.93f, 17.72f));
			boxPath.ClosePath ();
			boxPath.MoveTo (new CGPoint (17.17f, 22.09f));
			boxPath.AddLineTo (new CGPoint (25.61f, 22.09f));
			boxPath.AddCurveToPoint (new CGPoint (26.23f, 21.83f), new CGPoint (25.85f, 22.09f), new CGPoint (26.05f, 22f));
			boxPath.AddCurveToPoint (new CGPoint (26.49f, 21.2f), new CGPoint (26.4f, 21.66f), new CGPoint (26.49f, 21.44f));
			boxPath.AddCurveToPoint (new CGPoint (26.23f, 20.58f), new CGPoint (26.49f, 20.96f), new CGPoint (26.4f, 20.75f));
			boxPath.AddCurveToPoint (new CGPoint (25.61f, 20.33f), new CGPoint (26.06f, 20.41f), new CGPoint (25.85f, 20.33f));
			boxPath.AddLineTo (new CGPoint (17.17f, 20.33f));
			boxPath.AddCurveToPoint (new CGPoint (16.55f, 20.58f), new CGPoint (16.93f, 20.33f), new CGPoint (16.72f, 20.41f));
			boxPath.AddCurveToPoint (new CGPoint (16.29f, 21.2f), new CGPoint (16.38f, 20.75f), new CGPoint (16.29f, 20.96f));
			boxPath.AddCurveToPoint (new CGPoint (16.55f, 21.83f), new CGPoint (16.29f, 21.44f), new CGPoint (16.38f, 21.66f));
			boxPath.AddCurveToPoint (new CGPoint (17.17f, 22.09f), new CGPoint (16.73f, 22f), new CGPoint (16.93f, 22.09f));
			boxPath.ClosePath ();
			// Outer edge of the box: a rounded rectangle spanning x 7.53 to 31 and y 6.2 to 36,
			// with corners of roughly 4.4 points.
			boxPath.MoveTo (new CGPoint (7.53f, 31.56f));
			boxPath.AddCurveToPoint (new CGPoint (8.64f, 34.88f), new CGPoint (7.53f, 33.03f), new CGPoint (7.9f, 34.14f));
			boxPath.AddCurveToPoint (new CGPoint (11.92f, 36f), new CGPoint (9.38f, 35.63f), new CGPoint (10.47f, 36f));
			boxPath.AddLineTo (new CGPoint (26.61f, 36f));
			boxPath.AddCurveToPoint (new CGPoint (29.9f, 34.88f), new CGPoint (28.07f, 36f), new CGPoint (29.17f, 35.63f));
			boxPath.AddCurveToPoint (new CGPoint (31f, 31.56f), new CGPoint (30.63f, 34.14f), new CGPoint (31f, 33.03f));
			boxPath.AddLineTo (new CGPoint (31f, 10.64f));
			boxPath.AddCurveToPoint (new CGPoint (29.9f, 7.32f), new CGPoint (31f, 9.17f), new CGPoint (30.63f, 8.07f));
			boxPath.AddCurveToPoint (new CGPoint (26.61f, 6.2f), new CGPoint (29.17f, 6.57f), new CGPoint (28.07f, 6.2f));
			boxPath.AddLineTo (new CGPoint (11.92f, 6.2f));
			boxPath.AddCurveToPoint (new CGPoint (8.64f, 7.32f), new CGPoint (10.47f, 6.2f), new CGPoint (9.38f, 6.57f));
			boxPath.AddCurveToPoint (new CGPoint (7.53f, 10.64f), new CGPoint (7.9f, 8.07f), new CGPoint (7.53f, 9.17f));
			boxPath.AddLineTo (new CGPoint (7.53f, 31.56f));
			boxPath.ClosePath ();
			// The inner edge runs in the opposite direction to the outer one. Under UIBezierPath's
			// default nonzero winding rule, the two cancel and leave a ring about 2.5 points
			// thick. If this contour's direction were reversed, the whole box would fill solid and
			// cover the dots and bars. Those shapes wind the same way as the outer edge, so they
			// still fill inside the hole.
			boxPath.MoveTo (new CGPoint (10.02f, 31.45f));
			boxPath.AddLineTo (new CGPoint (10.02f, 10.76f));
			boxPath.AddCurveToPoint (new CGPoint (10.54f, 9.22f), new CGPoint (10.02f, 10.09f), new CGPoint (10.2f, 9.58f));
			boxPath.AddCurveToPoint (new CGPoint (12.1f, 8.69f), new CGPoint (10.89f, 8.87f), new CGPoint (11.41f, 8.69f));
			boxPath.AddLineTo (new CGPoint (26.43f, 8.69f));
			boxPath.AddCurveToPoint (new CGPoint (28f, 9.22f), new CGPoint (27.13f, 8.69f), new CGPoint (27.65f, 8.87f));
			boxPath.AddCurveToPoint (new CGPoint (28.52f, 10.76f), new CGPoint (28.35f, 9.58f), new CGPoint (28.52f, 10.09f));
			boxPath.AddLineTo (new CGPoint (28.52f, 31.45f));
			boxPath.AddCurveToPoint (new CGPoint (28f, 32.99f), new CGPoint (28.52f, 32.12f), new CGPoint (28.35f, 32.63f));
			boxPath.AddCurveToPoint (new CGPoint (26.43f, 33.52f), new CGPoint (27.65f, 33.34f), new CGPoint (27.13f, 33.52f));
			boxPath.AddLineTo (new CGPoint (12.1f, 33.52f));
			boxPath.AddCurveToPoint (new CGPoint (10.54f, 32.99f), new CGPoint (11.41f, 33.52f), new CGPoint (10.89f, 33.34f));
			boxPath.AddCurveToPoint (new CGPoint (10.02f, 31.45f), new CGPoint (10.2f, 32.63f), new CGPoint (10.02f, 32.12f));
			boxPath.ClosePath ();
			// The fill colour is set after SaveState, so it is part of the saved graphics state
			// and is reset with it.
			UIColor.Black.SetFill ();
			boxPath.Fill ();
			
			// Undoes the translate, scale and fill colour so the caller's later drawing is
			// unaffected. It must stay paired with the SaveState above; without it, the context
			// would remain scaled for whatever draws next.
			context.RestoreState ();
		}
		
		/// <summary>
		/// Convenience form that draws at the design size at the origin of the current context. It
		/// needs no frame from the caller.
		/// </summary>
		public static void DrawCalType_On_Light () {
			//// CalType_On_Light Drawing
			CGRect calType_On_LightRect = new CGRect (0, 0, 40, 41);
			// The rectangle matches the 40 by 41 design size used by DrawCalType_Off_Light.
			// AspectFit keeps the width-to-height ratio when the overload resizes into it.
			DrawCalType_On_Light (calType_On_LightRect, ResizingBehavior.AspectFit);
		}
		#endregion
	}
}
