/*
 * Values start at 1, so default(BoxMode), 0, matches neither member.
 */
namespace DevExpress.Maui.Editors {
	public enum BoxMode {
		Outlined = 1,
		Filled = 2
	}
}
