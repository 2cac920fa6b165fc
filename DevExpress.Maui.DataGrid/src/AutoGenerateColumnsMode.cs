/*
 * Four column auto-generation modes; Auto is 0, so an unset value defaults to Auto.
 */
namespace DevExpress.Maui.DataGrid {
	public enum AutoGenerateColumnsMode {
		Auto,
		Add,
		Replace,
		None
	}
}
