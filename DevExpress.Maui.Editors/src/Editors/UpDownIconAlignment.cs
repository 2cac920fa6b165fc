/*
 * Up-down icon placement; Start is 0 and the default.
 */
namespace DevExpress.Maui.Editors {
	public enum UpDownIconAlignment {
		Start,
		End,
		Both
	}
}
