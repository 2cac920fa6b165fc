/*
 * Maps shared placement and popup alignment enums onto the native popup library's enums, one case
 * at a time.
 */
namespace DevExpress.Maui.Controls.iOS.Internal {
	using DevExpress.iOS.Popup;
	using DevExpress.Maui.Core;

	static class TypeExtensions {
		/// <summary>
		/// Values outside the four sides map to -1 cast to DXPlacement, a value that none of the
		/// named cases return.
		/// </summary>
		public static DXPlacement ToDXPlacement(this Placement value) {
			switch(value) {
				case Placement.Top: return DXPlacement.Top;
				case Placement.Bottom: return DXPlacement.Bottom;
				case Placement.Left: return DXPlacement.Left;
				case Placement.Right: return DXPlacement.Right;
				default: return unchecked((DXPlacement)(-1));
			}
		}
		public static DXDropdownVerticalAlignment ToDXDropdownVerticalAlignment(this PopupVerticalAlignment value) {
			switch(value) {
				// Default maps to the native enum's zero value rather than to a named member, and
				// unknown values map to -1.
				case PopupVerticalAlignment.Default: return 0;
				case PopupVerticalAlignment.Top: return DXDropdownVerticalAlignment.Top;
				case PopupVerticalAlignment.Center: return DXDropdownVerticalAlignment.Center;
				case PopupVerticalAlignment.Bottom: return DXDropdownVerticalAlignment.Bottom;
				default: return unchecked((DXDropdownVerticalAlignment)(-1));
			}
		}
		public static DXDropdownHorizontalAlignment ToDXDropdownHorizontalAlignment(this PopupHorizontalAlignment value) {
			switch(value) {
				// Follows the same scheme as vertical alignment, with Stretch as an extra case.
				case PopupHorizontalAlignment.Default: return 0;
				case PopupHorizontalAlignment.Left: return DXDropdownHorizontalAlignment.Left;
				case PopupHorizontalAlignment.Center: return DXDropdownHorizontalAlignment.Center;
				case PopupHorizontalAlignment.Right: return DXDropdownHorizontalAlignment.Right;
				case PopupHorizontalAlignment.Stretch: return DXDropdownHorizontalAlignment.Stretch;
				default: return unchecked((DXDropdownHorizontalAlignment)(-1));
			}
		}
	}
}
