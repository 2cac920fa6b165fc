/*
 * Code-behind that only loads this bottom sheet's XAML layout and adds no members to
 * BaseDXBottomSheet.
 */
using LanvaNix._Common.Components;

namespace LanvaNix.Features.Schedules.BottomSheets;

public partial class ArrivalTimeBottomSheet : BaseDXBottomSheet
{
	public ArrivalTimeBottomSheet()
	{
		InitializeComponent();
	}
}
