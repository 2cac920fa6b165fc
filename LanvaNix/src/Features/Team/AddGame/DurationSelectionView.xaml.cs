/*
 * Sends a chosen game duration in minutes to the ManageGameViewModel from the binding context;
 * presets reset the custom hour and minute entries, while custom input becomes total minutes, sent
 * only when positive.
 */
using CommunityToolkit.Mvvm.Input;
using LanvaNix.Features.Team.AddGame.Models;

namespace LanvaNix.Features.Team.AddGame;

public partial class DurationSelectionView : ContentView
{
	protected ManageGameViewModel ViewModel { get; set; }

    public DurationSelectionView()
    {
        InitializeComponent();
    }

    protected override void OnBindingContextChanged()
	{
		base.OnBindingContextChanged();
		
		if( BindingContext is ManageGameViewModel gameVM)
		{
			ViewModel = gameVM;
        }
	}

	[RelayCommand]
	protected virtual void DurationSelected(int minutes)
	{
		customHoursEntry.Value = 0;
        customMinutesEntry.Value = 0;

		ViewModel.DurationSelected(minutes);
    }

	protected virtual void CustomDurationEntered(object sender, EventArgs e)
	{
		var hours = customHoursEntry?.Value ?? 0;
        var minutes = customMinutesEntry?.Value ?? 0;
		// For example, 1 hour and 30 minutes gives 90.
		var totalMinutes = (hours * 60) + minutes;
		
		if( totalMinutes > 0)
		{
			// Goes through the preset path, so both custom entries are also reset to zero.
			DurationSelected( (int)totalMinutes);
		}
	}
}
