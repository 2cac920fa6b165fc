/*
 * Action types for an action event, numbered from 0 to 6.
 */
using ObjCRuntime;
#nullable enable
namespace SydaNia {
	[Native]
	public enum DDRUMActionEventActionActionType : long {
		Custom = 0,
		Click = 1,
		Tap = 2,
		Scroll = 3,
		Swipe = 4,
		ApplicationStart = 5,
		Back = 6
	}
}
