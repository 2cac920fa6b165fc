/*
 * Passes each typed opponent name, trimmed, to the view model taken from the binding context.
 */
using LanvaNix.Features;

namespace LanvaNix.Features.Team.AddGame;

public partial class OpponentSelectionView : ContentView
{
    protected ManageGameViewModel ViewModel { get; set; }

    public OpponentSelectionView()
    {
        InitializeComponent();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        // Re-read on every binding context change, so clicks reach the current view model.
        ViewModel = BindingContext as ManageGameViewModel;
    }

    void AddOpponentButtonClicked(object sender, EventArgs e)
    {
        if (!string.IsNullOrWhiteSpace(newOpponentEntry.Text))
        {
            ViewModel.AddOpponent(newOpponentEntry.Text.Trim());
            // Cleared only after a non-blank name is added, so whitespace-only input stays in the
            // entry.
            newOpponentEntry.Text = string.Empty;
        }
    }
}
