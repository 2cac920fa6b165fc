/*
 * None is 0; LimitInput is the only other choice.
 */
namespace DevExpress.Maui.Editors {
	public enum OverflowMode {
		None,
		LimitInput
	}
}
