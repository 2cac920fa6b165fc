/*
 * Code-behind for a BaseDXBottomSheet subclass whose constructor just loads its paired XAML
 * markup.
 */
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Components;
using LanvaNix.Features.Schedules.Cells;

namespace LanvaNix.Features.Schedules.BottomSheets;

public partial class TimeZoneBottomSheet : BaseDXBottomSheet
{
    public TimeZoneBottomSheet()
	{
		// Named XAML elements stay null until this call builds them.
		InitializeComponent();
	}
}
