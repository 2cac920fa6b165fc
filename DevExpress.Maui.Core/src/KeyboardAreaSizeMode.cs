/*
 * Two ways a keyboard area is sized: to its content or to the keyboard.
 */
namespace DevExpress.Maui.Core {
	public enum KeyboardAreaSizeMode {
		SizeToContent,
		SizeToKeyboard,
	}
}
