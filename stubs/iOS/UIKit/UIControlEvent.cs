// Stand-in for UIKit.UIControlEvent (iOS SDK).
namespace UIKit {
	[Flags]
	public enum UIControlEvent : ulong {
		TouchDown = 1 << 0,
		TouchDownRepeat = 1 << 1,
		TouchDragInside = 1 << 2,
		TouchDragOutside = 1 << 3,
		TouchDragEnter = 1 << 4,
		TouchDragExit = 1 << 5,
		TouchUpInside = 1 << 6,
		TouchUpOutside = 1 << 7,
		TouchCancel = 1 << 8,
		ValueChanged = 1 << 12,
		PrimaryActionTriggered = 1 << 13,
		EditingDidBegin = 1 << 16,
		EditingChanged = 1 << 17,
		EditingDidEnd = 1 << 18,
		EditingDidEndOnExit = 1 << 19,
		AllTouchEvents = 0x00000FFF,
		AllEditingEvents = 0x000F0000,
		ApplicationReserved = 0x0F000000,
		SystemReserved = 0xF0000000,
		AllEvents = 0xFFFFFFFF,
	}
}
