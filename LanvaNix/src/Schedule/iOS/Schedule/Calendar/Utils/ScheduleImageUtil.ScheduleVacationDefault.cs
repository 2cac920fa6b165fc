/*
 * Supplies a parameterless overload that calls DrawSchedule_vacation with a fixed 92 by 92 frame
 * and AspectFit resizing.
 */
using Foundation;

namespace Schedule.iOS.Schedule.Calendar.Utils
{
    public partial class ScheduleImageUtil : NSObject
    {
        public static void DrawSchedule_vacation()
        {
            DrawSchedule_vacation(new CoreGraphics.CGRect(0.0f, 0.0f, 92.0f, 92.0f), ScheduleImageUtil.ResizingBehavior.AspectFit);
        }
    }
}
