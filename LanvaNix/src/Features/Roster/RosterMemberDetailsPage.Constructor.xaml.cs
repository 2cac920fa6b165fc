using LanvaNix._Common;

namespace LanvaNix.Features.Roster;

public partial class RosterMemberDetailsPage : MauiContentPage<RosterMemberDetailsViewModel>
{
#if false // repeat of the constructor in RosterMemberDetailsPage.xaml.cs (the one the container calls)
    /// <summary>
    /// The generic base type must match x:TypeArguments in the XAML, RosterMemberDetailsViewModel.
    /// </summary>
    public RosterMemberDetailsPage()
    {
        InitializeComponent();
    }
#endif
}
