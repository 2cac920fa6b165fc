/*
 * Draws the switch schedule image with a default 92-by-92 rectangle at the origin, passing
 * AspectFit to the overload that takes a rectangle and resizing behavior.
 */
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Handlers;

namespace Schedule.iOS.Schedule.Calendar.Utils
{
    public partial class ScheduleImageUtil : global::Foundation.NSObject
    {
        public static void DrawSwitch_schedule()
        {
            DrawSwitch_schedule(new CoreGraphics.CGRect(0f, 0f, 92f, 92f), ScheduleImageUtil.ResizingBehavior.AspectFit);
        }
    }
}
