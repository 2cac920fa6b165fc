/*
 * Code-behind for a bottom sheet defined in XAML; constructing it only loads that markup.
 */
using LocalizationResourceManager.Maui;
using LanvaNix._Common.Components;
using LanvaNix.Features;
using CollectionView = Microsoft.Maui.Controls.CollectionView;
using DataTemplate = Microsoft.Maui.Controls.DataTemplate;
using LinearItemsLayout = Microsoft.Maui.Controls.LinearItemsLayout;

namespace LanvaNix.Features.Schedules.BottomSheets;

public partial class EventStatusBottomSheet : BaseDXBottomSheet
{
	public EventStatusBottomSheet()
	{
		// Builds the elements declared in XAML; named element fields stay null until this runs.
		InitializeComponent();
	}
}
