namespace LanvaNix.Features.Roster;

using LanvaNix._Common;
using LanvaNix._Utilities.Extensions;

[View(Routes.RosterMemberDetailsRoute, Shell.TabBarIsVisibleProperty, false)]
[View(Routes.RosterMemberDetailsForRosterRoute, Shell.TabBarIsVisibleProperty, false)]
[View(Routes.RosterMemberDetailsForGroupRoute, Shell.TabBarIsVisibleProperty, false)]
[View(Routes.RosterMemberDetailsForEntityRoute, Shell.TabBarIsVisibleProperty, false)]
[View(Routes.RosterMemberDetailsForProspectsRoute, Shell.TabBarIsVisibleProperty, false)]
public partial class RosterMemberDetailsPage : MauiContentPage<RosterMemberDetailsViewModel>
{
#if false // repeat of the constructor in RosterMemberDetailsPage.xaml.cs (the one the container calls)
    /// <summary>
    /// One page serves all five routes above, so layout changes reach every entry point.
    /// </summary>
    public RosterMemberDetailsPage()
    {
        // Builds the XAML layout; named elements are null before this runs.
        this.InitializeComponent();
    }
#endif
}
