/*
 * Code-behind for a bottom sheet that loads its XAML layout when constructed.
 */
using LanvaNix._Common.Components;

namespace LanvaNix.Features.TeamMessages.BottomSheets;

public partial class SendToBottomSheet : BaseDXBottomSheet
{
	public SendToBottomSheet()
	{
		InitializeComponent();
	}
}
