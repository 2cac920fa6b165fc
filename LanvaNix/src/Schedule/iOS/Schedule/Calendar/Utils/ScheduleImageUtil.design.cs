/*
 * Draws vector icons into the current UIKit graphics context and caches bitmap images of them.
 * Each drawing method saves the context state, maps a fixed 40x40 design frame onto the caller's
 * target frame with ResizingBehaviorApply, fills its paths and then restores the state. Each image
 * property renders one drawing method into a new bitmap context the first time it is read. It
 * stores the result in a static field and returns that same instance on later reads. Some images
 * are made resizable with cap insets, so when stretched their edges keep their size and only the
 * middle grows.
 */
using CoreAnimation;
using CoreGraphics;
using Foundation;
using UIKit;

namespace Schedule.iOS.Schedule.Calendar.Utils
{
	public partial class ScheduleImageUtil : NSObject
	{
		//// Drawing Methods

		public static void DrawCal_subscription ()
		{
			// Passes the same 40x40 rectangle as both the design frame and the target, so the icon
			// is drawn at its native size at the origin of the current context.
			DrawCal_subscription (new CGRect (0, 0, 40, 40), ResizingBehavior.AspectFit);
		}

		/// <summary>
		/// A graphics context must already be current, for example inside a view's draw pass or
		/// between UIGraphics.BeginImageContextWithOptions and EndImageContext, because every step
		/// below draws into whatever GetCurrentContext returns.
		/// </summary>
		public static void DrawCal_subscription (CGRect targetFrame, ResizingBehavior resizing)
		{
			var context = UIGraphics.GetCurrentContext ();
			// Paired with RestoreState at the end, so the translation, scale and fill color set
			// here do not carry over into the caller's later drawing.
			context.SaveState ();

			// The result is where the 40x40 design lands inside targetFrame and how large it
			// becomes under the chosen resizing behavior; its origin and size drive the transform
			// below.
			var resizedFrame = ResizingBehaviorApply (resizing, new CGRect (0, 0, 40, 40), targetFrame);
			// Translate comes before scale so the offset is applied in the caller's units and is
			// not multiplied by the scale factor.
			context.TranslateCTM (resizedFrame.X, resizedFrame.Y);
			// Example: an AspectFit target of (10, 10, 80, 80) gives a resized frame of the same
			// rectangle, so the scale is 2 on both axes and the design point (29.31, 30.07) lands
			// at (68.62, 70.14) in the caller's coordinates.
			context.ScaleCTM (resizedFrame.Width / 40, resizedFrame.Height / 40);




			// The components are fractions from 0 to 1 with full alpha, and this one color fills
			// both paths of this icon.
			var icGrayColorTo2 = UIColor.FromRGBA (0.071f, 0.447f, 0.686f, 1);

			//// Bezier Drawing
			var bezierPath = new UIBezierPath ();
			// One closed polygon made only of straight segments, in design units inside the 40x40
			// frame; the outline runs from y 3 to y 32 and x 9 to 31.16.
			bezierPath.MoveTo (new CGPoint (29.31f, 30.07f));
			bezierPath.AddLineTo (new CGPoint (10.85f, 30.07f));
			bezierPath.AddLineTo (new CGPoint (10.85f, 8.8f));
			bezierPath.AddLineTo (new CGPoint (14.54f, 8.8f));
			bezierPath.AddLineTo (new CGPoint (14.54f, 12.67f));
			bezierPath.AddLineTo (new CGPoint (16.39f, 12.67f));
			bezierPath.AddLineTo (new CGPoint (16.39f, 8.8f));
			bezierPath.AddLineTo (new CGPoint (23.77f, 8.8f));
			bezierPath.AddLineTo (new CGPoint (23.77f, 12.67f));
			bezierPath.AddLineTo (new CGPoint (25.62f, 12.67f));
			bezierPath.AddLineTo (new CGPoint (25.62f, 8.8f));
			bezierPath.AddLineTo (new CGPoint (29.31f, 8.8f));
			bezierPath.AddLineTo (new CGPoint (29.31f, 14.6f));
			bezierPath.AddLineTo (new CGPoint (31.16f, 14.6f));
			bezierPath.AddLineTo (new CGPoint (31.16f, 6.87f));
			bezierPath.AddLineTo (new CGPoint (25.62f, 6.87f));
			bezierPath.AddLineTo (new CGPoint (25.62f, 3f));
			bezierPath.AddLineTo (new CGPoint (23.77f, 3f));
			bezierPath.AddLineTo (new CGPoint (23.77f, 6.87f));
			bezierPath.AddLineTo (new CGPoint (16.39f, 6.87f));
			bezierPath.AddLineTo (new CGPoint (16.39f, 3f));
			bezierPath.AddLineTo (new CGPoint (14.54f, 3f));
			bezierPath.AddLineTo (new CGPoint (14.54f, 6.87f));
			bezierPath.AddLineTo (new CGPoint (9f, 6.87f));
			bezierPath.AddLineTo (new CGPoint (9f, 32));
			bezierPath.AddLineTo (new CGPoint (31.16f, 32));
			bezierPath.AddLineTo (new CGPoint (31.16f, 24.27f));
			bezierPath.AddLineTo (new CGPoint (29.31f, 24.27f));
			bezierPath.AddLineTo (new CGPoint (29.31f, 30.07f));
			bezierPath.ClosePath ();
			// With even-odd filling, a region is filled when a ray from it crosses the outline an
			// odd number of times.
			bezierPath.UsesEvenOddFillRule = true;

			// SetFill changes the fill color of the current context, so it has to come before Fill
			// to take effect.
			icGrayColorTo2.SetFill ();
			bezierPath.Fill ();


			//// Bezier 2 Drawing
			var bezier2Path = new UIBezierPath ();
			// A second closed polygon that reaches x 39.63, past the first shape's right edge at
			// 31.16 and close to the right edge of the 40-unit frame.
			bezier2Path.MoveTo (new CGPoint (33.91f, 14.85f));
			bezier2Path.AddLineTo (new CGPoint (32.43f, 16.08f));
			bezier2Path.AddLineTo (new CGPoint (35.61f, 18.72f));
			bezier2Path.AddLineTo (new CGPoint (35.39f, 18.72f));
			bezier2Path.AddLineTo (new CGPoint (34.97f, 18.72f));
			bezier2Path.AddLineTo (new CGPoint (18.45f, 18.72f));
			bezier2Path.AddLineTo (new CGPoint (18.45f, 20.48f));
			bezier2Path.AddLineTo (new CGPoint (34.97f, 20.48f));
			bezier2Path.AddLineTo (new CGPoint (35.39f, 20.48f));
			bezier2Path.AddLineTo (new CGPoint (35.61f, 20.48f));
			bezier2Path.AddLineTo (new CGPoint (32.43f, 23.12f));
			bezier2Path.AddLineTo (new CGPoint (33.91f, 24.35f));
			bezier2Path.AddLineTo (new CGPoint (39.63f, 19.6f));
			bezier2Path.AddLineTo (new CGPoint (33.91f, 14.85f));
			bezier2Path.ClosePath ();
			bezier2Path.UsesEvenOddFillRule = true;

			icGrayColorTo2.SetFill ();
			bezier2Path.Fill ();



			// Undoes the translate, scale and fill color set since SaveState, restoring the
			// caller's context.
			context.RestoreState ();
		}

		public static void DrawEvent_Update ()
		{
			// Draws the icon at its native 40x40 size at the context origin, the same way as the
			// parameterless overload above.
			DrawEvent_Update (new CGRect (0, 0, 40, 40), ResizingBehavior.AspectFit);
		}

		/// <summary>
		/// Uses the same save, map, fill and restore sequence as DrawCal_subscription, but with
		/// curved outlines and a single path.
		/// </summary>
		public static void DrawEvent_Update (CGRect targetFrame, ResizingBehavior resizing)
		{
			var context = UIGraphics.GetCurrentContext ();
			context.SaveState ();

			var resizedFrame = ResizingBehaviorApply (resizing, new CGRect (0, 0, 40, 40), targetFrame);
			context.TranslateCTM (resizedFrame.X, resizedFrame.Y);
			context.ScaleCTM (resizedFrame.Width / 40, resizedFrame.Height / 40);

			// One path holds three closed subpaths, each begun by MoveTo. They are an outer
			// rounded outline with two raised tabs at the top, a small arrow, and an inner rounded
			// rectangle.
			var bezierPath = new UIBezierPath ();
			bezierPath.MoveTo (new CGPoint (30, 2.5f));
			bezierPath.AddCurveToPoint (new CGPoint (30, 4.1f), new CGPoint (30, 2.5f), new CGPoint (30, 3.52f));
			bezierPath.AddLineTo (new CGPoint (31.66f, 4.1f));
			bezierPath.AddCurveToPoint (new CGPoint (35.66f, 5.44f), new CGPoint (33.44f, 4.1f), new CGPoint (34.77f, 4.55f));
			bezierPath.AddCurveToPoint (new CGPoint (37, 9.41f), new CGPoint (36.55f, 6.34f), new CGPoint (37, 7.66f));
			bezierPath.AddLineTo (new CGPoint (37, 29.72f));
			bezierPath.AddCurveToPoint (new CGPoint (35.66f, 33.67f), new CGPoint (37, 31.47f), new CGPoint (36.55f, 32.78f));
			bezierPath.AddCurveToPoint (new CGPoint (31.66f, 35), new CGPoint (34.77f, 34.56f), new CGPoint (33.44f, 35));
			bezierPath.AddLineTo (new CGPoint (8.87f, 35));
			bezierPath.AddCurveToPoint (new CGPoint (4.88f, 33.68f), new CGPoint (7.11f, 35), new CGPoint (5.78f, 34.56f));
			bezierPath.AddCurveToPoint (new CGPoint (3.53f, 29.72f), new CGPoint (3.98f, 32.8f), new CGPoint (3.53f, 31.48f));
			bezierPath.AddCurveToPoint (new CGPoint (3.53f, 13.87f), new CGPoint (3.53f, 29.72f), new CGPoint (3.53f, 19.84f));
			bezierPath.AddCurveToPoint (new CGPoint (3.53f, 9.41f), new CGPoint (3.53f, 11.27f), new CGPoint (3.53f, 9.41f));
			bezierPath.AddCurveToPoint (new CGPoint (4.88f, 5.43f), new CGPoint (3.53f, 7.64f), new CGPoint (3.98f, 6.32f));
			bezierPath.AddCurveToPoint (new CGPoint (8.87f, 4.1f), new CGPoint (5.78f, 4.55f), new CGPoint (7.11f, 4.1f));
			bezierPath.AddLineTo (new CGPoint (10, 4.1f));
			bezierPath.AddCurveToPoint (new CGPoint (10, 2.5f), new CGPoint (10, 3.52f), new CGPoint (10, 2.5f));
			bezierPath.AddCurveToPoint (new CGPoint (11.5f, 1), new CGPoint (10, 1.67f), new CGPoint (10.67f, 1));
			bezierPath.AddCurveToPoint (new CGPoint (13, 2.5f), new CGPoint (12.33f, 1), new CGPoint (13, 1.67f));
			bezierPath.AddCurveToPoint (new CGPoint (13, 4.1f), new CGPoint (13, 2.5f), new CGPoint (13, 3.52f));
			bezierPath.AddLineTo (new CGPoint (27, 4.1f));
			bezierPath.AddCurveToPoint (new CGPoint (27, 2.5f), new CGPoint (27, 3.52f), new CGPoint (27, 2.5f));
			bezierPath.AddCurveToPoint (new CGPoint (28.5f, 1), new CGPoint (27, 1.67f), new CGPoint (27.67f, 1));
			bezierPath.AddCurveToPoint (new CGPoint (30, 2.5f), new CGPoint (29.33f, 1), new CGPoint (30, 1.67f));
			bezierPath.ClosePath ();
			// Second subpath, the arrow. Its right side runs downward to the tip at y 28.87 and
			// its left side back up, the same turning direction as the outer outline.
			bezierPath.MoveTo (new CGPoint (21.32f, 15.31f));
			bezierPath.AddCurveToPoint (new CGPoint (21.63f, 16.09f), new CGPoint (21.53f, 15.51f), new CGPoint (21.63f, 15.77f));
			bezierPath.AddLineTo (new CGPoint (21.63f, 22.87f));
			bezierPath.AddLineTo (new CGPoint (21.51f, 25.67f));
			bezierPath.AddLineTo (new CGPoint (22.77f, 24.11f));
			bezierPath.AddLineTo (new CGPoint (24.36f, 22.45f));
			bezierPath.AddCurveToPoint (new CGPoint (25.13f, 22.12f), new CGPoint (24.56f, 22.23f), new CGPoint (24.82f, 22.12f));
			bezierPath.AddCurveToPoint (new CGPoint (25.84f, 22.41f), new CGPoint (25.41f, 22.12f), new CGPoint (25.64f, 22.22f));
			bezierPath.AddCurveToPoint (new CGPoint (26.13f, 23.14f), new CGPoint (26.03f, 22.6f), new CGPoint (26.13f, 22.85f));
			bezierPath.AddCurveToPoint (new CGPoint (25.85f, 23.91f), new CGPoint (26.13f, 23.45f), new CGPoint (26.04f, 23.71f));
			bezierPath.AddLineTo (new CGPoint (21.4f, 28.46f));
			bezierPath.AddCurveToPoint (new CGPoint (20.54f, 28.87f), new CGPoint (21.12f, 28.73f), new CGPoint (20.83f, 28.87f));
			bezierPath.AddCurveToPoint (new CGPoint (19.68f, 28.46f), new CGPoint (20.24f, 28.87f), new CGPoint (19.95f, 28.73f));
			bezierPath.AddLineTo (new CGPoint (15.24f, 23.91f));
			bezierPath.AddCurveToPoint (new CGPoint (14.93f, 23.14f), new CGPoint (15.03f, 23.7f), new CGPoint (14.93f, 23.44f));
			bezierPath.AddCurveToPoint (new CGPoint (15.23f, 22.41f), new CGPoint (14.93f, 22.85f), new CGPoint (15.03f, 22.6f));
			bezierPath.AddCurveToPoint (new CGPoint (15.96f, 22.12f), new CGPoint (15.43f, 22.22f), new CGPoint (15.67f, 22.12f));
			bezierPath.AddCurveToPoint (new CGPoint (16.72f, 22.45f), new CGPoint (16.27f, 22.12f), new CGPoint (16.52f, 22.23f));
			bezierPath.AddLineTo (new CGPoint (18.3f, 24.11f));
			bezierPath.AddLineTo (new CGPoint (19.57f, 25.67f));
			bezierPath.AddLineTo (new CGPoint (19.45f, 22.87f));
			bezierPath.AddLineTo (new CGPoint (19.45f, 16.09f));
			bezierPath.AddCurveToPoint (new CGPoint (19.76f, 15.31f), new CGPoint (19.45f, 15.77f), new CGPoint (19.56f, 15.51f));
			bezierPath.AddCurveToPoint (new CGPoint (20.54f, 15), new CGPoint (19.97f, 15.1f), new CGPoint (20.23f, 15));
			bezierPath.AddCurveToPoint (new CGPoint (21.32f, 15.31f), new CGPoint (20.85f, 15), new CGPoint (21.11f, 15.1f));
			bezierPath.ClosePath ();
			// Third subpath, a rounded rectangle from (6.53, 11.98) to (34.03, 32.02). It is
			// traced top edge leftward first, the opposite direction to the outer outline.
			bezierPath.MoveTo (new CGPoint (31.78f, 11.98f));
			bezierPath.AddLineTo (new CGPoint (8.73f, 11.98f));
			bezierPath.AddCurveToPoint (new CGPoint (7.1f, 12.54f), new CGPoint (8.02f, 11.98f), new CGPoint (7.47f, 12.17f));
			bezierPath.AddCurveToPoint (new CGPoint (6.53f, 14.23f), new CGPoint (6.72f, 12.92f), new CGPoint (6.53f, 13.48f));
			bezierPath.AddCurveToPoint (new CGPoint (6.53f, 26.52f), new CGPoint (6.53f, 14.23f), new CGPoint (6.53f, 21.97f));
			bezierPath.AddCurveToPoint (new CGPoint (6.53f, 29.75f), new CGPoint (6.53f, 28.41f), new CGPoint (6.53f, 29.75f));
			bezierPath.AddCurveToPoint (new CGPoint (7.1f, 31.46f), new CGPoint (6.53f, 30.51f), new CGPoint (6.72f, 31.08f));
			bezierPath.AddCurveToPoint (new CGPoint (7.81f, 31.89f), new CGPoint (7.29f, 31.65f), new CGPoint (7.53f, 31.8f));
			bezierPath.AddCurveToPoint (new CGPoint (8.73f, 32.02f), new CGPoint (8.08f, 31.98f), new CGPoint (8.38f, 32.02f));
			bezierPath.AddLineTo (new CGPoint (31.78f, 32.02f));
			bezierPath.AddCurveToPoint (new CGPoint (33.44f, 31.46f), new CGPoint (32.5f, 32.02f), new CGPoint (33.05f, 31.84f));
			bezierPath.AddCurveToPoint (new CGPoint (34.03f, 29.75f), new CGPoint (33.83f, 31.08f), new CGPoint (34.03f, 30.51f));
			bezierPath.AddLineTo (new CGPoint (34.03f, 14.23f));
			bezierPath.AddCurveToPoint (new CGPoint (33.44f, 12.54f), new CGPoint (34.03f, 13.48f), new CGPoint (33.83f, 12.92f));
			bezierPath.AddCurveToPoint (new CGPoint (31.78f, 11.98f), new CGPoint (33.05f, 12.17f), new CGPoint (32.5f, 11.98f));
			bezierPath.ClosePath ();
			// UsesEvenOddFillRule is left at its default, so the nonzero winding rule applies. The
			// outer outline and the arrow wind one way and the inner rectangle the other, so the
			// rectangle is cut out as a window and the arrow inside it is filled again.
			SEBlueColor.SetFill ();
			bezierPath.Fill ();



			context.RestoreState ();
		}

		//// Generated Images

		public static UIImage ImageOfCalendar {
			// The first read renders and caches the image; every later read returns the cached
			// instance without drawing again.
			get {
				if (imageOfCalendar != null)
					return imageOfCalendar;

				// A 40x41 canvas. Passing false for opaque keeps the transparent background, and a
				// scale of 0 uses the device's main screen scale, so the bitmap has more pixels
				// than points on high-density screens.
				UIGraphics.BeginImageContextWithOptions (new CGSize (40, 41), false, 0);
				// The drawing call targets the context begun above, which is current until
				// EndImageContext.
				DrawCalendar ();
				// The image must be taken before EndImageContext, which removes the context that
				// holds the pixels.
				imageOfCalendar = UIGraphics.GetImageFromCurrentImageContext ();
				// Pops the bitmap context so that whatever context was current before becomes
				// current again.
				UIGraphics.EndImageContext ();

				return imageOfCalendar;
			}
		}

		/// <summary>
		/// Follows the same lazy render-and-cache steps as ImageOfCalendar on the same 40x41
		/// canvas, but draws with DrawCalendarOffset.
		/// </summary>
		public static UIImage ImageOfCalendarOffset {
			get {
				if (imageOfCalendarOffset != null)
					return imageOfCalendarOffset;

				UIGraphics.BeginImageContextWithOptions (new CGSize (40, 41), false, 0);
				DrawCalendarOffset ();
				imageOfCalendarOffset = UIGraphics.GetImageFromCurrentImageContext ();
				UIGraphics.EndImageContext ();

				return imageOfCalendarOffset;
			}
		}

		/// <summary>
		/// A 14x15 canvas; the drawing method decides how the icon fills it.
		/// </summary>
		public static UIImage ImageOfIc_rsvp {
			get {
				if (imageOfIc_rsvp != null)
					return imageOfIc_rsvp;

				UIGraphics.BeginImageContextWithOptions (new CGSize (14, 15), false, 0);
				DrawIc_rsvp ();
				imageOfIc_rsvp = UIGraphics.GetImageFromCurrentImageContext ();
				UIGraphics.EndImageContext ();

				return imageOfIc_rsvp;
			}
		}

		/// <summary>
		/// This and the next two status images each render on a 24x24 canvas and are cached
		/// separately.
		/// </summary>
		public static UIImage ImageOfIcNoStatusFilled {
			get {
				if (imageOfIcNoStatusFilled != null)
					return imageOfIcNoStatusFilled;

				UIGraphics.BeginImageContextWithOptions (new CGSize (24, 24), false, 0);
				DrawIcNoStatusFilled ();
				imageOfIcNoStatusFilled = UIGraphics.GetImageFromCurrentImageContext ();
				UIGraphics.EndImageContext ();

				return imageOfIcNoStatusFilled;
			}
		}

		public static UIImage ImageOfIcMaybeStatusFilled {
			get {
				if (imageOfIcMaybeStatusFilled != null)
					return imageOfIcMaybeStatusFilled;

				UIGraphics.BeginImageContextWithOptions (new CGSize (24, 24), false, 0);
				DrawIcMaybeStatusFilled ();
				imageOfIcMaybeStatusFilled = UIGraphics.GetImageFromCurrentImageContext ();
				UIGraphics.EndImageContext ();

				return imageOfIcMaybeStatusFilled;
			}
		}

		public static UIImage ImageOfIcYesStatusFilled {
			get {
				if (imageOfIcYesStatusFilled != null)
					return imageOfIcYesStatusFilled;

				UIGraphics.BeginImageContextWithOptions (new CGSize (24, 24), false, 0);
				DrawIcYesStatusFilled ();
				imageOfIcYesStatusFilled = UIGraphics.GetImageFromCurrentImageContext ();
				UIGraphics.EndImageContext ();

				return imageOfIcYesStatusFilled;
			}
		}

		/// <summary>
		/// This and the next four images use a 12x12 canvas, and each is cached in its own field.
		/// </summary>
		public static UIImage ImageOfIc_game {
			get {
				if (imageOfIc_game != null)
					return imageOfIc_game;

				UIGraphics.BeginImageContextWithOptions (new CGSize (12, 12), false, 0);
				DrawIc_game ();
				imageOfIc_game = UIGraphics.GetImageFromCurrentImageContext ();
				UIGraphics.EndImageContext ();

				return imageOfIc_game;
			}
		}

		public static UIImage ImageOfIc_canceled {
			get {
				if (imageOfIc_canceled != null)
					return imageOfIc_canceled;

				UIGraphics.BeginImageContextWithOptions (new CGSize (12, 12), false, 0);
				DrawIc_canceled ();
				imageOfIc_canceled = UIGraphics.GetImageFromCurrentImageContext ();
				UIGraphics.EndImageContext ();

				return imageOfIc_canceled;
			}
		}

		public static UIImage ImageOfIc_postponed {
			get {
				if (imageOfIc_postponed != null)
					return imageOfIc_postponed;

				UIGraphics.BeginImageContextWithOptions (new CGSize (12, 12), false, 0);
				DrawIc_postponed ();
				imageOfIc_postponed = UIGraphics.GetImageFromCurrentImageContext ();
				UIGraphics.EndImageContext ();

				return imageOfIc_postponed;
			}
		}

		public static UIImage ImageOfIc_in_progress {
			get {
				if (imageOfIc_in_progress != null)
					return imageOfIc_in_progress;

				UIGraphics.BeginImageContextWithOptions (new CGSize (12, 12), false, 0);
				DrawIc_in_progress ();
				imageOfIc_in_progress = UIGraphics.GetImageFromCurrentImageContext ();
				UIGraphics.EndImageContext ();

				return imageOfIc_in_progress;
			}
		}

		public static UIImage ImageOfIc_watch_live {
			get {
				if (imageOfIc_watch_live != null)
					return imageOfIc_watch_live;

				UIGraphics.BeginImageContextWithOptions (new CGSize (12, 12), false, 0);
				DrawIc_watch_live ();
				imageOfIc_watch_live = UIGraphics.GetImageFromCurrentImageContext ();
				UIGraphics.EndImageContext ();

				return imageOfIc_watch_live;
			}
		}

		public static UIImage ImageOfIc_final {
			get {
				if (imageOfIc_final != null)
					return imageOfIc_final;

				UIGraphics.BeginImageContextWithOptions (new CGSize (12, 12), false, 0);
				DrawIc_final ();
				imageOfIc_final = UIGraphics.GetImageFromCurrentImageContext ();
				UIGraphics.EndImageContext ();

				return imageOfIc_final;
			}
		}

		public static UIImage ImageOfIc_back {
			get {
				if (imageOfIc_back != null)
					return imageOfIc_back;

				// A 30x50 canvas, taller than it is wide.
				UIGraphics.BeginImageContextWithOptions (new CGSize (30, 50), false, 0);
				DrawIc_back ();
				// The cached value is the resizable copy. Insets of top 2, left 3, bottom 2 and
				// right 6 stay fixed when stretched. Example: drawn 100 points wide, the 3 and 6
				// point edges keep their width and the middle 21 points stretch to 91.
				imageOfIc_back = UIGraphics.GetImageFromCurrentImageContext ().CreateResizableImage (new UIEdgeInsets (2, 3, 2, 6), UIImageResizingMode.Stretch);
				UIGraphics.EndImageContext ();

				return imageOfIc_back;
			}
		}

		public static UIImage ImageOfTime_out {
			get {
				if (imageOfTime_out != null)
					return imageOfTime_out;

				// A 130x130 canvas.
				UIGraphics.BeginImageContextWithOptions (new CGSize (130, 130), false, 0);
				DrawTime_out ();
				// A 10-point cap on every side. Drawn 200 points wide, the middle 110 points
				// stretch to 180 while each 10-point border keeps its size.
				imageOfTime_out = UIGraphics.GetImageFromCurrentImageContext ().CreateResizableImage (new UIEdgeInsets (10, 10, 10, 10), UIImageResizingMode.Stretch);
				UIGraphics.EndImageContext ();

				return imageOfTime_out;
			}
		}

		public static UIImage ImageOfCalendar_vacation {
			get {
				if (imageOfCalendar_vacation != null)
					return imageOfCalendar_vacation;

				// A 108x108 canvas with the same 10-point caps as ImageOfTime_out, so the middle
				// 88 points are the part that stretches.
				UIGraphics.BeginImageContextWithOptions (new CGSize (108, 108), false, 0);
				DrawCalendar_vacation ();
				imageOfCalendar_vacation = UIGraphics.GetImageFromCurrentImageContext ().CreateResizableImage (new UIEdgeInsets (10, 10, 10, 10), UIImageResizingMode.Stretch);
				UIGraphics.EndImageContext ();

				return imageOfCalendar_vacation;
			}
		}

		public static UIImage ImageOfFalt_ball {
			get {
				if (imageOfFalt_ball != null)
					return imageOfFalt_ball;

				// Same canvas size and cap insets as ImageOfTime_out, with the result cached in
				// its own field.
				UIGraphics.BeginImageContextWithOptions (new CGSize (130, 130), false, 0);
				DrawFalt_ball ();
				imageOfFalt_ball = UIGraphics.GetImageFromCurrentImageContext ().CreateResizableImage (new UIEdgeInsets (10, 10, 10, 10), UIImageResizingMode.Stretch);
				UIGraphics.EndImageContext ();

				return imageOfFalt_ball;
			}
		}
		public static UIImage ImageOfFilter_On_Light1 {
			get {
				if (imageOfFilter_On_Light1 != null)
					return imageOfFilter_On_Light1;

				UIGraphics.BeginImageContextWithOptions (new CGSize (40, 41), false, 0);
				DrawFilter_On_Light1 ();
				// Caps are 2 points on the top, left and bottom and 1 point on the right, so the
				// right edge keeps a thinner fixed band when resized.
				imageOfFilter_On_Light1 = UIGraphics.GetImageFromCurrentImageContext ().CreateResizableImage (new UIEdgeInsets (2, 2, 2, 1), UIImageResizingMode.Stretch);
				UIGraphics.EndImageContext ();

				return imageOfFilter_On_Light1;
			}
		}
		public static UIImage ImageOfFilter_Off_Light1 {
			get {
				if (imageOfFilter_Off_Light1 != null)
					return imageOfFilter_Off_Light1;

				UIGraphics.BeginImageContextWithOptions (new CGSize (40, 41), false, 0);
				DrawFilter_Off_Light1 ();
				// A 3-point cap on every side. On the 40x41 canvas this leaves a 34x35 middle that
				// stretches.
				imageOfFilter_Off_Light1 = UIGraphics.GetImageFromCurrentImageContext ().CreateResizableImage (new UIEdgeInsets (3, 3, 3, 3), UIImageResizingMode.Stretch);
				UIGraphics.EndImageContext ();

				return imageOfFilter_Off_Light1;
			}
		}
		public static UIImage ImageOfCalType_Off_Light {
			get {
				if (imageOfCalType_Off_Light != null)
					return imageOfCalType_Off_Light;

				UIGraphics.BeginImageContextWithOptions (new CGSize (40, 41), false, 0);
				DrawCalType_Off_Light ();
				// Zero insets leave no fixed border, so in Stretch mode the whole image scales to
				// fit whatever size it is drawn at.
				imageOfCalType_Off_Light = UIGraphics.GetImageFromCurrentImageContext ().CreateResizableImage (new UIEdgeInsets (0, 0, 0, 0), UIImageResizingMode.Stretch);
				UIGraphics.EndImageContext ();

				return imageOfCalType_Off_Light;
			}
		}
		public static UIImage ImageOfCalType_On_Light {
			get {
				if (imageOfCalType_On_Light != null)
					return imageOfCalType_On_Light;

				UIGraphics.BeginImageContextWithOptions (new CGSize (40, 41), false, 0);
				DrawCalType_On_Light ();
				// Uses the same 40x41 canvas and zero insets as ImageOfCalType_Off_Light, so the
				// whole image scales uniformly, drawn by DrawCalType_On_Light.
				imageOfCalType_On_Light = UIGraphics.GetImageFromCurrentImageContext ().CreateResizableImage (new UIEdgeInsets (0, 0, 0, 0), UIImageResizingMode.Stretch);
				UIGraphics.EndImageContext ();

				return imageOfCalType_On_Light;
			}
		}
	}
}
