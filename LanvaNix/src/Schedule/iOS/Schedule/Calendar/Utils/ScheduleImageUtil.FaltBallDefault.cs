/*
 * Parameterless entry point that draws Falt_ball by passing fixed default bounds and resizing
 * behavior to the overload that takes a rect.
 */
#pragma warning disable CS1591, CS0612, CS0618

using Foundation;
using ObjCRuntime;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using Schedule;
using UIKit;

namespace Schedule.iOS.Schedule.Calendar.Utils
{
	public partial class ScheduleImageUtil : NSObject
	{
		public static void DrawFalt_ball()
		{
			// The defaults are a 130 by 130 rect at the origin with AspectFit.
			DrawFalt_ball (new CoreGraphics.CGRect(0, 0, 130, 130), ResizingBehavior.AspectFit);
		}
	}
}
