/*
 * Lets the user pick an arrival time in minutes, either from a preset command or from custom hour
 * and minute entries, and forwards it to the ManageGameViewModel taken from the binding context.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LanvaNix._Common.Cells;
using System.Runtime.CompilerServices;
using LanvaNix.Features.Team.AddGame.Models;
namespace LanvaNix.Features.Team.AddGame;

public partial class ArrivalTimeSelectionView : ContentView
{
    protected ManageGameViewModel ViewModel { get; set; }
    public ArrivalTimeSelectionView()
	{
		InitializeComponent();
	}

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        // Any other binding context leaves the previously cached view model in place.
        if (BindingContext is ManageGameViewModel viewModel)
        {
            ViewModel = viewModel;
        }
    }

    [RelayCommand]
    protected virtual void ArrivalTimeSelected(int minutes)
    {
        customHoursEntry.Value = 0;
        customMinutesEntry.Value = 0;

        ViewModel.ArrivalTimeSelected(minutes);
    }

    protected virtual void CustomArrivalTimeEntered(object sender, EventArgs e)
    {
        var hours = customHoursEntry?.Value ?? 0;
        var minutes = customMinutesEntry?.Value ?? 0;

        // For example, 1 hour and 30 minutes gives 90 minutes.
        var totalCustomMinutes = (hours * 60) + minutes;

        // A zero total is not forwarded.
        if (totalCustomMinutes > 0)
        {
            ArrivalTimeSelected((int)totalCustomMinutes);
        }
    }
}
