/*
 * Direction of a navigation step; Unknown is the zero, default value.
 */
namespace DevExpress.Maui.Core {
	public enum NavigationDirection {
		Unknown,
		Forward,
		Backward,
	}
}
