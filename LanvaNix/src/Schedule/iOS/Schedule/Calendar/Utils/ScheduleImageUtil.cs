/*
 * Draws a calendar glyph as vector paths into whatever UIKit graphics context is current, scaled
 * into a caller-chosen frame, and holds shared blue colors. ResizingBehaviorApply maps the fixed
 * 40×41 design rectangle onto a target frame. DrawCalendar saves the context, moves and scales its
 * transform by that mapping, fills one compound Bézier path in black, then restores the context.
 * The colors are set once by the static constructor, and many icon names get a paired UIImage
 * field and NSObject[] field.
 */
using System;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace Schedule.iOS.Schedule.Calendar.Utils
{
	[Register("ScheduleImageUtil")]
	public partial class ScheduleImageUtil : NSObject
	{
		/// <summary>
		/// The runtime runs this once, before the first static member is used, so the color
		/// properties are never null when read. SEBlueColor and SEBlueColor2 receive identical
		/// components. All components are 0–1 fractions with full alpha.
		/// </summary>
		static ScheduleImageUtil() 
		{
			SEBlueColor = UIColor.FromRGBA(0.071f, 0.447f, 0.686f, 1.0f);
			SEBlueColor2 = UIColor.FromRGBA(0.071f, 0.447f, 0.686f, 1.0f);
			SEBlue800 = UIColor.FromRGBA(0.055f, 0.239f, 0.384f, 1.0f);
		}

		/// <summary>How a drawing's design rectangle fits the target frame.</summary>
		public enum ResizingBehavior
		{
			/// <summary>
			/// Uses the smaller of the two axis scales, so the whole design fits inside the target
			/// and the leftover space on the other axis is split evenly.
			/// </summary>
			AspectFit,
			/// <summary>
			/// Uses the larger axis scale, so the design covers the target and overflows it on one
			/// axis.
			/// </summary>
			AspectFill,
			/// <summary>
			/// Has no case in the switch, so the separate X and Y scales are kept and the design is
			/// distorted to exactly fill the target.
			/// </summary>
			Stretch,
			/// <summary>
			/// Keeps the design at scale 1 and only moves it to the target's centre, even if it is
			/// larger than the target.
			/// </summary>
			Center
		}

		/// <summary>
		/// Maps the design rectangle into target by the behavior, centred in target.
		/// </summary>
		public static CGRect ResizingBehaviorApply(ResizingBehavior behavior, CGRect rect, CGRect target)
		{
			// An identical target or an empty target returns the design rect unchanged, with no
			// scaling or centring. A zero rect width or height is not checked, so the
			// floating-point division below gives an infinite or NaN scale rather than an
			// exception.
			if (rect == target || target == CGRect.Empty)
				return rect;
			// Abs keeps the scales positive even when either rectangle has a negative width or
			// height.
			var scaleX = (nfloat)Math.Abs(target.Width / rect.Width);
			var scaleY = (nfloat)Math.Abs(target.Height / rect.Height);
			switch (behavior)
			{
				case ResizingBehavior.AspectFit:
					scaleX = scaleY = (nfloat)Math.Min(scaleX, scaleY);
					break;
				case ResizingBehavior.AspectFill:
					scaleX = scaleY = (nfloat)Math.Max(scaleX, scaleY);
					break;
				case ResizingBehavior.Center:
					scaleX = scaleY = 1;
					break;
			}
			// Standardize turns any negative width or height positive before scaling, so the
			// centring below works on real sizes.
			var result = rect.Standardize();
			result.Width *= scaleX;
			result.Height *= scaleY;
			// Centring example: a 40×41 design with AspectFit into target (0,0,80,60) gives scales
			// 2 and 60/41≈1.463. The minimum, 1.463, gives a 58.54×60 result. X=(80−58.54)/2≈10.73
			// and Y=(60−60)/2=0.
			result.X = target.X + (target.Width - result.Width) / 2;
			result.Y = target.Y + (target.Height - result.Height) / 2;
			return result;
		}

	   	/// <summary>
	   	/// The private setters mean only the static constructor assigns these. SEBlue800 is a
	   	/// darker blue than the other two.
	   	/// </summary>
	   	public static UIColor SEBlueColor { get; private set; } 
		public static UIColor SEBlueColor2 { get; private set; } 
		public static UIColor SEBlue800 { get; private set; } 

		/// <summary>
		/// Each icon name has a pair of fields: a UIImage field and an NSObject[] field, declared
		/// side by side with matching names.
		/// </summary>
		private static UIImage imageOfCalendar;
		private static NSObject[] calendarTargets;
		#region Drawing Methods
		
		/// <summary>
		/// Passes a frame equal to the design size, so ResizingBehaviorApply takes its early return
		/// and the glyph draws at 40×41 points at the context origin.
		/// </summary>
		public static void DrawCalendar()		
		{
			DrawCalendar(new CGRect(0, 0, 40, 41), ResizingBehavior.AspectFit);
		}

		public static void DrawCalendar(CGRect targetFrame, ResizingBehavior resizing)		
		{
		
	        //// Resize to Target Frame
	        CGContext context = UIGraphics.GetCurrentContext();
	        // Must run while a UIKit graphics context is current, for example inside a view's Draw
	        // or an image context, or context is null and this call fails. SaveState pairs with
	        // RestoreState at the end so the transform and fill color changed here do not leak to
	        // the caller.
	        context.SaveState();
	        CGRect resizedFrame = ScheduleImageUtil.ResizingBehaviorApply(resizing, new CGRect(0, 0, 40, 41), targetFrame);
	        // The translation must come before the scale; the other order would scale the offset
	        // too. With resizedFrame (10.73,0,58.54,60), design point (40,41) lands at
	        // (10.73+58.54, 60).
	        context.TranslateCTM(resizedFrame.X, resizedFrame.Y);
	        // Dividing by the design size turns the 0–40 by 0–41 design coordinates into the
	        // resized frame's size on each axis.
	        context.ScaleCTM(resizedFrame.Width / (nfloat)40, resizedFrame.Height / (nfloat)41);

		    //// Bezier Drawing
		    var bezierPath = new UIBezierPath ();
		    // Outer outline: a rounded body from (1.5,3.5) to (38.5,36.5), with raised tabs around
		    // x≈12 and x≈28 that reach up to y=0. It runs clockwise on screen, with y pointing
		    // down.
		    bezierPath.MoveTo (new CGPoint (31, 3));
		    bezierPath.AddCurveToPoint (new CGPoint (31, 3.5f), new CGPoint (31, 3), new CGPoint (31, 3.2f));
		    bezierPath.AddLineTo (new CGPoint (33, 3.5f));
		    bezierPath.AddCurveToPoint (new CGPoint (38.5f, 9), new CGPoint (36.04f, 3.5f), new CGPoint (38.5f, 5.96f));
		    bezierPath.AddLineTo (new CGPoint (38.5f, 31));
		    bezierPath.AddCurveToPoint (new CGPoint (33, 36.5f), new CGPoint (38.5f, 34.04f), new CGPoint (36.04f, 36.5f));
		    bezierPath.AddLineTo (new CGPoint (7, 36.5f));
		    bezierPath.AddCurveToPoint (new CGPoint (1.5f, 31), new CGPoint (3.96f, 36.5f), new CGPoint (1.5f, 34.04f));
		    bezierPath.AddCurveToPoint (new CGPoint (1.5f, 27.56f), new CGPoint (1.5f, 30.31f), new CGPoint (1.5f, 30.31f));
		    bezierPath.AddCurveToPoint (new CGPoint (1.5f, 20), new CGPoint (1.5f, 24.12f), new CGPoint (1.5f, 24.12f));
		    bezierPath.AddCurveToPoint (new CGPoint (1.5f, 14.56f), new CGPoint (1.5f, 17.17f), new CGPoint (1.5f, 17.17f));
		    bezierPath.AddCurveToPoint (new CGPoint (1.5f, 9), new CGPoint (1.5f, 10.19f), new CGPoint (1.5f, 10.19f));
		    bezierPath.AddCurveToPoint (new CGPoint (7, 3.5f), new CGPoint (1.5f, 5.96f), new CGPoint (3.96f, 3.5f));
		    bezierPath.AddLineTo (new CGPoint (9, 3.5f));
		    bezierPath.AddCurveToPoint (new CGPoint (9, 3), new CGPoint (9, 3.2f), new CGPoint (9, 3));
		    bezierPath.AddCurveToPoint (new CGPoint (9.81f, 0.95f), new CGPoint (9, 2.21f), new CGPoint (9.31f, 1.49f));
		    bezierPath.AddCurveToPoint (new CGPoint (12, 0), new CGPoint (10.36f, 0.37f), new CGPoint (11.14f, 0));
		    bezierPath.AddCurveToPoint (new CGPoint (14.54f, 1.41f), new CGPoint (13.07f, 0), new CGPoint (14.01f, 0.56f));
		    bezierPath.AddCurveToPoint (new CGPoint (15, 3), new CGPoint (14.83f, 1.87f), new CGPoint (15, 2.42f));
		    bezierPath.AddCurveToPoint (new CGPoint (15, 3.5f), new CGPoint (15, 3), new CGPoint (15, 3.2f));
		    bezierPath.AddLineTo (new CGPoint (25, 3.5f));
		    bezierPath.AddCurveToPoint (new CGPoint (25, 3), new CGPoint (25, 3.2f), new CGPoint (25, 3));
		    bezierPath.AddCurveToPoint (new CGPoint (25.05f, 2.43f), new CGPoint (25, 2.8f), new CGPoint (25.02f, 2.61f));
		    bezierPath.AddCurveToPoint (new CGPoint (25.15f, 2.06f), new CGPoint (25.08f, 2.3f), new CGPoint (25.11f, 2.18f));
		    bezierPath.AddCurveToPoint (new CGPoint (25.33f, 1.64f), new CGPoint (25.2f, 1.91f), new CGPoint (25.26f, 1.77f));
		    bezierPath.AddCurveToPoint (new CGPoint (28, 0), new CGPoint (25.82f, 0.66f), new CGPoint (26.83f, 0));
		    bezierPath.AddCurveToPoint (new CGPoint (31, 3), new CGPoint (29.66f, 0), new CGPoint (31, 1.34f));
		    bezierPath.ClosePath ();
		    // This subpath, like the one starting at (36.54,34.54), is degenerate and encloses
		    // almost no area, so it adds nothing visible to the fill.
		    bezierPath.MoveTo (new CGPoint (2.87f, 6.18f));
		    bezierPath.AddCurveToPoint (new CGPoint (2.85f, 6.2f), new CGPoint (2.85f, 6.2f), new CGPoint (2.85f, 6.2f));
		    bezierPath.AddLineTo (new CGPoint (2.87f, 6.18f));
		    bezierPath.ClosePath ();
		    // The ring slot near x=28 runs counter-clockwise, opposite to the outline. Under
		    // UIBezierPath's default nonzero winding fill, this cuts a hole through the tab.
		    bezierPath.MoveTo (new CGPoint (28, 2));
		    bezierPath.AddCurveToPoint (new CGPoint (27.21f, 2.39f), new CGPoint (27.68f, 2), new CGPoint (27.39f, 2.15f));
		    bezierPath.AddCurveToPoint (new CGPoint (27.07f, 2.62f), new CGPoint (27.15f, 2.46f), new CGPoint (27.11f, 2.54f));
		    bezierPath.AddCurveToPoint (new CGPoint (27, 3), new CGPoint (27.03f, 2.74f), new CGPoint (27, 2.87f));
		    bezierPath.AddLineTo (new CGPoint (27, 7));
		    bezierPath.AddCurveToPoint (new CGPoint (28, 8), new CGPoint (27, 7.55f), new CGPoint (27.45f, 8));
		    bezierPath.AddCurveToPoint (new CGPoint (29, 7), new CGPoint (28.55f, 8), new CGPoint (29, 7.55f));
		    bezierPath.AddLineTo (new CGPoint (29, 3));
		    bezierPath.AddCurveToPoint (new CGPoint (28.98f, 2.81f), new CGPoint (29, 2.93f), new CGPoint (28.99f, 2.87f));
		    bezierPath.AddCurveToPoint (new CGPoint (28.95f, 2.67f), new CGPoint (28.97f, 2.76f), new CGPoint (28.96f, 2.72f));
		    bezierPath.AddCurveToPoint (new CGPoint (28, 2), new CGPoint (28.81f, 2.28f), new CGPoint (28.44f, 2));
		    bezierPath.ClosePath ();
		    // Same as the slot at x=28, for the second ring slot spanning x 11–13 and y 2–8.
		    bezierPath.MoveTo (new CGPoint (12, 2));
		    bezierPath.AddCurveToPoint (new CGPoint (11, 3), new CGPoint (11.45f, 2), new CGPoint (11, 2.45f));
		    bezierPath.AddLineTo (new CGPoint (11, 7));
		    bezierPath.AddCurveToPoint (new CGPoint (12, 8), new CGPoint (11, 7.55f), new CGPoint (11.45f, 8));
		    bezierPath.AddCurveToPoint (new CGPoint (13, 7), new CGPoint (12.55f, 8), new CGPoint (13, 7.55f));
		    bezierPath.AddLineTo (new CGPoint (13, 3));
		    bezierPath.AddCurveToPoint (new CGPoint (12, 2), new CGPoint (13, 2.45f), new CGPoint (12.55f, 2));
		    bezierPath.ClosePath ();
		    // The header band from y=6 to y=12 also runs counter-clockwise, so it becomes a hole.
		    // Its top edge curves under each ring slot, dipping to y=10, so the ring tabs stay
		    // joined to the frame.
		    bezierPath.MoveTo (new CGPoint (33, 6));
		    bezierPath.AddLineTo (new CGPoint (31, 6));
		    bezierPath.AddCurveToPoint (new CGPoint (31, 7), new CGPoint (31, 6.57f), new CGPoint (31, 7));
		    bezierPath.AddCurveToPoint (new CGPoint (28, 10), new CGPoint (31, 8.66f), new CGPoint (29.66f, 10));
		    bezierPath.AddCurveToPoint (new CGPoint (25, 7), new CGPoint (26.34f, 10), new CGPoint (25, 8.66f));
		    bezierPath.AddCurveToPoint (new CGPoint (25, 6), new CGPoint (25, 7), new CGPoint (25, 6.57f));
		    bezierPath.AddLineTo (new CGPoint (15, 6));
		    bezierPath.AddCurveToPoint (new CGPoint (15, 7), new CGPoint (15, 6.57f), new CGPoint (15, 7));
		    bezierPath.AddCurveToPoint (new CGPoint (12, 10), new CGPoint (15, 8.66f), new CGPoint (13.66f, 10));
		    bezierPath.AddCurveToPoint (new CGPoint (9, 7), new CGPoint (10.34f, 10), new CGPoint (9, 8.66f));
		    bezierPath.AddCurveToPoint (new CGPoint (9, 6), new CGPoint (9, 7), new CGPoint (9, 6.57f));
		    bezierPath.AddLineTo (new CGPoint (7, 6));
		    bezierPath.AddCurveToPoint (new CGPoint (4, 9), new CGPoint (5.34f, 6), new CGPoint (4, 7.34f));
		    bezierPath.AddCurveToPoint (new CGPoint (4, 12), new CGPoint (4, 9), new CGPoint (4, 10.18f));
		    bezierPath.AddLineTo (new CGPoint (36, 12));
		    bezierPath.AddCurveToPoint (new CGPoint (36, 9), new CGPoint (36, 10.18f), new CGPoint (36, 9));
		    bezierPath.AddCurveToPoint (new CGPoint (33, 6), new CGPoint (36, 7.34f), new CGPoint (34.66f, 6));
		    bezierPath.ClosePath ();
		    // The grid area, from y=14 to y=34 and x=4 to 36, is another counter-clockwise hole.
		    // The 2-point strip between y=12 and y=14 stays filled as the divider line.
		    bezierPath.MoveTo (new CGPoint (36, 14));
		    bezierPath.AddLineTo (new CGPoint (4, 14));
		    bezierPath.AddCurveToPoint (new CGPoint (4, 31), new CGPoint (4, 20.49f), new CGPoint (4, 31));
		    bezierPath.AddCurveToPoint (new CGPoint (7, 34), new CGPoint (4, 32.66f), new CGPoint (5.34f, 34));
		    bezierPath.AddLineTo (new CGPoint (33, 34));
		    bezierPath.AddCurveToPoint (new CGPoint (36, 31), new CGPoint (34.66f, 34), new CGPoint (36, 32.66f));
		    bezierPath.AddCurveToPoint (new CGPoint (36, 14), new CGPoint (36, 31), new CGPoint (36, 20.49f));
		    bezierPath.ClosePath ();
		    bezierPath.MoveTo (new CGPoint (36.54f, 34.54f));
		    bezierPath.AddLineTo (new CGPoint (36.54f, 34.54f));
		    bezierPath.AddLineTo (new CGPoint (36.54f, 34.54f));
		    bezierPath.ClosePath ();
		    // The fill color is set on the current context, and the RestoreState below reverts it.
		    UIColor.Black.SetFill ();
		    bezierPath.Fill ();
	        
			context.RestoreState();
		}
		private static UIImage imageOfCalendarOffset;
		private static NSObject[] calendarOffsetTargets;
		
		/// <summary>
		/// Passes the same 40×41 default frame with AspectFit to the two-argument overload.
		/// </summary>
		public static void DrawCalendarOffset()		
		{
			DrawCalendarOffset(new CGRect(0, 0, 40, 41), ResizingBehavior.AspectFit);
		}
		private static UIImage imageOfIc_rsvp;
		private static NSObject[] ic_rsvpTargets;
		private static UIImage imageOfIcNoStatusFilled;
		private static NSObject[] icNoStatusFilledTargets;
		private static UIImage imageOfIcMaybeStatusFilled;
		private static NSObject[] icMaybeStatusFilledTargets;
		private static UIImage imageOfIcYesStatusFilled;
		private static NSObject[] icYesStatusFilledTargets;


        private static UIImage imageOfIc_game;
		private static NSObject[] ic_gameTargets;
		private static UIImage imageOfIc_canceled;
		private static NSObject[] ic_canceledTargets;
		private static UIImage imageOfIc_postponed;
		private static NSObject[] ic_postponedTargets;
		private static UIImage imageOfIc_in_progress;
		private static NSObject[] ic_in_progressTargets;
		private static UIImage imageOfIc_watch_live;
		private static NSObject[] ic_watch_liveTargets;
		private static UIImage imageOfIc_final;
		private static NSObject[] ic_finalTargets;
		private static UIImage imageOfIc_back;
		private static NSObject[] ic_backTargets;
		private static UIImage imageOfTime_out;
		private static NSObject[] time_outTargets;
		private static UIImage imageOfCalendar_vacation;
		private static NSObject[] calendar_vacationTargets;
		private static UIImage imageOfFalt_ball;
		private static NSObject[] falt_ballTargets;
		private static UIImage imageOfFilter_On_Light1;
		private static NSObject[] filter_On_Light1Targets;
		private static UIImage imageOfFilter_Off_Light1;
		private static NSObject[] filter_Off_Light1Targets;
		private static UIImage imageOfCalType_Off_Light;
		private static NSObject[] calType_Off_LightTargets;
		private static UIImage imageOfCalType_On_Light;
		private static NSObject[] calType_On_LightTargets;
		private static UIImage imageOfSwipe_On_Light;
		private static NSObject[] swipe_On_LightTargets;
		private static UIImage imageOfSwipe_Off_Light;
		private static NSObject[] swipe_Off_LightTargets;

		private static UIImage imageOfFilter_Off_Dark;
		private static NSObject[] filter_Off_DarkTargets;

		private static UIImage imageOfFilter_Off_Light;
		private static NSObject[] filter_Off_LightTargets;

		private static UIImage imageOfFilter_On_Dark;
		private static NSObject[] filter_On_DarkTargets;

		private static UIImage imageOfFilter_On_Light;
		private static NSObject[] filter_On_LightTargets;

		private static UIImage imageOfSwipe_Horizontal_Off_Light;
		private static NSObject[] swipe_Horizontal_Off_LightTargets;

		private static UIImage imageOfSwipe_Horizontal_On_Light;
		private static NSObject[] swipe_Horizontal_On_LightTargets;

		private static UIImage imageOfSwipe_Vertical_Off_Light;
		private static NSObject[] swipe_Vertical_Off_LightTargets;

		private static UIImage imageOfSwipe_Vertical_On_Light;
		private static NSObject[] swipe_Vertical_On_LightTargets;

		private static UIImage imageOfSchedule_day_dark;
		private static NSObject[] schedule_day_darkTargets;

        private static UIImage imageOfSchedule_day_light;
		private static NSObject[] schedule_day_lightTargets;

		private static UIImage imageOfSchedule_list_dark;
		private static NSObject[] schedule_list_darkTargets;
		private static UIImage imageOfSchedule_list_light;
		private static NSObject[] schedule_list_lightTargets;

		private static UIImage imageOfSwitch_schedule_deprecated;
		private static NSObject[] switch_schedule_deprecatedTargets;
		private static UIImage imageOfSwitch_schedule;
		private static NSObject[] switch_scheduleTargets;
		private static UIImage imageOfSchedule_vacation;
		private static NSObject[] schedule_vacationTargets;
		private static UIImage imageOfCalendar_filter;
		private static NSObject[] calendar_filterTargets;
		private static UIImage imageOfCal_subscription;
		private static NSObject[] cal_subscriptionTargets;
		private static UIImage imageOfEvent_Update;
		private static NSObject[] event_UpdateTargets;

		#endregion
    }
}
