/*
 * The four edges, Left, Top, Right and Bottom, by name.
 */
namespace DevExpress.Maui.Core {
	public enum Dock {
		Left,
		Top,
		Right,
		Bottom,
	}
}
