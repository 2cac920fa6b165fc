/*
 * States of an editor button, as NSInteger values from zero to three.
 */
using ObjCRuntime;

namespace DevExpress.iOS.Editors {
	[Native]
	public enum DXButtonState : long {
		Normal = 0L,
		Focused,
		Pressed,
		Disabled
	}
}
