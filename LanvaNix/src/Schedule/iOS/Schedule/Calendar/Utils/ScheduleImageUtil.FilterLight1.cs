/*
 * Draws two filter icons, an "on" and an "off" variant, as vector paths into whatever UIKit
 * graphics context is current, so the calls must run inside a view's drawing pass or an image
 * context. Each full drawing method saves the context state, maps a fixed 40 by 41 design space
 * onto the frame returned by ResizingBehaviorApply, builds its paths in design coordinates, fills
 * them, and restores the state so the caller's transform is left as it was. The parameterless
 * overloads pass the design rectangle and AspectFit. The "on" icon fills its outline with
 * SEBlueColor and adds a separate dot in a second color, while the "off" icon fills everything in
 * opaque black.
 */
using Foundation;
using UIKit;
using CoreGraphics;

namespace Schedule.iOS.Schedule.Calendar.Utils
{
	public partial class ScheduleImageUtil : NSObject
	{
		
		//// Canvas Drawings
		
		public static void DrawFilter_On_Light1 ()
		{
			// Uses the 40 by 41 design rectangle as the target frame, so the result depends only
			// on how ResizingBehaviorApply treats a target equal to the source.
			ScheduleImageUtil.DrawFilter_On_Light1(new CGRect(0, 0, 40, 41), ResizingBehavior.AspectFit);
		}
		
		/// <summary>
		/// Path coordinates are fixed in a space spanning 0 to 40 horizontally and 0 to 41
		/// vertically. The transform set up below handles any target frame, so the coordinates
		/// never change with output size. Nothing is returned: the output is what gets painted into
		/// the current context.
		/// </summary>
		public static void DrawFilter_On_Light1 (CGRect targetFrame, ResizingBehavior resizing)
		{
			//// General Declarations
			var context = UIGraphics.GetCurrentContext();
			// Saving before the translate and scale lets RestoreState at the end undo both.
			// Without the pair, the caller's later drawing would inherit this icon's transform and
			// fill color. If no context is current, GetCurrentContext yields null and this call
			// throws.
			context.SaveState();
			
			//// Resize to Target Frame
			var resizedFrame = ResizingBehaviorApply(resizing, new CGRect(0, 0, 40, 41), targetFrame);
			// Translation is applied before scaling, so the offset is in the caller's units rather
			// than scaled ones. Example: if resizedFrame is (10, 0, 20, 20.5), the origin moves by
			// 10 points and the scale below is 0.5 on both axes, so design point (40, 41) lands at
			// (30, 20.5).
			context.TranslateCTM(resizedFrame.X, resizedFrame.Y);
			// Width and height are scaled independently, so the icon keeps its proportions only
			// when the returned frame has the design's 40:41 ratio. A zero-sized frame gives a
			// zero scale and nothing visible.
			context.ScaleCTM(resizedFrame.Width / 40, resizedFrame.Height / 41);
			
			
			//// Color Declarations
			var color = UIColor.FromRGBA(1.000f, 0.271f, 0.227f, 1.000f);
			
			//// Bezier 2 Drawing
			UIBezierPath bezier2Path = new UIBezierPath();
			// One path holds four closed subpaths: three horizontal rounded bars that get shorter
			// from top to bottom, then the large outline. The first bar spans x 10.18 to 26.81 and
			// y 15.22 to 17.62, about 16.6 by 2.4 units.
			bezier2Path.MoveTo(new CGPoint(26.81f, 15.22f));
			bezier2Path.AddLineTo(new CGPoint(10.18f, 15.22f));
			bezier2Path.AddCurveToPoint(new CGPoint(9.26f, 15.55f), new CGPoint(9.81f, 15.22f), new CGPoint(9.5f, 15.33f));
			bezier2Path.AddCurveToPoint(new CGPoint(8.91f, 16.44f), new CGPoint(9.02f, 15.77f), new CGPoint(8.91f, 16.07f));
			bezier2Path.AddCurveToPoint(new CGPoint(9.26f, 17.29f), new CGPoint(8.91f, 16.79f), new CGPoint(9.02f, 17.08f));
			bezier2Path.AddCurveToPoint(new CGPoint(10.18f, 17.62f), new CGPoint(9.5f, 17.51f), new CGPoint(9.81f, 17.62f));
			bezier2Path.AddLineTo(new CGPoint(26.81f, 17.62f));
			bezier2Path.AddCurveToPoint(new CGPoint(27.72f, 17.29f), new CGPoint(27.17f, 17.62f), new CGPoint(27.48f, 17.51f));
			bezier2Path.AddCurveToPoint(new CGPoint(28.09f, 16.44f), new CGPoint(27.96f, 17.08f), new CGPoint(28.09f, 16.79f));
			bezier2Path.AddCurveToPoint(new CGPoint(27.72f, 15.55f), new CGPoint(28.09f, 16.07f), new CGPoint(27.96f, 15.77f));
			bezier2Path.AddCurveToPoint(new CGPoint(26.81f, 15.22f), new CGPoint(27.48f, 15.33f), new CGPoint(27.17f, 15.22f));
			bezier2Path.ClosePath();
			// The second bar spans x 12.41 to 24.6, about 12.2 units wide, between y 20.47 and
			// 22.87.
			bezier2Path.MoveTo(new CGPoint(24.6f, 20.47f));
			bezier2Path.AddLineTo(new CGPoint(12.41f, 20.47f));
			bezier2Path.AddCurveToPoint(new CGPoint(11.49f, 20.8f), new CGPoint(12.04f, 20.47f), new CGPoint(11.73f, 20.58f));
			bezier2Path.AddCurveToPoint(new CGPoint(11.14f, 21.54f), new CGPoint(11.28f, 21.0f), new CGPoint(11.17f, 21.24f));
			bezier2Path.AddCurveToPoint(new CGPoint(11.13f, 21.67f), new CGPoint(11.14f, 21.58f), new CGPoint(11.13f, 21.63f));
			bezier2Path.AddCurveToPoint(new CGPoint(11.49f, 22.55f), new CGPoint(11.13f, 22.04f), new CGPoint(11.25f, 22.33f));
			bezier2Path.AddCurveToPoint(new CGPoint(11.75f, 22.73f), new CGPoint(11.57f, 22.62f), new CGPoint(11.66f, 22.68f));
			bezier2Path.AddCurveToPoint(new CGPoint(12.41f, 22.87f), new CGPoint(11.94f, 22.82f), new CGPoint(12.16f, 22.87f));
			bezier2Path.AddLineTo(new CGPoint(24.6f, 22.87f));
			bezier2Path.AddCurveToPoint(new CGPoint(25.5f, 22.55f), new CGPoint(24.96f, 22.87f), new CGPoint(25.26f, 22.76f));
			bezier2Path.AddCurveToPoint(new CGPoint(25.86f, 21.67f), new CGPoint(25.74f, 22.33f), new CGPoint(25.86f, 22.04f));
			bezier2Path.AddCurveToPoint(new CGPoint(25.5f, 20.8f), new CGPoint(25.86f, 21.32f), new CGPoint(25.74f, 21.03f));
			bezier2Path.AddCurveToPoint(new CGPoint(24.6f, 20.47f), new CGPoint(25.26f, 20.58f), new CGPoint(24.96f, 20.47f));
			bezier2Path.ClosePath();
			// The third bar spans x 14.73 to 22.28, about 7.6 units wide, between y 25.74 and
			// 28.12.
			bezier2Path.MoveTo(new CGPoint(22.28f, 25.74f));
			bezier2Path.AddLineTo(new CGPoint(14.73f, 25.74f));
			bezier2Path.AddCurveToPoint(new CGPoint(13.82f, 26.07f), new CGPoint(14.36f, 25.74f), new CGPoint(14.05f, 25.85f));
			bezier2Path.AddCurveToPoint(new CGPoint(13.61f, 26.32f), new CGPoint(13.73f, 26.15f), new CGPoint(13.67f, 26.23f));
			bezier2Path.AddCurveToPoint(new CGPoint(13.46f, 26.94f), new CGPoint(13.51f, 26.5f), new CGPoint(13.46f, 26.71f));
			bezier2Path.AddCurveToPoint(new CGPoint(13.82f, 27.8f), new CGPoint(13.46f, 27.3f), new CGPoint(13.58f, 27.58f));
			bezier2Path.AddCurveToPoint(new CGPoint(14.54f, 28.11f), new CGPoint(14.01f, 27.98f), new CGPoint(14.25f, 28.08f));
			bezier2Path.AddCurveToPoint(new CGPoint(14.73f, 28.12f), new CGPoint(14.6f, 28.12f), new CGPoint(14.66f, 28.12f));
			bezier2Path.AddLineTo(new CGPoint(22.28f, 28.12f));
			bezier2Path.AddCurveToPoint(new CGPoint(23.18f, 27.8f), new CGPoint(22.64f, 28.12f), new CGPoint(22.94f, 28.02f));
			bezier2Path.AddCurveToPoint(new CGPoint(23.53f, 26.94f), new CGPoint(23.41f, 27.58f), new CGPoint(23.53f, 27.3f));
			bezier2Path.AddCurveToPoint(new CGPoint(23.18f, 26.07f), new CGPoint(23.53f, 26.58f), new CGPoint(23.41f, 26.29f));
			bezier2Path.AddCurveToPoint(new CGPoint(22.28f, 25.74f), new CGPoint(22.94f, 25.85f), new CGPoint(22.64f, 25.74f));
			bezier2Path.ClosePath();
			// On screen the outline runs right, down, left and up. The bars run the opposite way,
			// starting at their top-right corner and heading left. Under the default nonzero fill
			// rule the windings cancel inside each bar, so the bars show as cut-outs in the filled
			// shape rather than being painted over.
			bezier2Path.MoveTo(new CGPoint(24.42f, 6.21f));
			bezier2Path.AddCurveToPoint(new CGPoint(25.53f, 6.75f), new CGPoint(24.8f, 6.38f), new CGPoint(25.17f, 6.56f));
			bezier2Path.AddCurveToPoint(new CGPoint(25.33f, 8.44f), new CGPoint(25.4f, 7.29f), new CGPoint(25.33f, 7.86f));
			// This inward arc stays about 7.2 units from (32.54, 8.44): both (25.33, 8.44) and
			// (32.54, 15.64) lie at that distance. It carves a notch around the dot drawn next,
			// whose radius is about 5.46, leaving a gap of roughly 1.75 units between them.
			bezier2Path.AddCurveToPoint(new CGPoint(32.54f, 15.64f), new CGPoint(25.33f, 12.42f), new CGPoint(28.56f, 15.64f));
			bezier2Path.AddCurveToPoint(new CGPoint(33.08f, 15.62f), new CGPoint(32.72f, 15.64f), new CGPoint(32.9f, 15.63f));
			bezier2Path.AddCurveToPoint(new CGPoint(33.93f, 20.73f), new CGPoint(33.65f, 17.24f), new CGPoint(33.93f, 18.94f));
			bezier2Path.AddCurveToPoint(new CGPoint(32.72f, 26.82f), new CGPoint(33.93f, 22.89f), new CGPoint(33.52f, 24.92f));
			bezier2Path.AddCurveToPoint(new CGPoint(29.37f, 31.84f), new CGPoint(31.91f, 28.72f), new CGPoint(30.8f, 30.39f));
			bezier2Path.AddCurveToPoint(new CGPoint(24.44f, 35.25f), new CGPoint(27.95f, 33.28f), new CGPoint(26.31f, 34.42f));
			bezier2Path.AddCurveToPoint(new CGPoint(18.47f, 36.49f), new CGPoint(22.57f, 36.08f), new CGPoint(20.58f, 36.49f));
			bezier2Path.AddCurveToPoint(new CGPoint(12.49f, 35.25f), new CGPoint(16.35f, 36.49f), new CGPoint(14.36f, 36.08f));
			bezier2Path.AddCurveToPoint(new CGPoint(7.57f, 31.84f), new CGPoint(10.63f, 34.42f), new CGPoint(8.99f, 33.28f));
			bezier2Path.AddCurveToPoint(new CGPoint(4.22f, 26.82f), new CGPoint(6.15f, 30.39f), new CGPoint(5.03f, 28.72f));
			bezier2Path.AddCurveToPoint(new CGPoint(3.0f, 20.73f), new CGPoint(3.41f, 24.92f), new CGPoint(3.0f, 22.89f));
			bezier2Path.AddCurveToPoint(new CGPoint(4.21f, 14.65f), new CGPoint(3.0f, 18.58f), new CGPoint(3.4f, 16.55f));
			bezier2Path.AddCurveToPoint(new CGPoint(5.96f, 11.52f), new CGPoint(4.68f, 13.53f), new CGPoint(5.27f, 12.49f));
			bezier2Path.AddCurveToPoint(new CGPoint(7.56f, 9.62f), new CGPoint(6.44f, 10.85f), new CGPoint(6.97f, 10.22f));
			bezier2Path.AddCurveToPoint(new CGPoint(12.49f, 6.21f), new CGPoint(8.99f, 8.16f), new CGPoint(10.63f, 7.03f));
			bezier2Path.AddCurveToPoint(new CGPoint(18.46f, 4.99f), new CGPoint(14.36f, 5.4f), new CGPoint(16.34f, 4.99f));
			bezier2Path.AddCurveToPoint(new CGPoint(24.42f, 6.21f), new CGPoint(20.57f, 4.99f), new CGPoint(22.56f, 5.4f));
			bezier2Path.ClosePath();
			// SEBlueColor is used here only through SetFill. That fill color stays set on the
			// context until the next SetFill or RestoreState.
			SEBlueColor.SetFill();
			bezier2Path.Fill();
			
			
			//// Bezier Drawing
			UIBezierPath bezierPath = new UIBezierPath();
			// The dot gets a separate path so it can take its own fill color. It is a circle
			// centred on (32.54, 8.44), reaching x 27.08 to 38.0 and y 3.0 to 13.89.
			bezierPath.MoveTo(new CGPoint(38.0f, 8.44f));
			bezierPath.AddCurveToPoint(new CGPoint(32.54f, 13.89f), new CGPoint(38.0f, 11.45f), new CGPoint(35.55f, 13.89f));
			bezierPath.AddCurveToPoint(new CGPoint(27.08f, 8.44f), new CGPoint(29.52f, 13.89f), new CGPoint(27.08f, 11.45f));
			bezierPath.AddCurveToPoint(new CGPoint(32.54f, 3.0f), new CGPoint(27.08f, 5.44f), new CGPoint(29.52f, 3.0f));
			bezierPath.AddCurveToPoint(new CGPoint(38.0f, 8.44f), new CGPoint(35.55f, 3.0f), new CGPoint(38.0f, 5.44f));
			bezierPath.ClosePath();
			// The components are red 1.0, green 0.271 and blue 0.227 at full opacity. Because the
			// dot is drawn after the outline, it would cover the outline where they overlap, but
			// the notch keeps them apart.
			color.SetFill();
			bezierPath.Fill();
			
			
			//// Restore General Graphics State
			context.RestoreState();
		}
		
		public static void DrawFilter_Off_Light1 ()
		{
			// Uses the same defaults as the "on" overload: the design rectangle as target, with
			// AspectFit.
			ScheduleImageUtil.DrawFilter_Off_Light1(new CGRect(0, 0, 40, 41), ResizingBehavior.AspectFit);
		}
		
		/// <summary>
		/// Repeats the "on" method's setup step for step; only the paths and colors differ. Here
		/// everything is filled once with a single color.
		/// </summary>
		public static void DrawFilter_Off_Light1 (CGRect targetFrame, ResizingBehavior resizing)
		{
			//// General Declarations
			var context = UIGraphics.GetCurrentContext();
			// Pairs with RestoreState at the end, as in the "on" variant. Any early return added
			// between the two must also restore, or the transform leaks to the caller.
			context.SaveState();
			
			//// Resize to Target Frame
			var resizedFrame = ResizingBehaviorApply(resizing, new CGRect(0, 0, 40, 41), targetFrame);
			context.TranslateCTM(resizedFrame.X, resizedFrame.Y);
			// Scaling is per axis as above: for example, a resized frame of 80 by 82 gives a
			// factor of 2 on each axis.
			context.ScaleCTM(resizedFrame.Width / 40, resizedFrame.Height / 41);
			
			
			//// Color Declarations
			var color2 = UIColor.FromRGBA(0.000f, 0.000f, 0.000f, 1.000f);
			
			//// Bezier Drawing
			UIBezierPath bezierPath = new UIBezierPath();
			// The first two subpaths form a ring. The outer circle is about 32.9 units across (x
			// 3.5 to 36.43) and the inner one about 26.9 across (x 6.53 to 33.41). They are wound
			// in opposite directions, so under the nonzero rule only the band between them, about
			// 3 units thick, is filled.
			bezierPath.MoveTo(new CGPoint(19.97f, 36.0f));
			bezierPath.AddCurveToPoint(new CGPoint(26.33f, 34.72f), new CGPoint(22.22f, 36.0f), new CGPoint(24.34f, 35.57f));
			bezierPath.AddCurveToPoint(new CGPoint(31.58f, 31.2f), new CGPoint(28.32f, 33.87f), new CGPoint(30.07f, 32.69f));
			bezierPath.AddCurveToPoint(new CGPoint(35.14f, 26.02f), new CGPoint(33.09f, 29.71f), new CGPoint(34.28f, 27.98f));
			bezierPath.AddCurveToPoint(new CGPoint(36.43f, 19.74f), new CGPoint(36.0f, 24.07f), new CGPoint(36.43f, 21.97f));
			bezierPath.AddCurveToPoint(new CGPoint(35.13f, 13.47f), new CGPoint(36.43f, 17.52f), new CGPoint(36.0f, 15.43f));
			bezierPath.AddCurveToPoint(new CGPoint(31.56f, 8.28f), new CGPoint(34.27f, 11.51f), new CGPoint(33.08f, 9.78f));
			bezierPath.AddCurveToPoint(new CGPoint(26.31f, 4.76f), new CGPoint(30.05f, 6.78f), new CGPoint(28.3f, 5.61f));
			bezierPath.AddCurveToPoint(new CGPoint(19.96f, 3.5f), new CGPoint(24.32f, 3.92f), new CGPoint(22.2f, 3.5f));
			bezierPath.AddCurveToPoint(new CGPoint(13.61f, 4.76f), new CGPoint(17.71f, 3.5f), new CGPoint(15.59f, 3.92f));
			bezierPath.AddCurveToPoint(new CGPoint(8.36f, 8.28f), new CGPoint(11.63f, 5.61f), new CGPoint(9.87f, 6.78f));
			bezierPath.AddCurveToPoint(new CGPoint(4.79f, 13.47f), new CGPoint(6.84f, 9.78f), new CGPoint(5.65f, 11.51f));
			bezierPath.AddCurveToPoint(new CGPoint(3.5f, 19.74f), new CGPoint(3.93f, 15.43f), new CGPoint(3.5f, 17.52f));
			bezierPath.AddCurveToPoint(new CGPoint(4.8f, 26.02f), new CGPoint(3.5f, 21.97f), new CGPoint(3.93f, 24.07f));
			bezierPath.AddCurveToPoint(new CGPoint(8.36f, 31.2f), new CGPoint(5.66f, 27.98f), new CGPoint(6.85f, 29.71f));
			bezierPath.AddCurveToPoint(new CGPoint(13.61f, 34.72f), new CGPoint(9.88f, 32.69f), new CGPoint(11.63f, 33.87f));
			bezierPath.AddCurveToPoint(new CGPoint(19.97f, 36.0f), new CGPoint(15.59f, 35.57f), new CGPoint(17.71f, 36.0f));
			bezierPath.ClosePath();
			// The inner circle starts at the bottom and heads left first, opposite to the outer
			// one, which heads right. That reversal is what leaves the centre unfilled.
			bezierPath.MoveTo(new CGPoint(19.97f, 33.02f));
			bezierPath.AddCurveToPoint(new CGPoint(14.74f, 31.99f), new CGPoint(18.11f, 33.02f), new CGPoint(16.36f, 32.68f));
			bezierPath.AddCurveToPoint(new CGPoint(10.45f, 29.14f), new CGPoint(13.11f, 31.31f), new CGPoint(11.68f, 30.36f));
			bezierPath.AddCurveToPoint(new CGPoint(7.57f, 24.91f), new CGPoint(9.22f, 27.93f), new CGPoint(8.26f, 26.52f));
			bezierPath.AddCurveToPoint(new CGPoint(6.53f, 19.74f), new CGPoint(6.88f, 23.3f), new CGPoint(6.53f, 21.58f));
			bezierPath.AddCurveToPoint(new CGPoint(7.57f, 14.57f), new CGPoint(6.53f, 17.9f), new CGPoint(6.88f, 16.18f));
			bezierPath.AddCurveToPoint(new CGPoint(10.45f, 10.34f), new CGPoint(8.26f, 12.97f), new CGPoint(9.22f, 11.56f));
			bezierPath.AddCurveToPoint(new CGPoint(14.73f, 7.5f), new CGPoint(11.68f, 9.13f), new CGPoint(13.11f, 8.18f));
			bezierPath.AddCurveToPoint(new CGPoint(19.96f, 6.48f), new CGPoint(16.35f, 6.82f), new CGPoint(18.09f, 6.48f));
			bezierPath.AddCurveToPoint(new CGPoint(25.2f, 7.5f), new CGPoint(21.82f, 6.48f), new CGPoint(23.57f, 6.82f));
			bezierPath.AddCurveToPoint(new CGPoint(29.5f, 10.34f), new CGPoint(26.83f, 8.18f), new CGPoint(28.26f, 9.13f));
			bezierPath.AddCurveToPoint(new CGPoint(32.38f, 14.57f), new CGPoint(30.73f, 11.56f), new CGPoint(31.69f, 12.97f));
			bezierPath.AddCurveToPoint(new CGPoint(33.41f, 19.74f), new CGPoint(33.07f, 16.18f), new CGPoint(33.41f, 17.9f));
			bezierPath.AddCurveToPoint(new CGPoint(32.38f, 24.91f), new CGPoint(33.41f, 21.58f), new CGPoint(33.07f, 23.3f));
			bezierPath.AddCurveToPoint(new CGPoint(29.5f, 29.14f), new CGPoint(31.69f, 26.52f), new CGPoint(30.73f, 27.93f));
			bezierPath.AddCurveToPoint(new CGPoint(25.21f, 31.99f), new CGPoint(28.26f, 30.36f), new CGPoint(26.84f, 31.31f));
			bezierPath.AddCurveToPoint(new CGPoint(19.97f, 33.02f), new CGPoint(23.58f, 32.68f), new CGPoint(21.84f, 33.02f));
			bezierPath.ClosePath();
			// The three bars sit inside the ring's hole and are wound the same way as the outer
			// circle. So they are filled rather than cut out, unlike the bars in the "on" icon.
			// Their widths shrink from top to bottom: about 17.1, 12.5 and 7.8 units.
			bezierPath.MoveTo(new CGPoint(11.41f, 16.66f));
			bezierPath.AddLineTo(new CGPoint(28.53f, 16.66f));
			bezierPath.AddCurveToPoint(new CGPoint(29.47f, 16.34f), new CGPoint(28.91f, 16.66f), new CGPoint(29.23f, 16.56f));
			bezierPath.AddCurveToPoint(new CGPoint(29.84f, 15.48f), new CGPoint(29.71f, 16.12f), new CGPoint(29.84f, 15.83f));
			bezierPath.AddCurveToPoint(new CGPoint(29.47f, 14.62f), new CGPoint(29.84f, 15.12f), new CGPoint(29.71f, 14.84f));
			bezierPath.AddCurveToPoint(new CGPoint(28.53f, 14.31f), new CGPoint(29.23f, 14.41f), new CGPoint(28.91f, 14.31f));
			bezierPath.AddLineTo(new CGPoint(11.41f, 14.31f));
			bezierPath.AddCurveToPoint(new CGPoint(10.48f, 14.62f), new CGPoint(11.03f, 14.31f), new CGPoint(10.72f, 14.41f));
			bezierPath.AddCurveToPoint(new CGPoint(10.13f, 15.48f), new CGPoint(10.24f, 14.84f), new CGPoint(10.13f, 15.12f));
			bezierPath.AddCurveToPoint(new CGPoint(10.48f, 16.34f), new CGPoint(10.13f, 15.83f), new CGPoint(10.24f, 16.12f));
			bezierPath.AddCurveToPoint(new CGPoint(11.41f, 16.66f), new CGPoint(10.72f, 16.56f), new CGPoint(11.03f, 16.66f));
			bezierPath.ClosePath();
			bezierPath.MoveTo(new CGPoint(13.72f, 21.9f));
			bezierPath.AddLineTo(new CGPoint(26.24f, 21.9f));
			bezierPath.AddCurveToPoint(new CGPoint(27.18f, 21.57f), new CGPoint(26.63f, 21.9f), new CGPoint(26.94f, 21.79f));
			bezierPath.AddCurveToPoint(new CGPoint(27.55f, 20.71f), new CGPoint(27.43f, 21.36f), new CGPoint(27.55f, 21.07f));
			bezierPath.AddCurveToPoint(new CGPoint(27.18f, 19.86f), new CGPoint(27.55f, 20.36f), new CGPoint(27.43f, 20.07f));
			bezierPath.AddCurveToPoint(new CGPoint(26.24f, 19.54f), new CGPoint(26.94f, 19.65f), new CGPoint(26.63f, 19.54f));
			bezierPath.AddLineTo(new CGPoint(13.72f, 19.54f));
			bezierPath.AddCurveToPoint(new CGPoint(12.79f, 19.86f), new CGPoint(13.35f, 19.54f), new CGPoint(13.04f, 19.65f));
			bezierPath.AddCurveToPoint(new CGPoint(12.41f, 20.71f), new CGPoint(12.54f, 20.07f), new CGPoint(12.41f, 20.36f));
			bezierPath.AddCurveToPoint(new CGPoint(12.79f, 21.57f), new CGPoint(12.41f, 21.07f), new CGPoint(12.54f, 21.36f));
			bezierPath.AddCurveToPoint(new CGPoint(13.72f, 21.9f), new CGPoint(13.04f, 21.79f), new CGPoint(13.35f, 21.9f));
			bezierPath.ClosePath();
			bezierPath.MoveTo(new CGPoint(16.09f, 27.14f));
			bezierPath.AddLineTo(new CGPoint(23.87f, 27.14f));
			bezierPath.AddCurveToPoint(new CGPoint(24.78f, 26.81f), new CGPoint(24.24f, 27.14f), new CGPoint(24.55f, 27.03f));
			bezierPath.AddCurveToPoint(new CGPoint(25.14f, 25.95f), new CGPoint(25.02f, 26.59f), new CGPoint(25.14f, 26.3f));
			bezierPath.AddCurveToPoint(new CGPoint(24.78f, 25.1f), new CGPoint(25.14f, 25.6f), new CGPoint(25.02f, 25.32f));
			bezierPath.AddCurveToPoint(new CGPoint(23.87f, 24.78f), new CGPoint(24.55f, 24.89f), new CGPoint(24.24f, 24.78f));
			bezierPath.AddLineTo(new CGPoint(16.09f, 24.78f));
			bezierPath.AddCurveToPoint(new CGPoint(15.18f, 25.1f), new CGPoint(15.72f, 24.78f), new CGPoint(15.41f, 24.89f));
			bezierPath.AddCurveToPoint(new CGPoint(14.82f, 25.95f), new CGPoint(14.94f, 25.32f), new CGPoint(14.82f, 25.6f));
			bezierPath.AddCurveToPoint(new CGPoint(15.18f, 26.81f), new CGPoint(14.82f, 26.3f), new CGPoint(14.94f, 26.59f));
			bezierPath.AddCurveToPoint(new CGPoint(16.09f, 27.14f), new CGPoint(15.41f, 27.03f), new CGPoint(15.72f, 27.14f));
			bezierPath.ClosePath();
			// Opaque black covers every subpath, so one Fill call paints the ring and all three
			// bars.
			color2.SetFill();
			bezierPath.Fill();
			
			
			//// Restore General Graphics State
			context.RestoreState();
		}

		/// <summary>
		/// Forwards the 40 by 41 design rectangle and AspectFit to the two-argument overload, the
		/// same defaults the filter icons use.
		/// </summary>
		public static void DrawCalType_Off_Light()
		{
			DrawCalType_Off_Light(new CoreGraphics.CGRect(0, 0, 40, 41), ResizingBehavior.AspectFit);
		}
    }
}
