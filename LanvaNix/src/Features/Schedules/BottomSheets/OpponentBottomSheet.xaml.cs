/*
 * Bottom sheet built on BaseDXBottomSheet; its constructor only loads the layout declared in XAML.
 */
using DevExpress.Maui.Controls;
using LanvaNix._Common.Components;

namespace LanvaNix.Features.Schedules.BottomSheets;

public partial class OpponentBottomSheet : BaseDXBottomSheet
{
	public OpponentBottomSheet()
	{
		InitializeComponent();
	}
}
