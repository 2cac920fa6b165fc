using LanvaNix._Common;

namespace LanvaNix.Features.Roster;

public partial class RosterMemberDetailsPage : MauiContentPage<RosterMemberDetailsViewModel>
{
    /// <summary>
    /// The generic base type must match x:TypeArguments in the XAML, RosterMemberDetailsViewModel.
    /// </summary>
    public RosterMemberDetailsPage()
    {
        InitializeComponent();
    }
}
