/*
 * Parameterless overload that draws the calendar filter in default 92x92 bounds, aspect-fit.
 */
using Foundation;

namespace Schedule.iOS.Schedule.Calendar.Utils;

public partial class ScheduleImageUtil : NSObject
{
  public static void DrawCalendar_filter()
  {
    DrawCalendar_filter(new CoreGraphics.CGRect(0, 0, 92, 92), ResizingBehavior.AspectFit);
  }
}
