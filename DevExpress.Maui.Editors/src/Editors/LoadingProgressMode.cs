/*
 * Two loading progress modes; Auto is 0 and the default.
 */
namespace DevExpress.Maui.Editors {
	public enum LoadingProgressMode {
		Auto,
		Manual
	}
}
