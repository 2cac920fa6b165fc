/*
 * Two tooltip modes; OnDrag is 0 and the default.
 */
namespace DevExpress.Maui.Editors {
	public enum SliderTooltipShowMode {
		OnDrag,
		Never
	}
}
