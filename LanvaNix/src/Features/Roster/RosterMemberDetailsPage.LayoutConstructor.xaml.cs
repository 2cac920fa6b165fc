using LanvaNix._Common;

namespace LanvaNix.Features.Roster;

public partial class RosterMemberDetailsPage : MauiContentPage<RosterMemberDetailsViewModel>
{
#if false // repeat of the constructor in RosterMemberDetailsPage.xaml.cs (the one the container calls)
	public RosterMemberDetailsPage()
	{
		// Loads the XAML layout; named elements stay null until this runs.
		InitializeComponent();
	}
#endif
}
