/*
 * Named expand directions: none, start to end, end to start, or from the centre.
 */
namespace DevExpress.Maui.Core {
	public enum ExpandMode {
		None,
		FromStartToEnd,
		FromEndToStart,
		FromCenter,
	}
}
