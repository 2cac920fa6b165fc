/*
 * Three time formats: fixed 12-hour, fixed 24-hour, or Auto; HourFormat12 is 0, so an unset field
 * means 12-hour.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Layouts;
using DevExpress.Maui.Editors.Themes;
using DevExpress.Maui.Editors.Internal;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Native;
namespace DevExpress.Maui.Editors {
	public enum TimeFormatMode {
		HourFormat12,
		HourFormat24,
		Auto
	}
}
