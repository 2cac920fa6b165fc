using Microsoft.Maui.Primitives;
using DevExpress.Maui.Core;
using Microsoft.Maui.Controls;
namespace DevExpress.Maui.Controls {
	/// <summary>
	/// Requested positions for the sheet; Hidden dismisses it.
	/// </summary>
	public enum BottomSheetState {
		FullExpanded,
		HalfExpanded,
		Hidden
	}
	/// <summary>
	/// All permits both half and full expansion.
	/// </summary>
	public enum BottomSheetAllowedState {
		FullExpanded = 0,
		HalfExpanded = 1,
		All = 2
	}
}
