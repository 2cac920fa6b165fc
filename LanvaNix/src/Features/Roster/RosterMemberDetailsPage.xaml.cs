/*
 * Shows a roster member's details by giving its view model to the base page and binding the loaded
 * XAML to it.
 */
using LanvaNix._Common;

namespace LanvaNix.Features.Roster;

public partial class RosterMemberDetailsPage : MauiContentPage<RosterMemberDetailsViewModel>
{
    public RosterMemberDetailsPage(RosterMemberDetailsViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
        // Runs after InitializeComponent so the XAML's bindings resolve against the passed view
        // model.
        BindingContext = viewModel;
    }

}
