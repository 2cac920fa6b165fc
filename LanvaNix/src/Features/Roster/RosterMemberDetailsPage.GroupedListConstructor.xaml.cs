using LanvaNix._Common;
using LanvaNix._Common.Cells.Bases;

namespace LanvaNix.Features.Roster;

public partial class RosterMemberDetailsPage : MauiContentPage<RosterMemberDetailsViewModel>
{
#if false // repeat of the constructor in RosterMemberDetailsPage.xaml.cs (the one the container calls)
    public RosterMemberDetailsPage()
    {
        // Builds the grouped list, alert cell and both buttons declared in XAML.
        InitializeComponent();
    }
#endif
}
