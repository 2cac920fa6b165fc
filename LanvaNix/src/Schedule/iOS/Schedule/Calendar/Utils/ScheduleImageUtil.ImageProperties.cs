/*
 * Draws vector icons into bitmaps on first use, caches each one, and pushes them into outlet-bound
 * object arrays. Each static image getter follows the same order: it checks its static backing
 * field, opens a fixed-size bitmap context, calls the matching Draw method to paint into it,
 * captures the result as a resizable image with cap insets, then closes the context. The outlet
 * setters store the array they receive, then send `setImage:` to each element with the image from
 * the matching getter. The getters and setters share only those static image fields and the outlet
 * array fields.
 */
using System.CodeDom.Compiler;
using Foundation;
using UIKit;

namespace Schedule.iOS.Schedule.Calendar.Utils
{
	public partial class ScheduleImageUtil : NSObject
	{
		/// <summary>
		/// Built once at 40×41 points. UIEdgeInsets takes its values in the order top, left,
		/// bottom, right, so the caps here are 2, 2, 2 and 1. When the image is stretched, those
		/// border bands keep their size and only the middle stretches. For example, at 100 points
		/// wide the left 2 and right 1 columns stay fixed, and the middle 37 points fill the
		/// remaining 97.
		/// </summary>
		public static UIImage ImageOfSwipe_On_Light {
			get {
				// A non-null field is the only cache test. After the first build, every later call
				// returns the same UIImage instance and never redraws.
				if (imageOfSwipe_On_Light != null)
					return imageOfSwipe_On_Light;
				
				// The `false` argument makes the context non-opaque, so undrawn pixels stay
				// transparent. A scale of 0 uses the main screen's scale, so a 40-point width
				// becomes 80 or 120 pixels on 2x or 3x screens.
				UIGraphics.BeginImageContextWithOptions (new CoreGraphics.CGSize (40.0f, 41.0f), false, 0);
				// This must run after BeginImageContextWithOptions and before the capture. The
				// Draw method paints into whatever context is current, and this context is the
				// only one open here.
				ScheduleImageUtil.DrawSwipe_On_Light();        
				// The capture has to happen before EndImageContext, because the context is gone
				// after that call. The stretch mode scales the middle area instead of tiling it.
				imageOfSwipe_On_Light = UIGraphics.GetImageFromCurrentImageContext().CreateResizableImage(new UIEdgeInsets(2.0f, 2.0f, 2.0f, 1.0f), UIImageResizingMode.Stretch);
				// This pops the context pushed above. Without it, later UIKit drawing on this
				// thread would go into this bitmap.
				UIGraphics.EndImageContext();
				
				return imageOfSwipe_On_Light;
			}
		}
		
		/// <summary>
		/// Same 40×41 size as the "on" swipe image, but with even 3-point caps on all four sides.
		/// In a 100×41 frame, 3 points stay fixed on each edge and the middle 34 points stretch to
		/// 94.
		/// </summary>
		public static UIImage ImageOfSwipe_Off_Light {
			get {
				if (imageOfSwipe_Off_Light != null)
					return imageOfSwipe_Off_Light;
				
				// The context size must match the area the Draw method paints. Anything drawn
				// outside 40×41 points is clipped.
				UIGraphics.BeginImageContextWithOptions (new CoreGraphics.CGSize (40.0f, 41.0f), false, 0);
				ScheduleImageUtil.DrawSwipe_Off_Light();        
				// Even insets let this image stretch evenly in both directions.
				imageOfSwipe_Off_Light = UIGraphics.GetImageFromCurrentImageContext().CreateResizableImage(new UIEdgeInsets(3.0f, 3.0f, 3.0f, 3.0f), UIImageResizingMode.Stretch);
				UIGraphics.EndImageContext();
				
				return imageOfSwipe_Off_Light;
			}
		}
		
		/// <summary>
		/// Built once at 40×40 points with all four insets at zero. With no caps, the whole bitmap
		/// stretches as one piece, so the resizable wrapper acts like plain scaling.
		/// </summary>
		public static UIImage ImageOfFilter_Off_Dark {
			get {
				if (imageOfFilter_Off_Dark != null)
					return imageOfFilter_Off_Dark;
				
				UIGraphics.BeginImageContextWithOptions (new CoreGraphics.CGSize (40.0f, 40.0f), false, 0);
				ScheduleImageUtil.DrawFilter_Off_Dark();        
				// Zero insets mean there is no fixed border, so any resize distorts the full
				// drawing in proportion.
				imageOfFilter_Off_Dark = UIGraphics.GetImageFromCurrentImageContext().CreateResizableImage(new UIEdgeInsets(0.0f, 0.0f, 0.0f, 0.0f), UIImageResizingMode.Stretch);
				UIGraphics.EndImageContext();
				
				return imageOfFilter_Off_Dark;
			}
		}
		
		/// <summary>
		/// Same 40×40, zero-inset build, using the light "off" filter drawing.
		/// </summary>
		public static UIImage ImageOfFilter_Off_Light {
			get {
				if (imageOfFilter_Off_Light != null)
					return imageOfFilter_Off_Light;
				
				UIGraphics.BeginImageContextWithOptions (new CoreGraphics.CGSize (40.0f, 40.0f), false, 0);
				ScheduleImageUtil.DrawFilter_Off_Light();        
				imageOfFilter_Off_Light = UIGraphics.GetImageFromCurrentImageContext().CreateResizableImage(new UIEdgeInsets(0.0f, 0.0f, 0.0f, 0.0f), UIImageResizingMode.Stretch);
				UIGraphics.EndImageContext();
				
				return imageOfFilter_Off_Light;
			}
		}
		
		/// <summary>
		/// Same 40×40, zero-inset build, using the dark "on" filter drawing.
		/// </summary>
		public static UIImage ImageOfFilter_On_Dark {
			get {
				if (imageOfFilter_On_Dark != null)
					return imageOfFilter_On_Dark;
				
				UIGraphics.BeginImageContextWithOptions (new CoreGraphics.CGSize (40.0f, 40.0f), false, 0);
				ScheduleImageUtil.DrawFilter_On_Dark();        
				imageOfFilter_On_Dark = UIGraphics.GetImageFromCurrentImageContext().CreateResizableImage(new UIEdgeInsets(0.0f, 0.0f, 0.0f, 0.0f), UIImageResizingMode.Stretch);
				UIGraphics.EndImageContext();
				
				return imageOfFilter_On_Dark;
			}
		}
		
		/// <summary>
		/// Same 40×40, zero-inset build, using the light "on" filter drawing.
		/// </summary>
		public static UIImage ImageOfFilter_On_Light {
			get {
				if (imageOfFilter_On_Light != null)
					return imageOfFilter_On_Light;
				
				UIGraphics.BeginImageContextWithOptions (new CoreGraphics.CGSize (40.0f, 40.0f), false, 0);
				ScheduleImageUtil.DrawFilter_On_Light();        
				imageOfFilter_On_Light = UIGraphics.GetImageFromCurrentImageContext().CreateResizableImage(new UIEdgeInsets(0.0f, 0.0f, 0.0f, 0.0f), UIImageResizingMode.Stretch);
				UIGraphics.EndImageContext();
				
				return imageOfFilter_On_Light;
			}
		}
		
		/// <summary>
		/// Built at 40×40 with zero insets. Unlike the two swipe images above, it has no fixed
		/// border.
		/// </summary>
		public static UIImage ImageOfSwipe_Horizontal_Off_Light {
			get {
				if (imageOfSwipe_Horizontal_Off_Light != null)
					return imageOfSwipe_Horizontal_Off_Light;
				
				UIGraphics.BeginImageContextWithOptions (new CoreGraphics.CGSize (40.0f, 40.0f), false, 0);
				ScheduleImageUtil.DrawSwipe_Horizontal_Off_Light();        
				imageOfSwipe_Horizontal_Off_Light = UIGraphics.GetImageFromCurrentImageContext().CreateResizableImage(new UIEdgeInsets(0.0f, 0.0f, 0.0f, 0.0f), UIImageResizingMode.Stretch);
				UIGraphics.EndImageContext();
				
				return imageOfSwipe_Horizontal_Off_Light;
			}
		}
		
		/// <summary>
		/// The 40×40 "on" counterpart of the horizontal "off" image, built the same way.
		/// </summary>
		public static UIImage ImageOfSwipe_Horizontal_On_Light {
			get {
				if (imageOfSwipe_Horizontal_On_Light != null)
					return imageOfSwipe_Horizontal_On_Light;
				
				UIGraphics.BeginImageContextWithOptions (new CoreGraphics.CGSize (40.0f, 40.0f), false, 0);
				ScheduleImageUtil.DrawSwipe_Horizontal_On_Light();        
				imageOfSwipe_Horizontal_On_Light = UIGraphics.GetImageFromCurrentImageContext().CreateResizableImage(new UIEdgeInsets(0.0f, 0.0f, 0.0f, 0.0f), UIImageResizingMode.Stretch);
				UIGraphics.EndImageContext();
				
				return imageOfSwipe_Horizontal_On_Light;
			}
		}
		
		/// <summary>
		/// Same 40×40, zero-inset build, using the vertical "off" drawing.
		/// </summary>
		public static UIImage ImageOfSwipe_Vertical_Off_Light {
			get {
				if (imageOfSwipe_Vertical_Off_Light != null)
					return imageOfSwipe_Vertical_Off_Light;
				
				UIGraphics.BeginImageContextWithOptions (new CoreGraphics.CGSize (40.0f, 40.0f), false, 0);
				ScheduleImageUtil.DrawSwipe_Vertical_Off_Light();        
				imageOfSwipe_Vertical_Off_Light = UIGraphics.GetImageFromCurrentImageContext().CreateResizableImage(new UIEdgeInsets(0.0f, 0.0f, 0.0f, 0.0f), UIImageResizingMode.Stretch);
				UIGraphics.EndImageContext();
				
				return imageOfSwipe_Vertical_Off_Light;
			}
		}
		
		/// <summary>
		/// Same 40×40, zero-inset build, using the vertical "on" drawing.
		/// </summary>
		public static UIImage ImageOfSwipe_Vertical_On_Light {
			get {
				if (imageOfSwipe_Vertical_On_Light != null)
					return imageOfSwipe_Vertical_On_Light;
				
				UIGraphics.BeginImageContextWithOptions (new CoreGraphics.CGSize (40.0f, 40.0f), false, 0);
				ScheduleImageUtil.DrawSwipe_Vertical_On_Light();        
				imageOfSwipe_Vertical_On_Light = UIGraphics.GetImageFromCurrentImageContext().CreateResizableImage(new UIEdgeInsets(0.0f, 0.0f, 0.0f, 0.0f), UIImageResizingMode.Stretch);
				UIGraphics.EndImageContext();
				
				return imageOfSwipe_Vertical_On_Light;
			}
		}
		
		/// <summary>
		/// Dark day variant. It is built the same way as the light one below and cached in its own
		/// field, so each variant renders at most once.
		/// </summary>
		public static UIImage ImageOfSchedule_day_dark {
			get {
				if (imageOfSchedule_day_dark != null)
					return imageOfSchedule_day_dark;
				
				UIGraphics.BeginImageContextWithOptions (new CoreGraphics.CGSize (40.0f, 40.0f), false, 0);
				ScheduleImageUtil.DrawSchedule_day_dark();        
				imageOfSchedule_day_dark = UIGraphics.GetImageFromCurrentImageContext().CreateResizableImage(new UIEdgeInsets(0.0f, 0.0f, 0.0f, 0.0f), UIImageResizingMode.Stretch);
				UIGraphics.EndImageContext();
				
				return imageOfSchedule_day_dark;
			}
		}
		
		/// <summary>
		/// Light day variant, 40×40 with zero insets.
		/// </summary>
		public static UIImage ImageOfSchedule_day_light {
			get {
				if (imageOfSchedule_day_light != null)
					return imageOfSchedule_day_light;
				
				UIGraphics.BeginImageContextWithOptions (new CoreGraphics.CGSize (40.0f, 40.0f), false, 0);
				ScheduleImageUtil.DrawSchedule_day_light();        
				imageOfSchedule_day_light = UIGraphics.GetImageFromCurrentImageContext().CreateResizableImage(new UIEdgeInsets(0.0f, 0.0f, 0.0f, 0.0f), UIImageResizingMode.Stretch);
				UIGraphics.EndImageContext();
				
				return imageOfSchedule_day_light;
			}
		}
		
		/// <summary>
		/// Dark list variant, 40×40 with zero insets.
		/// </summary>
		public static UIImage ImageOfSchedule_list_dark {
			get {
				if (imageOfSchedule_list_dark != null)
					return imageOfSchedule_list_dark;
				
				UIGraphics.BeginImageContextWithOptions (new CoreGraphics.CGSize (40.0f, 40.0f), false, 0);
				ScheduleImageUtil.DrawSchedule_list_dark();        
				imageOfSchedule_list_dark = UIGraphics.GetImageFromCurrentImageContext().CreateResizableImage(new UIEdgeInsets(0.0f, 0.0f, 0.0f, 0.0f), UIImageResizingMode.Stretch);
				UIGraphics.EndImageContext();
				
				return imageOfSchedule_list_dark;
			}
		}
		
		/// <summary>
		/// Light list variant, 40×40 with zero insets.
		/// </summary>
		public static UIImage ImageOfSchedule_list_light {
			get {
				if (imageOfSchedule_list_light != null)
					return imageOfSchedule_list_light;
				
				UIGraphics.BeginImageContextWithOptions (new CoreGraphics.CGSize (40.0f, 40.0f), false, 0);
				ScheduleImageUtil.DrawSchedule_list_light();        
				imageOfSchedule_list_light = UIGraphics.GetImageFromCurrentImageContext().CreateResizableImage(new UIEdgeInsets(0.0f, 0.0f, 0.0f, 0.0f), UIImageResizingMode.Stretch);
				UIGraphics.EndImageContext();
				
				return imageOfSchedule_list_light;
			}
		}
		
		/// <summary>
		/// Rendered on a larger 92×92-point canvas. At scale 0 on a 3x screen, that is a
		/// 276×276-pixel bitmap.
		/// </summary>
		public static UIImage ImageOfSwitch_schedule_deprecated {
			get {
				if (imageOfSwitch_schedule_deprecated != null)
					return imageOfSwitch_schedule_deprecated;
				
				// The 92×92 size must match the area DrawSwitch_schedule_deprecated paints, or the
				// drawing is clipped or padded.
				UIGraphics.BeginImageContextWithOptions (new CoreGraphics.CGSize (92.0f, 92.0f), false, 0);
				ScheduleImageUtil.DrawSwitch_schedule_deprecated();        
				imageOfSwitch_schedule_deprecated = UIGraphics.GetImageFromCurrentImageContext().CreateResizableImage(new UIEdgeInsets(0.0f, 0.0f, 0.0f, 0.0f), UIImageResizingMode.Stretch);
				UIGraphics.EndImageContext();
				
				return imageOfSwitch_schedule_deprecated;
			}
		}
		
		/// <summary>
		/// 92×92 canvas with zero insets, cached separately from the deprecated variant above.
		/// </summary>
		public static UIImage ImageOfSwitch_schedule {
			get {
				if (imageOfSwitch_schedule != null)
					return imageOfSwitch_schedule;
				
				UIGraphics.BeginImageContextWithOptions (new CoreGraphics.CGSize (92.0f, 92.0f), false, 0);
				ScheduleImageUtil.DrawSwitch_schedule();        
				imageOfSwitch_schedule = UIGraphics.GetImageFromCurrentImageContext().CreateResizableImage(new UIEdgeInsets(0.0f, 0.0f, 0.0f, 0.0f), UIImageResizingMode.Stretch);
				UIGraphics.EndImageContext();
				
				return imageOfSwitch_schedule;
			}
		}
		
		/// <summary>
		/// 92×92 canvas with zero insets.
		/// </summary>
		public static UIImage ImageOfSchedule_vacation {
			get {
				if (imageOfSchedule_vacation != null)
					return imageOfSchedule_vacation;
				
				UIGraphics.BeginImageContextWithOptions (new CoreGraphics.CGSize (92.0f, 92.0f), false, 0);
				ScheduleImageUtil.DrawSchedule_vacation();        
				imageOfSchedule_vacation = UIGraphics.GetImageFromCurrentImageContext().CreateResizableImage(new UIEdgeInsets(0.0f, 0.0f, 0.0f, 0.0f), UIImageResizingMode.Stretch);
				UIGraphics.EndImageContext();
				
				return imageOfSchedule_vacation;
			}
		}
		
		/// <summary>
		/// 92×92 canvas with zero insets.
		/// </summary>
		public static UIImage ImageOfCalendar_filter {
			get {
				if (imageOfCalendar_filter != null)
					return imageOfCalendar_filter;
				
				UIGraphics.BeginImageContextWithOptions (new CoreGraphics.CGSize (92.0f, 92.0f), false, 0);
				ScheduleImageUtil.DrawCalendar_filter();        
				imageOfCalendar_filter = UIGraphics.GetImageFromCurrentImageContext().CreateResizableImage(new UIEdgeInsets(0.0f, 0.0f, 0.0f, 0.0f), UIImageResizingMode.Stretch);
				UIGraphics.EndImageContext();
				
				return imageOfCalendar_filter;
			}
		}
		
		/// <summary>
		/// Back to the 40×40 canvas with zero insets.
		/// </summary>
		public static UIImage ImageOfCal_subscription {
			get {
				if (imageOfCal_subscription != null)
					return imageOfCal_subscription;
				
				UIGraphics.BeginImageContextWithOptions (new CoreGraphics.CGSize (40.0f, 40.0f), false, 0);
				ScheduleImageUtil.DrawCal_subscription();        
				imageOfCal_subscription = UIGraphics.GetImageFromCurrentImageContext().CreateResizableImage(new UIEdgeInsets(0.0f, 0.0f, 0.0f, 0.0f), UIImageResizingMode.Stretch);
				UIGraphics.EndImageContext();
				
				return imageOfCal_subscription;
			}
		}
		
		/// <summary>
		/// 40×40 canvas with zero insets, cached after the first access like every getter above.
		/// </summary>
		public static UIImage ImageOfEvent_Update {
			get {
				if (imageOfEvent_Update != null)
					return imageOfEvent_Update;
				
				UIGraphics.BeginImageContextWithOptions (new CoreGraphics.CGSize (40.0f, 40.0f), false, 0);
				ScheduleImageUtil.DrawEvent_Update();        
				imageOfEvent_Update = UIGraphics.GetImageFromCurrentImageContext().CreateResizableImage(new UIEdgeInsets(0.0f, 0.0f, 0.0f, 0.0f), UIImageResizingMode.Stretch);
				UIGraphics.EndImageContext();
				
				return imageOfEvent_Update;
			}
		}
		
		/// <summary>
		/// Setting this array stores it, then sends `setImage:` to each element with
		/// ImageOfCalendar. The getter returns the stored array reference itself.
		/// </summary>
		[Outlet]
		public NSObject[] CalendarTargets {
			get {
				return calendarTargets;
			}
			set {
				// The field is assigned before the loop runs. If the loop throws, the new array is
				// still stored.
				calendarTargets = value;
				// PerformSelector with a delay argument queues the message on the current run loop
				// instead of calling it right away, even with a delay of 0. Each target gets its
				// image only after the current run loop pass. An empty array sends nothing. A null
				// array throws inside foreach after the field has been set to null. Each element
				// must respond to `setImage:`, or Objective-C raises an unrecognized-selector
				// exception when the queued message runs.
				foreach (var target in value)
					target.PerformSelector (new ObjCRuntime.Selector ("setImage:"), ImageOfCalendar, 0d);
			}
		}
		
		/// <summary>
		/// Same store-then-queue pattern, passing ImageOfCalendarOffset to every element.
		/// </summary>
		[Outlet]
		public NSObject[] CalendarOffsetTargets {
			get {
				return calendarOffsetTargets;
			}
			set {
				calendarOffsetTargets = value;
				foreach (var target in value)
					target.PerformSelector (new ObjCRuntime.Selector ("setImage:"), ImageOfCalendarOffset, 0d);
			}
		}
		
		/// <summary>
		/// Each element is queued a `setImage:` carrying ImageOfIc_rsvp.
		/// </summary>
		[Outlet]
		public NSObject[] Ic_rsvpTargets {
			get {
				return ic_rsvpTargets;
			}
			set {
				ic_rsvpTargets = value;
				foreach (var target in value)
					target.PerformSelector (new ObjCRuntime.Selector ("setImage:"), ImageOfIc_rsvp, 0d);
			}
		}
		
		/// <summary>
		/// Stores the array, then queues ImageOfIcNoStatusFilled to each element.
		/// </summary>
		[Outlet]
		public NSObject[] IcNoStatusFilledTargets {
			get {
				return icNoStatusFilledTargets;
			}
			set {
				icNoStatusFilledTargets = value;
				foreach (var target in value)
					target.PerformSelector (new ObjCRuntime.Selector ("setImage:"), ImageOfIcNoStatusFilled, 0d);
			}
		}
		
		/// <summary>
		/// Stores the array, then queues ImageOfIcMaybeStatusFilled to each element.
		/// </summary>
		[Outlet]
		public NSObject[] IcMaybeStatusFilledTargets {
			get {
				return icMaybeStatusFilledTargets;
			}
			set {
				icMaybeStatusFilledTargets = value;
				foreach (var target in value)
					target.PerformSelector (new ObjCRuntime.Selector ("setImage:"), ImageOfIcMaybeStatusFilled, 0d);
			}
		}
		
		/// <summary>
		/// Stores the array, then queues ImageOfIcYesStatusFilled to each element.
		/// </summary>
		[Outlet]
		public NSObject[] IcYesStatusFilledTargets {
			get {
				return icYesStatusFilledTargets;
			}
			set {
				icYesStatusFilledTargets = value;
				foreach (var target in value)
					target.PerformSelector (new ObjCRuntime.Selector ("setImage:"), ImageOfIcYesStatusFilled, 0d);
			}
		}
		
		/// <summary>
		/// Elements receive ImageOfIc_game through a queued `setImage:`.
		/// </summary>
		[Outlet]
		public NSObject[] Ic_gameTargets {
			get {
				return ic_gameTargets;
			}
			set {
				ic_gameTargets = value;
				foreach (var target in value)
					target.PerformSelector (new ObjCRuntime.Selector ("setImage:"), ImageOfIc_game, 0d);
			}
		}
		
		/// <summary>
		/// Elements receive ImageOfIc_canceled through a queued `setImage:`.
		/// </summary>
		[Outlet]
		public NSObject[] Ic_canceledTargets {
			get {
				return ic_canceledTargets;
			}
			set {
				ic_canceledTargets = value;
				foreach (var target in value)
					target.PerformSelector (new ObjCRuntime.Selector ("setImage:"), ImageOfIc_canceled, 0d);
			}
		}
		
		/// <summary>
		/// Elements receive ImageOfIc_postponed through a queued `setImage:`.
		/// </summary>
		[Outlet]
		public NSObject[] Ic_postponedTargets {
			get {
				return ic_postponedTargets;
			}
			set {
				ic_postponedTargets = value;
				foreach (var target in value)
					target.PerformSelector (new ObjCRuntime.Selector ("setImage:"), ImageOfIc_postponed, 0d);
			}
		}
		
		/// <summary>
		/// Elements receive ImageOfIc_in_progress through a queued `setImage:`.
		/// </summary>
		[Outlet]
		public NSObject[] Ic_in_progressTargets {
			get {
				return ic_in_progressTargets;
			}
			set {
				ic_in_progressTargets = value;
				foreach (var target in value)
					target.PerformSelector (new ObjCRuntime.Selector ("setImage:"), ImageOfIc_in_progress, 0d);
			}
		}
		
		/// <summary>
		/// Elements receive ImageOfIc_watch_live through a queued `setImage:`.
		/// </summary>
		[Outlet]
		public NSObject[] Ic_watch_liveTargets {
			get {
				return ic_watch_liveTargets;
			}
			set {
				ic_watch_liveTargets = value;
				foreach (var target in value)
					target.PerformSelector (new ObjCRuntime.Selector ("setImage:"), ImageOfIc_watch_live, 0d);
			}
		}
		
		/// <summary>
		/// Elements receive ImageOfIc_final through a queued `setImage:`.
		/// </summary>
		[Outlet]
		public NSObject[] Ic_finalTargets {
			get {
				return ic_finalTargets;
			}
			set {
				ic_finalTargets = value;
				foreach (var target in value)
					target.PerformSelector (new ObjCRuntime.Selector ("setImage:"), ImageOfIc_final, 0d);
			}
		}
		
		/// <summary>
		/// Elements receive ImageOfIc_back through a queued `setImage:`.
		/// </summary>
		[Outlet]
		public NSObject[] Ic_backTargets {
			get {
				return ic_backTargets;
			}
			set {
				ic_backTargets = value;
				foreach (var target in value)
					target.PerformSelector (new ObjCRuntime.Selector ("setImage:"), ImageOfIc_back, 0d);
			}
		}
		
		/// <summary>
		/// Elements receive ImageOfTime_out through a queued `setImage:`.
		/// </summary>
		[Outlet]
		public NSObject[] Time_outTargets {
			get {
				return time_outTargets;
			}
			set {
				time_outTargets = value;
				foreach (var target in value)
					target.PerformSelector (new ObjCRuntime.Selector ("setImage:"), ImageOfTime_out, 0d);
			}
		}
		
		/// <summary>
		/// Elements receive ImageOfCalendar_vacation through a queued `setImage:`.
		/// </summary>
		[Outlet]
		public NSObject[] Calendar_vacationTargets {
			get {
				return calendar_vacationTargets;
			}
			set {
				calendar_vacationTargets = value;
				foreach (var target in value)
					target.PerformSelector (new ObjCRuntime.Selector ("setImage:"), ImageOfCalendar_vacation, 0d);
			}
		}
		
		/// <summary>
		/// Elements receive ImageOfFalt_ball through a queued `setImage:`.
		/// </summary>
		[Outlet]
		public NSObject[] Falt_ballTargets {
			get {
				return falt_ballTargets;
			}
			set {
				falt_ballTargets = value;
				foreach (var target in value)
					target.PerformSelector (new ObjCRuntime.Selector ("setImage:"), ImageOfFalt_ball, 0d);
			}
		}
		
		/// <summary>
		/// Elements receive ImageOfFilter_On_Light1 through a queued `setImage:`.
		/// </summary>
		[Outlet]
		public NSObject[] Filter_On_Light1Targets {
			get {
				return filter_On_Light1Targets;
			}
			set {
				filter_On_Light1Targets = value;
				foreach (var target in value)
					target.PerformSelector (new ObjCRuntime.Selector ("setImage:"), ImageOfFilter_On_Light1, 0d);
			}
		}
		
		/// <summary>
		/// Elements receive ImageOfFilter_Off_Light1 through a queued `setImage:`.
		/// </summary>
		[Outlet]
		public NSObject[] Filter_Off_Light1Targets {
			get {
				return filter_Off_Light1Targets;
			}
			set {
				filter_Off_Light1Targets = value;
				foreach (var target in value)
					target.PerformSelector (new ObjCRuntime.Selector ("setImage:"), ImageOfFilter_Off_Light1, 0d);
			}
		}
		
		/// <summary>
		/// Elements receive ImageOfCalType_Off_Light through a queued `setImage:`.
		/// </summary>
		[Outlet]
		public NSObject[] CalType_Off_LightTargets {
			get {
				return calType_Off_LightTargets;
			}
			set {
				calType_Off_LightTargets = value;
				foreach (var target in value)
					target.PerformSelector (new ObjCRuntime.Selector ("setImage:"), ImageOfCalType_Off_Light, 0d);
			}
		}
		
		/// <summary>
		/// Elements receive ImageOfCalType_On_Light through a queued `setImage:`.
		/// </summary>
		[Outlet]
		public NSObject[] CalType_On_LightTargets {
			get {
				return calType_On_LightTargets;
			}
			set {
				calType_On_LightTargets = value;
				foreach (var target in value)
					target.PerformSelector (new ObjCRuntime.Selector ("setImage:"), ImageOfCalType_On_Light, 0d);
			}
		}
		
		/// <summary>
		/// The first element's loop iteration calls ImageOfSwipe_On_Light, which renders and caches
		/// the image. Later elements get the same cached instance, with its 2/2/2/1 caps.
		/// </summary>
		[Outlet]
		public NSObject[] Swipe_On_LightTargets {
			get {
				return swipe_On_LightTargets;
			}
			set {
				swipe_On_LightTargets = value;
				// The image argument is evaluated once per element, but only the first evaluation
				// draws anything.
				foreach (var target in value)
					target.PerformSelector (new ObjCRuntime.Selector ("setImage:"), ImageOfSwipe_On_Light, 0d);
			}
		}
		
		/// <summary>
		/// Passes the 3-point-inset swipe image to every element.
		/// </summary>
		[Outlet]
		public NSObject[] Swipe_Off_LightTargets {
			get {
				return swipe_Off_LightTargets;
			}
			set {
				swipe_Off_LightTargets = value;
				foreach (var target in value)
					target.PerformSelector (new ObjCRuntime.Selector ("setImage:"), ImageOfSwipe_Off_Light, 0d);
			}
		}
		
		/// <summary>
		/// Passes the zero-inset dark "off" filter image to every element.
		/// </summary>
		[Outlet]
		public NSObject[] Filter_Off_DarkTargets {
			get {
				return filter_Off_DarkTargets;
			}
			set {
				filter_Off_DarkTargets = value;
				foreach (var target in value)
					target.PerformSelector (new ObjCRuntime.Selector ("setImage:"), ImageOfFilter_Off_Dark, 0d);
			}
		}
		
		/// <summary>
		/// Passes the zero-inset light "off" filter image to every element.
		/// </summary>
		[Outlet]
		public NSObject[] Filter_Off_LightTargets {
			get {
				return filter_Off_LightTargets;
			}
			set {
				filter_Off_LightTargets = value;
				foreach (var target in value)
					target.PerformSelector (new ObjCRuntime.Selector ("setImage:"), ImageOfFilter_Off_Light, 0d);
			}
		}
		
		/// <summary>
		/// Passes the zero-inset dark "on" filter image to every element.
		/// </summary>
		[Outlet]
		public NSObject[] Filter_On_DarkTargets {
			get {
				return filter_On_DarkTargets;
			}
			set {
				filter_On_DarkTargets = value;
				foreach (var target in value)
					target.PerformSelector (new ObjCRuntime.Selector ("setImage:"), ImageOfFilter_On_Dark, 0d);
			}
		}
		
		/// <summary>
		/// Passes the zero-inset light "on" filter image to every element.
		/// </summary>
		[Outlet]
		public NSObject[] Filter_On_LightTargets {
			get {
				return filter_On_LightTargets;
			}
			set {
				filter_On_LightTargets = value;
				foreach (var target in value)
					target.PerformSelector (new ObjCRuntime.Selector ("setImage:"), ImageOfFilter_On_Light, 0d);
			}
		}
		
		/// <summary>
		/// Passes the horizontal "off" swipe image to every element.
		/// </summary>
		[Outlet]
		public NSObject[] Swipe_Horizontal_Off_LightTargets {
			get {
				return swipe_Horizontal_Off_LightTargets;
			}
			set {
				swipe_Horizontal_Off_LightTargets = value;
				foreach (var target in value)
					target.PerformSelector (new ObjCRuntime.Selector ("setImage:"), ImageOfSwipe_Horizontal_Off_Light, 0d);
			}
		}
		
		/// <summary>
		/// Passes the horizontal "on" swipe image to every element.
		/// </summary>
		[Outlet]
		public NSObject[] Swipe_Horizontal_On_LightTargets {
			get {
				return swipe_Horizontal_On_LightTargets;
			}
			set {
				swipe_Horizontal_On_LightTargets = value;
				foreach (var target in value)
					target.PerformSelector (new ObjCRuntime.Selector ("setImage:"), ImageOfSwipe_Horizontal_On_Light, 0d);
			}
		}
		
		/// <summary>
		/// Passes the vertical "off" swipe image to every element.
		/// </summary>
		[Outlet]
		public NSObject[] Swipe_Vertical_Off_LightTargets {
			get {
				return swipe_Vertical_Off_LightTargets;
			}
			set {
				swipe_Vertical_Off_LightTargets = value;
				foreach (var target in value)
					target.PerformSelector (new ObjCRuntime.Selector ("setImage:"), ImageOfSwipe_Vertical_Off_Light, 0d);
			}
		}
		
		/// <summary>
		/// Passes the vertical "on" swipe image to every element.
		/// </summary>
		[Outlet]
		public NSObject[] Swipe_Vertical_On_LightTargets {
			get {
				return swipe_Vertical_On_LightTargets;
			}
			set {
				swipe_Vertical_On_LightTargets = value;
				foreach (var target in value)
					target.PerformSelector (new ObjCRuntime.Selector ("setImage:"), ImageOfSwipe_Vertical_On_Light, 0d);
			}
		}
		
		/// <summary>
		/// Passes the dark day image to every element. Setting the array again queues `setImage:`
		/// again for every element in the new array, but the image is not redrawn.
		/// </summary>
		[Outlet]
		public NSObject[] Schedule_day_darkTargets {
			get {
				return schedule_day_darkTargets;
			}
			set {
				// The stored array is the same reference the getter returns, so changes made to it
				// through the getter are seen here.
				schedule_day_darkTargets = value;
				foreach (var target in value)
					target.PerformSelector (new ObjCRuntime.Selector ("setImage:"), ImageOfSchedule_day_dark, 0d);
			}
		}
	}
}
