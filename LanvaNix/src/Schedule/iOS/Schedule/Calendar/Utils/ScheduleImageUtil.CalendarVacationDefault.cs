/*
 * Provides a parameterless overload that draws the vacation calendar image into a 108 by 108
 * rectangle at the origin.
 */
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using System.CodeDom.Compiler;
using UIKit;
namespace Schedule.iOS.Schedule.Calendar.Utils;

public partial class ScheduleImageUtil : NSObject {
    public static void DrawCalendar_vacation() {
        // Passes a fixed size and aspect-fit resizing to the overload that takes both.
        DrawCalendar_vacation(new CGRect(0f, 0f, 108f, 108f), ScheduleImageUtil.ResizingBehavior.AspectFit);
    }
}
